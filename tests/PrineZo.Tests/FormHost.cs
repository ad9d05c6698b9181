using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PrineZo.Properties;

// Starts MainForm as Program.Main does (Application.Run on an STA thread) and lets a test act on
// the form's own controls on that thread. Modal message boxes are answered as a user would: a
// timer clicks Yes or OK (or the button the test prefers) and records each box's text.
internal sealed class FormHost : IDisposable
{
  private readonly Thread thread;
  private MainForm form;

  public List<string> Dialogs = new List<string>();
  public DialogResult Answer = DialogResult.Yes;

  // Service URLs of the stand-in that scripts/test.sh starts (STUB_PORT overrides its port), and
  // the login of an account in its data file.
  public static void PointSettingsAtStub()
  {
    SettingsStore.SetLogin("tester");
    SettingsStore.SetPassword("heslo123");
    string root = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("STUB_PORT") ?? "8085");
    Settings.Default.WsgpServiceUrl = root + "/wsgp";
    Settings.Default.CadastreSearchUrl = root + "/vyhledat";
    Settings.Default.CadastreAccountUrl = root + "/ucet";
    SettingsStore.SaveConfig();
  }

  // Runs a test with the given login saved in the settings, as the settings wizard saves it, and
  // the service URLs on the stand-in; the former login is put back afterwards.
  public static void WithLogin(string login, string password, Action test)
  {
    string oldLogin = SettingsStore.GetLogin(), oldPassword = SettingsStore.GetPassword();
    PointSettingsAtStub();
    SettingsStore.SetLogin(login);
    SettingsStore.SetPassword(password);
    SettingsStore.SaveConfig();
    try
    {
      test();
    }
    finally
    {
      SettingsStore.SetLogin(oldLogin);
      SettingsStore.SetPassword(oldPassword);
      SettingsStore.SaveConfig();
    }
  }

  // Runs print and returns the text of the first new PDF that holds text (or the last one read):
  // cups-pdf writes each job as a new file in the PDF folder of the user's home.
  public static string PrintedPdf(string text, Action print)
  {
    string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
    HashSet<string> before = new HashSet<string>(Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0]);
    print();
    string seen = string.Empty;
    for (int i = 0; i < 120 && !seen.Contains(text); i++)
    {
      Thread.Sleep(500);
      foreach (string file in Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0])
      {
        if (before.Contains(file))
          continue;
        ProcessStartInfo start = new ProcessStartInfo("pdftotext", "\"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8 };
        using (Process process = Process.Start(start))
        {
          seen = process.StandardOutput.ReadToEnd();
          process.WaitForExit();
        }
        if (seen.Contains(text))
          break;
      }
    }
    return seen;
  }

  // The form's error log (MainForm sets its folder), begun anew for each form started here.
  public static readonly string LogPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MTSyncZalsatra", "PrineZo.log");

  public string Log()
  {
    return System.IO.File.Exists(LogPath) ? System.IO.File.ReadAllText(LogPath) : string.Empty;
  }

  public FormHost(params string[] args)
  {
    System.IO.File.Delete(LogPath);
    ManualResetEvent shown = new ManualResetEvent(false);
    thread = new Thread(() =>
    {
      WindowsFormsSynchronizationContext.AutoInstall = false;
      form = new MainForm(args);
      form.Shown += (s, e) => shown.Set();
      System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
      timer.Tick += (s, e) => AnswerDialogs();
      timer.Start();
      Application.Run(form);
    });
    thread.SetApartmentState(ApartmentState.STA);
    thread.IsBackground = true;
    thread.Start();
    if (!shown.WaitOne(TimeSpan.FromSeconds(60)))
      throw new TimeoutException("MainForm was not shown");
  }

  private void AnswerDialogs()
  {
    List<Form> open = new List<Form>();
    foreach (Form f in Application.OpenForms)
      if (f != form && f.Visible && f.Modal)
        open.Add(f);
    foreach (Form dialog in open)
    {
      Dialogs.Add(dialog.Text + ": " + Describe(dialog));
      Button pick = null;
      foreach (Button button in FindButtons(dialog))
        // Mono's message box buttons carry no DialogResult, only their text ("Yes", "No", ...).
        if (pick == null || button.DialogResult == Answer || button.Text == Answer.ToString() || (button.DialogResult == DialogResult.OK && pick.DialogResult != Answer))
          pick = button;
      if (pick != null)
        pick.PerformClick();
      else
        dialog.DialogResult = Answer;
    }
  }

  private static string Describe(Control control)
  {
    // Mono's message box keeps its text in a private field, not in a control.
    FieldInfo text = control.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
    return text == null ? string.Empty : (string)text.GetValue(control);
  }

  private static IEnumerable<Button> FindButtons(Control parent)
  {
    foreach (Control child in parent.Controls)
    {
      if (child is Button)
        yield return (Button)child;
      foreach (Button inner in FindButtons(child))
        yield return inner;
    }
  }

  // Runs an action on the form's thread, as a user's click would be run.
  public T Run<T>(Func<MainForm, T> action)
  {
    return (T)form.Invoke(action, form);
  }

  public void Run(Action<MainForm> action)
  {
    form.Invoke(action, form);
  }

  // A private field of MainForm (a control or a part of its state), read on the form's thread.
  public T Get<T>(string name)
  {
    FieldInfo field = typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
    return Run(f => (T)field.GetValue(f));
  }

  // Brings a page of tabControl03 to the front, as a user picks a wizard: 0 case, 1 settings,
  // 2 document, 3 log. Only controls on the shown page take clicks.
  public void ShowTab(int index)
  {
    TabControl tabs = Get<TabControl>("tabControl03");
    Run(f => tabs.SelectedIndex = index);
  }

  public string Text(string controlName)
  {
    Control control = Get<Control>(controlName);
    return Run(f => control.Text);
  }

  public void SetText(string controlName, string text)
  {
    Control control = Get<Control>(controlName);
    Run(f => control.Text = text);
  }

  public void Click(string buttonName)
  {
    Button button = Get<Button>(buttonName);
    Run(f => button.PerformClick());
  }

  // True once the form has closed and its thread ended.
  public bool WaitClosed()
  {
    return thread.Join(TimeSpan.FromSeconds(20));
  }

  public void Dispose()
  {
    try
    {
      form.Invoke(new Action(form.Close));
    }
    catch (Exception)
    {
    }
    thread.Join(TimeSpan.FromSeconds(20));
  }
}
