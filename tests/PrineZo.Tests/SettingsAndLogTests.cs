using System;
using System.IO;
using Xunit;

// Settings kept across a reload, and the error log the program writes.
public class SettingsAndLogTests
{
  [Fact]
  public void SavedLoginAndPasswordSurviveLoadConfig()
  {
    string login = "user" + Guid.NewGuid().ToString("N").Substring(0, 6);
    SettingsStore.SetSecondaryValue(login);
    SettingsStore.SetSecondaryDecoded("tajne heslo");
    SettingsStore.SaveConfig();
    SettingsStore.SetSecondaryValue("unsaved");
    SettingsStore.LoadConfig();
    Assert.Equal(login, SettingsStore.GetSecondaryValue());
    Assert.Equal("tajne heslo", SettingsStore.GetSecondaryDecoded());
  }

  [Fact]
  public void ErrorHandlerLogsOnlyWhenEnabled()
  {
    string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    ErrorHandler handler = new ErrorHandler();
    handler.SetLogFolder(folder);
    handler.LogWarning("not written");
    Assert.False(File.Exists(handler.io()));
    handler.SetLoggingEnabled(true);
    handler.HandleAppException(new FailedStatusSource(ErrorCode.DatabaseQueryFailed, "query broke", "detail text"), false);
    string log = File.ReadAllText(handler.io());
    Assert.Contains("DatabaseQueryFailed: query broke", log);
    Assert.Contains("detail text", log);
    Directory.Delete(folder, true);
  }
}
