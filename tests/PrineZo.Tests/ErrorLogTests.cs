using System;
using System.IO;
using Xunit;

// The error log the program writes through its ErrorHandler.
public class ErrorLogTests
{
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
