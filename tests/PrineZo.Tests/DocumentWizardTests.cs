using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The document (WSGP) wizard run from its step list (listView04) and its buttons (actionButton next,
// button32 back, documentCancelButton cancel) with the service stand-in: the local reset, the list of
// requests, the parcel check of the data send (najdiParcelu) and the two print jobs. The login is
// the stand-in's account tester/heslo123; the settings are put back afterwards.
public class DocumentWizardTests
{
  private static void WithForm(Action<FormHost> walk)
  {
    FormHost.WithLogin("tester", "heslo123", () =>
    {
      using (FormHost host = new FormHost())
      {
        host.ShowTab(2);
        walk(host);
      }
    });
  }

  private static void SelectStep(FormHost host, string title)
  {
    ListView steps = host.Get<ListView>("listView04");
    host.Run(f =>
    {
      foreach (ListViewItem item in steps.Items)
        item.Selected = item.Text == title;
    });
  }

  private static int Page(FormHost host)
  {
    return host.Get<Stack<int>>("documentHistory").Peek();
  }

  private static object Call(FormHost host, string method, params object[] args)
  {
    MethodInfo info = typeof(MainForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
    return host.Run(f => info.Invoke(f, args));
  }

  [Fact]
  public void StartPageRefusesMissingStepUnavailableStepAndMissingLogin()
  {
    WithForm(host =>
    {
      host.Click("actionButton");
      Assert.Contains(": #ResourceString19", host.Dialogs.Last());
      // Without a loaded document the steps that work on it are grey and refused.
      SelectStep(host, "Oznámení serveru");
      host.Click("actionButton");
      Assert.Contains(": #ResourceString6", host.Dialogs.Last());
      SelectStep(host, "Seznam požadavků");
      host.SetText("primaryInputBox", string.Empty);
      host.Click("actionButton");
      Assert.Equal("Informace: Není vyplněn login nebo heslo.", host.Dialogs.Last());
      Assert.Equal(0, Page(host));
    });
  }

  [Fact]
  public void ConnectResetsDocumentAndDetailLogPrints()
  {
    WithForm(host =>
    {
      SelectStep(host, "Odpojení a nový dokument");
      host.Click("actionButton");
      Assert.Contains(": #ResourceString32", host.Dialogs.Last());
      Assert.Equal(1, Page(host));
      Assert.StartsWith("BEGIN: Odpojení od portálu INSPIRE", host.Text("detailRichTextBox"));
      Assert.False(host.Run(f => host.Get<PageCursor>("activeDocument").IsLoaded()));

      // The new document's request is built from hidden names (ReportBuilder) and stops there; the
      // wizard goes on to the log page, where the detail log is printed.
      host.Click("actionButton");
      Assert.Equal(13, Page(host));
      Assert.Equal("#ResourceString1", host.Text("documentCancelButton"));
      string line = "BEGIN: Odpojení od portálu INSPIRE";
      Assert.Contains(line, FormHost.PrintedPdf(line, () => host.Click("button29")));

      // On the last page cancel asks nothing and returns to the step list.
      host.Click("documentCancelButton");
      Assert.Equal(0, Page(host));
    });
  }

  [Fact]
  public void ListRequestsShowsTheAccountsMessagesAndReportsAWrongPassword()
  {
    WithForm(host =>
    {
      ListView requests = host.Get<ListView>("listView05");
      SelectStep(host, "Seznam požadavků");
      host.SetText("passwordBox", "spatne");
      host.Click("actionButton");
      Assert.Equal(2, Page(host));
      Assert.Contains("ProxyFault", host.Log());
      Assert.Equal(0, host.Run(f => requests.Items.Count));
      Assert.True(host.Run(f => f.Enabled));

      host.Click("button32");
      host.SetText("passwordBox", "heslo123");
      host.Click("actionButton");
      string[] rows = host.Run(f => requests.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray());
      Assert.Equal(new[] { "100201|2024-03-04T09:15:00|2024-03-04T10:02:11|", "100202|2024-03-11T13:40:00||", "100203|2024-04-02T08:05:00|2024-04-02T08:30:45|" }, rows);
      Assert.True(host.Run(f => host.Get<CheckBox>("checkBox01").Visible));
    });
  }

  [Fact]
  public void DataSendChecksParcelsThenExportPrints()
  {
    WithForm(host =>
    {
      // The area list is read from the database by hidden SQL (OdbcDatabase.LoadEntries): the test
      // puts in the row it would read.
      GroupList cache = host.Get<GroupList>("cache");
      host.Run(f => cache.AddItem(600016, "Brno-město", 1));
      SelectStep(host, "Odeslání dat");
      host.Click("actionButton");
      Assert.Equal(3, Page(host));
      host.Click("actionButton");
      Assert.Equal("Informace: Není vyplněn žádný název požadavku.", host.Dialogs.Last());
      host.SetText("filterBox", "Požadavek 1");
      host.Click("actionButton");
      Assert.Equal(4, Page(host));

      // Picking the area in comboBox04 sets its text to ActionItem's hidden caption, which reloads
      // the list empty: the test adds the row AddSelectedItem adds.
      ListView areas = host.Get<ListView>("attachmentsListView");
      host.Run(f => areas.Items.Add(new ListViewItem(new[] { "600016", "Brno-město" }) { Tag = cache.FindItemById(600016) }));
      host.Click("actionButton");
      Assert.Equal(5, Page(host));

      // OnAddRule checks the pattern against hidden character sets; the test adds the rules it
      // would add after that check, from the page's own selections.
      ListView rules = host.Get<ListView>("actionList");
      ComboBox sources = host.Get<ComboBox>("comboBox07");
      ComboBox codes = host.Get<ComboBox>("comboBox06");
      ComboBox levels = host.Get<ComboBox>("comboBox05");
      Action<string> addRule = pattern =>
      {
        MainForm.ActionItem source = (MainForm.ActionItem)host.Run(f => sources.SelectedItem);
        MainForm.CodeOption code = (MainForm.CodeOption)host.Run(f => codes.SelectedItem);
        MainForm.LevelOption level = (MainForm.LevelOption)host.Run(f => levels.SelectedItem);
        Call(host, "TryAddRule", rules, Call(host, "CreateRule", level.GetCode(), pattern, code.GetLevel(), source.GetSourceCount()), true);
      };
      addRule("120");
      addRule("999");
      host.Click("actionButton");
      Assert.Equal("Informace: Některé soubory ze seznamu [1] nevyhověly kontrole .gml [2]", host.Dialogs.Last());
      Assert.Equal(5, Page(host));
      Func<int, ResultState> rule = i => host.Run(f => (ResultState)rules.Items[i].Tag);
      Assert.Equal(1001L, rule(0).GetId());
      Assert.Equal(0L, rule(1).GetId());
      Assert.Equal(new[] { System.Drawing.Color.Black, System.Drawing.Color.Red }, host.Run(f => rules.Items.Cast<ListViewItem>().Select(i => i.ForeColor).ToArray()));

      // A lookup that fails keeps the wizard on the check; with only found parcels it moves on
      // to the export page.
      host.Click("button19");
      addRule("120");
      string password = host.Text("passwordBox");
      host.SetText("passwordBox", "spatne");
      host.Click("actionButton");
      Assert.Equal(5, Page(host));
      host.SetText("passwordBox", password);
      host.Click("actionButton");
      Assert.Equal(12, Page(host));
      string export = host.Text("outputRichTextBox");
      Assert.NotEmpty(export);
      string line = export.Split('\n')[0].Substring(0, 20);
      Assert.Contains(line, FormHost.PrintedPdf(line, () => host.Click("button28")));
    });
  }
}
