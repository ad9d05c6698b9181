using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The case wizard (mainTabs2 in panel06: steps in listView14, button09 next, caseCancelButton restart)
// run from its own controls against the service stand-in, logged in as the stand-in's account.
public class CaseWizardTests
{
  private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

  // The login saved in the settings, as the settings wizard saves it; the former one is put back.
  private static void WithLogin(string login, string password, Action<FormHost> act)
  {
    FormHost.WithLogin(login, password, () =>
    {
      using (FormHost host = new FormHost())
      {
        host.ShowTab(0);
        act(host);
      }
    });
  }

  // Picks a row of the step list (0 submit, 1 lookup, 2 report, 3 reset, 4 list entries) and
  // clicks Next.
  private static void RunStep(FormHost host, int row)
  {
    ListView steps = host.Get<ListView>("listView14");
    host.Run(f => steps.Items[row].Selected = true);
    host.Click("button09");
  }

  // The case stored under the session, as BlockCursor.LoadBlock reads it. Its queries are hidden
  // text here (OdbcDatabase.LoadDetails, LoadRecord), so the loaded cursor is put in place and the
  // step list rebuilt, as RebuildReport does after a submission.
  private static void StoreCase(FormHost host, string proceedingId, params long[] parcelIds)
  {
    host.Run(f =>
    {
      OdbcDatabase data = (OdbcDatabase)typeof(MainForm).GetField("dataService", Private).GetValue(f);
      Contact contact = new Contact(proceedingId, null, 3, "owner", "region", "city", "street", "zip", "phone", null, 2024, 0);
      typeof(MainForm).GetField("cadastreReport", Private).SetValue(f, new BlockCursor(data, 1, contact, parcelIds, new long[] { 7 }, new[] { 2 }));
      typeof(MainForm).GetMethod("RebuildReport", Private).Invoke(f, null);
    });
  }

  [Fact]
  public void ListEntriesShowsTheAccountsMessagesAndRestartsWithoutAsking()
  {
    WithLogin("tester", "heslo123", host =>
    {
      RunStep(host, 4);
      ListView entries = host.Get<ListView>("listView18");
      List<string[]> rows = host.Run(f =>
      {
        List<string[]> all = new List<string[]>();
        foreach (ListViewItem item in entries.Items)
          all.Add(new[] { item.SubItems[0].Text, item.SubItems[1].Text, item.SubItems[2].Text, item.SubItems[3].Text });
        return all;
      });
      Assert.Equal(new[] { "100201", "100202", "100203" }, rows.ConvertAll(r => r[0]));
      Assert.Equal(new[] { "100202", "2024-03-11T13:40:00", "", "2024-03-11T13:39:12" }, rows[1]);
      Assert.True(host.Run(f => f.Enabled));

      // The list is the last page of its step: Next is gone and restarting asks nothing.
      Assert.False(host.Get<Button>("button09").Visible);
      int dialogs = host.Dialogs.Count;
      host.Click("caseCancelButton");
      Assert.Equal(0, host.Get<Stack<int>>("stepHistory").Peek());
      Assert.Equal(dialogs, host.Dialogs.Count);
    });
  }

  [Fact]
  public void ListEntriesWithWrongPasswordReportsTheFaultAndFreesTheForm()
  {
    WithLogin("tester", "spatne", host =>
    {
      int dialogs = host.Dialogs.Count;
      RunStep(host, 4);
      Assert.Equal(0, host.Run(f => host.Get<ListView>("listView18").Items.Count));
      Assert.Contains("ProxyFault", host.Log());
      Assert.True(host.Dialogs.Count > dialogs);
      Assert.True(host.Run(f => f.Enabled));
    });
  }

  [Fact]
  public void SubmitStaysOnTheFileCheckWhenTheParcelLookupFails()
  {
    WithLogin("tester", "spatne", host =>
    {
      RunStep(host, 0);
      Assert.Equal(1, host.Get<Stack<int>>("stepHistory").Peek());
      // The kinds are read by hidden SQL: the test puts in the one a user picks.
      ComboBox kinds = host.Get<ComboBox>("comboBox32");
      host.Run(f => kinds.SelectedIndex = kinds.Items.Add("druh"));
      host.Click("button09");
      Assert.Equal(3, host.Get<Stack<int>>("stepHistory").Peek());
      ListView files = host.Get<ListView>("fileList");
      host.Run(f => files.Items.Add(new ListViewItem("1") { Tag = new ResultState() }));
      host.Click("button09");
      Assert.Contains("najdiParcelu", host.Log());
      Assert.Equal(3, host.Get<Stack<int>>("stepHistory").Peek());
    });
  }

  [Fact]
  public void StepsOfAStoredCaseAreRefusedWithoutOne()
  {
    WithLogin("tester", "heslo123", host =>
    {
      RunStep(host, 1);
      Assert.Contains("#ResourceString6", host.Dialogs[host.Dialogs.Count - 1]);
      Assert.Equal(0, host.Get<Stack<int>>("stepHistory").Peek());
      ListView steps = host.Get<ListView>("listView14");
      host.Run(f => steps.SelectedItems.Clear());
      host.Click("button09");
      Assert.Contains("#ResourceString19", host.Dialogs[host.Dialogs.Count - 1]);
      Assert.Equal(0, host.Get<Stack<int>>("stepHistory").Peek());
    });
  }

  [Fact]
  public void LookupProceedingShowsFoundSummaryOrNotFound()
  {
    WithLogin("tester", "heslo123", host =>
    {
      StoreCase(host, "5001");
      RunStep(host, 1);
      Assert.Equal(8, host.Get<Stack<int>>("stepHistory").Peek());
      Assert.Equal("V-1234/2023-701", host.Text("resultBox"));
      // The id and summary go into the stored case before it is written back.
      Contact stored = host.Run(f => host.Get<BlockCursor>("cadastreReport").GetBlock());
      Assert.Equal("5001", stored.GetName());
      Assert.Equal("V-1234/2023-701", stored.GetEmail());

      host.Click("caseCancelButton");
      StoreCase(host, "5999");
      RunStep(host, 1);
      Assert.Equal("#-826613516", host.Text("resultBox"));
      Assert.Null(host.Run(f => host.Get<BlockCursor>("cadastreReport").GetBlock()).GetName());
    });
  }

  [Fact]
  public void ReportOnStoredCaseLooksUpEachParcelAndPrints()
  {
    WithLogin("tester", "heslo123", host =>
    {
      StoreCase(host, "5001", 1001, 9999);
      RunStep(host, 2);
      Assert.Equal(10, host.Get<Stack<int>>("stepHistory").Peek());
      // One line a parcel id, found (1001) or not (9999), and the report written to its end.
      string report = host.Text("outputText");
      Assert.Equal(2, report.Split(new[] { "#-826612727" }, StringSplitOptions.None).Length - 1);
      Assert.EndsWith("#-826611976#-826611720#-826632910", report);
      Assert.Equal(1, host.Run(f => host.Get<ProgressBar>("checkProgress").Value));

      // Printing: the print dialog is answered OK and the page goes to the PDF printer.
      Assert.Contains("#-826610824#-826611021", FormHost.PrintedPdf("#-826610824", () => host.Click("button55")));
    });
  }

  [Fact]
  public void ResetOfStoredCaseOnlyWhenConfirmed()
  {
    WithLogin("tester", "heslo123", host =>
    {
      StoreCase(host, "5001");
      host.Answer = DialogResult.No;
      RunStep(host, 3);
      Assert.Equal(0, host.Get<Stack<int>>("stepHistory").Peek());
      Assert.True(host.Run(f => host.Get<BlockCursor>("cadastreReport").IsLoaded()));

      host.Answer = DialogResult.Yes;
      host.Click("button09");
      Assert.Equal(10, host.Get<Stack<int>>("stepHistory").Peek());
      Assert.False(host.Run(f => host.Get<BlockCursor>("cadastreReport").IsLoaded()));
      Assert.Equal("#-826613446", host.Text("outputText"));
      // Without a stored case only a new submission and the entry list are offered.
      ListView steps = host.Get<ListView>("listView14");
      Assert.Equal(new[] { true, false, false, false, true }, host.Run(f =>
      {
        List<bool> available = new List<bool>();
        foreach (ListViewItem item in steps.Items)
          available.Add(item.ForeColor == Colors.Available);
        return available.ToArray();
      }));
    });
  }
}
