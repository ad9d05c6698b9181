using System;
using System.Data.Odbc;
using System.Windows.Forms;
using PrineZo.Properties;
using Xunit;

// The start as Main runs it: the database is connected and cleared, the three wizards' step lists
// are filled; a wrong connection string goes through the error path.
public class StartTests
{
  private static readonly string[] Tables = { "INC_R_DTPRACOVNISLUZBY", "INC_POMBD_WSGP", "INC_UKLADOVANI_POMBD_WSGP", "INC_RM_ZASILKADTPOM" };

  private static int Rows(OdbcConnection connection, string table)
  {
    using (OdbcCommand command = new OdbcCommand("SELECT COUNT(*) FROM " + table, connection))
      return Convert.ToInt32(command.ExecuteScalar());
  }

  [Fact]
  public void StartClearsTablesAndFillsStepLists()
  {
    FormHost.PointSettingsAtStub();
    using (OdbcConnection connection = new OdbcConnection(SettingsStore.GetConnectionString()))
    {
      connection.Open();
      foreach (string table in Tables)
        using (OdbcCommand insert = new OdbcCommand("INSERT INTO " + table + " VALUES (?)", connection))
        {
          insert.Parameters.AddWithValue("@id", 1);
          insert.ExecuteNonQuery();
        }
      using (FormHost host = new FormHost())
      {
        foreach (string table in Tables)
          Assert.Equal(0, Rows(connection, table));
        Assert.NotEmpty(host.Get<ListView>("listView14").Items);
        Assert.NotEmpty(host.Get<ListView>("listView03").Items);
        Assert.NotEmpty(host.Get<ListView>("listView04").Items);
      }
    }
  }

  [Fact]
  public void WrongConnectionStringIsReportedAndFormStillOpens()
  {
    string good = Settings.Default.OdbcConnectionString;
    Settings.Default.OdbcConnectionString = "Driver={MariaDB Unicode};Server=localhost;Database=nonexistent;User=nobody;Password=wrong;";
    SettingsStore.SaveConfig();
    try
    {
      using (FormHost host = new FormHost())
      {
        Assert.True(host.Run(f => f.Visible));
        Assert.Contains("ERRORE_APERTURA_DATABASE", host.Log());
        Assert.NotEmpty(host.Dialogs);
      }
    }
    finally
    {
      Settings.Default.OdbcConnectionString = good;
      SettingsStore.SaveConfig();
    }
  }

  [Fact]
  public void ExitClosesFormAndReleasesDatabase()
  {
    using (FormHost host = new FormHost())
    {
      OdbcDatabase database = host.Get<OdbcDatabase>("dataService");
      Assert.NotNull(database);
      host.Click("button03");
      Assert.True(host.WaitClosed());
      Assert.Null(typeof(OdbcDatabase).GetField("connection", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(database));
    }
  }
}
