using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PrineZo.Properties;
using Xunit;

// The settings wizard (tabControl01 in panel04, steps in listView03, button06 next, button08 back,
// button07 cancel/finish) run through its own controls: login, the cadastre account password on the
// service stand-in, the certificate defaults and the party data. Each test puts back the settings
// (and the stand-in's password) it changes.
public class SettingsWizardTests
{
  // Rows of listView03 in FillActionList order.
  private const int Login = 0, Password = 1, Certificate = 2, Parties = 3, Export = 4;

  private static void Begin(FormHost host, int action)
  {
    host.ShowTab(1);
    ListView steps = host.Get<ListView>("listView03");
    host.Run(f => steps.Items[action].Selected = true);
    host.Click("button06");
  }

  private static int Page(FormHost host)
  {
    return host.Get<Stack<int>>("settingsHistory").Peek();
  }

  private static void Pick(FormHost host, string combo, int index)
  {
    ComboBox control = host.Get<ComboBox>(combo);
    host.Run(f => control.SelectedIndex = index);
  }

  private static string LastMessage(FormHost host)
  {
    ListBox list = host.Get<ListBox>("listBox03");
    return host.Run(f => list.Items[list.Items.Count - 1].ToString());
  }

  private static void ChangePassword(FormHost host, string newPassword)
  {
    Begin(host, Password);
    host.SetText("textBox25", newPassword);
    host.SetText("textBox24", newPassword);
    host.Click("button06");
    Assert.Equal(14, Page(host));
  }

  [Fact]
  public void LoginAndPasswordAreSaved()
  {
    FormHost.WithLogin("tester", "heslo123", () =>
    {
      using (FormHost host = new FormHost())
      {
        Begin(host, Login);
        Assert.Equal(1, Page(host));
        host.SetText("primaryInputBox", "druhy");
        host.SetText("passwordBox", "jine456");
        host.Click("button06");
        Assert.Equal(14, Page(host));
        Assert.Equal(Localizer.vx(-826643488), LastMessage(host));
        SettingsStore.LoadConfig();
        Assert.Equal("druhy", SettingsStore.GetLogin());
        Assert.Equal("jine456", SettingsStore.GetPassword());
      }
    });
  }

  [Fact]
  public void AccountPasswordIsChangedOnTheServiceAndBack()
  {
    FormHost.WithLogin("tester", "heslo123", () =>
    {
      using (FormHost host = new FormHost())
      {
        // Two different new passwords are refused before the service is called.
        Begin(host, Password);
        host.SetText("textBox25", "nove789");
        host.SetText("textBox24", "nove788");
        host.Click("button06");
        Assert.Equal(2, Page(host));
        Assert.Contains(host.Dialogs, d => d.EndsWith(Localizer.vx(-826643758)));
        host.Click("button07");

        ChangePassword(host, "nove789");
        Assert.Equal(Localizer.vx(-826646297), LastMessage(host));
        Assert.Equal("nove789", host.Get<TextBox>("passwordBox").Text);
        SettingsStore.LoadConfig();
        Assert.Equal("nove789", SettingsStore.GetPassword());

        // The change back logs in with the new password: it succeeds only if the stand-in kept it.
        host.Click("button07");
        ChangePassword(host, "heslo123");
        Assert.Equal(Localizer.vx(-826646297), LastMessage(host));
        SettingsStore.LoadConfig();
        Assert.Equal("heslo123", SettingsStore.GetPassword());
      }
    });
  }

  [Fact]
  public void WrongOldPasswordIsRefusedAndSettingsStay()
  {
    FormHost.WithLogin("tester", "spatne", () =>
    {
      using (FormHost host = new FormHost())
      {
        ChangePassword(host, "nove789");
        Assert.Equal(Localizer.vx(-826646055), LastMessage(host));
        Assert.Equal("spatne", host.Get<TextBox>("passwordBox").Text);
        SettingsStore.LoadConfig();
        Assert.Equal("spatne", SettingsStore.GetPassword());
      }
    });
  }

  [Fact]
  public void CertificateDefaultsAreSavedAndTheNameOnlyWhenChecked()
  {
    FormHost.PointSettingsAtStub();
    string path = SettingsStore.GetCertificatePath(), name = SettingsStore.GetCertificatePassword();
    bool flag = SettingsStore.GetCertificatePasswordSaved();
    try
    {
      using (FormHost host = new FormHost())
      {
        CheckBox check = host.Get<CheckBox>("checkBox11");
        Begin(host, Certificate);
        host.SetText("certificatePathDefaultBox", string.Empty);
        host.Click("button06");
        Assert.Equal(3, Page(host));
        Assert.Contains(host.Dialogs, d => d.EndsWith(Localizer.vx(-826643909)));

        host.SetText("certificatePathDefaultBox", "/tmp/podpis.pfx");
        host.SetText("certificatePasswordDefaultBox", "pfxheslo");
        host.Run(f => check.Checked = true);
        host.Click("button06");
        Assert.Equal(14, Page(host));
        Assert.Equal(Localizer.vx(-826645078), LastMessage(host));
        SettingsStore.LoadConfig();
        Assert.Equal("/tmp/podpis.pfx", SettingsStore.GetCertificatePath());
        Assert.Equal("pfxheslo", SettingsStore.GetCertificatePassword());
        Assert.True(SettingsStore.GetCertificatePasswordSaved());

        host.Click("button07");
        Begin(host, Certificate);
        host.Run(f => check.Checked = false);
        host.Click("button06");
        SettingsStore.LoadConfig();
        Assert.Equal(string.Empty, SettingsStore.GetCertificatePassword());
        Assert.False(SettingsStore.GetCertificatePasswordSaved());
      }
    }
    finally
    {
      SettingsStore.SetCertificatePath(path);
      SettingsStore.SetCertificatePassword(name);
      SettingsStore.SetCertificatePasswordSaved(flag);
      SettingsStore.SaveConfig();
    }
  }

  [Fact]
  public void PartyDataEnteredByHandIsSavedAndShownAgain()
  {
    FormHost.PointSettingsAtStub();
    string bundle = Settings.Default.PartyBundle;
    Settings.Default.PartyBundle = string.Empty;
    SettingsStore.SaveConfig();
    try
    {
      using (FormHost host = new FormHost())
      {
        Begin(host, Parties);
        Assert.Equal(5, Page(host));
        host.Click("button06");                // entered by hand: the import page is skipped
        Assert.Equal(7, Page(host));
        Pick(host, "comboBox13", 1);           // the first party is a person
        host.SetText("textBox81", "jan@example.cz");
        host.Click("button06");
        Assert.Equal(8, Page(host));
        host.SetText("textBox41", "Jan");
        host.SetText("textBox40", "Novák");
        host.SetText("textBox45", "7801011234"); // ten digits not divisible by 11
        host.Click("button06");
        Assert.Equal(8, Page(host));
        Assert.Contains(host.Dialogs, d => d.EndsWith(Localizer.vx(-826645487)));
        host.SetText("textBox45", "7801011229");
        host.Click("button06");
        Assert.Equal(11, Page(host));          // the second person
        host.SetText("textBox71", "Eva");
        host.SetText("textBox70", "Malá");
        host.SetText("textBox61", "1234");       // a postal code has five digits
        host.Click("button06");
        Assert.Equal(11, Page(host));
        Assert.Contains(host.Dialogs, d => d.EndsWith(Localizer.vx(-826645422)));
        host.SetText("textBox61", "11000");
        host.Click("button06");
        Assert.Equal(14, Page(host));
        Assert.Equal(Localizer.vx(-826644736), LastMessage(host));
      }
      SettingsStore.LoadConfig();
      ConfigBundle saved = SettingsStore.LoadBundle();
      PersonName first = Assert.IsType<PersonName>(saved.GetSecondaryConfig().GetPart());
      PersonName second = Assert.IsType<PersonName>(saved.GetPrimaryConfig().GetPart());
      Assert.Equal("Jan", first.GetFirstName());
      Assert.Equal("7801011229", first.GetPrefix());
      Assert.Equal("Malá", second.GetLastName());
      Assert.Equal("11000", second.GetOwner());
      Assert.Equal("jan@example.cz", saved.GetTertiaryConfig().GetSecond());

      // The next start fills the form from the saved parties.
      using (FormHost host = new FormHost())
      {
        Assert.Equal("Novák", host.Get<TextBox>("textBox40").Text);
        Assert.Equal("Eva", host.Get<TextBox>("textBox71").Text);
        Assert.Equal("11000", host.Get<TextBox>("textBox61").Text);
      }
    }
    finally
    {
      Settings.Default.PartyBundle = bundle;
      SettingsStore.SaveConfig();
    }
  }

  [Fact]
  public void PartyFileStepsNeedAFileNameAndCancelAsks()
  {
    FormHost.PointSettingsAtStub();
    string bundle = Settings.Default.PartyBundle;
    using (FormHost host = new FormHost())
    {
      Begin(host, Parties);
      Pick(host, "comboBox24", 1);             // import from a file
      host.Click("button06");
      Assert.Equal(6, Page(host));
      host.SetText("textBox88", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml"));
      host.Click("button06");
      Assert.Equal(6, Page(host));
      Assert.Contains(host.Dialogs, d => d.EndsWith(Localizer.vx(-826644993)));

      // Cancel in the middle of the wizard asks first (answered Yes) and goes back to the list.
      host.Click("button07");
      Assert.Contains(host.Dialogs, d => d.EndsWith(Messages.ResourceString30()));
      Assert.Equal(0, Page(host));

      Begin(host, Export);
      Assert.Equal(4, Page(host));
      host.Click("button06");
      Assert.Equal(4, Page(host));
      Assert.Contains(host.Dialogs, d => d.EndsWith(Localizer.vx(-826644651)));
    }
    SettingsStore.LoadConfig();
    Assert.Equal(bundle, Settings.Default.PartyBundle);
  }
}
