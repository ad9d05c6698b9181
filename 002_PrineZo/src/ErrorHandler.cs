using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Obsluha chyb: zobrazuje chyby uživateli a zapisuje je do souboru protokolu ve složce, kterou
/// dostane přes <see cref="SetLogFolder"/>.
/// </summary>
public sealed class ErrorHandler
{
  /// <summary>
  /// Jméno souboru protokolu ve složce protokolu.
  /// </summary>
  private const string LogFileName = "PrineZo.log";

  private string logFolder;
  private bool loggingEnabled;

  /// <summary>
  /// Nastavuje složku, do které se zapisuje soubor protokolu.
  /// </summary>
  /// <param name="folder">Cesta ke složce.</param>
  public void SetLogFolder(string folder)
  {
    logFolder = folder;
  }

  /// <summary>
  /// Zapíná nebo vypíná zápis do protokolu.
  /// </summary>
  /// <param name="value">true zapíná zápis.</param>
  public void SetLoggingEnabled(bool value)
  {
    loggingEnabled = value;
  }

  /// <summary>
  /// Vrací cestu k souboru protokolu, nebo null, dokud není nastavena složka.
  /// </summary>
  /// <returns>Cesta k souboru protokolu.</returns>
  public string GetLogFilePath()
  {
    if (string.IsNullOrEmpty(logFolder))
      return null;
    return Path.Combine(logFolder, LogFileName);
  }

  /// <summary>
  /// Zapíše řádek do protokolu (jen je-li zápis zapnut a složka nastavena; složku případně založí).
  /// </summary>
  /// <param name="text">Text řádku.</param>
  public void Write(string text)
  {
    string path = GetLogFilePath();
    if (!loggingEnabled || path == null)
      return;
    Directory.CreateDirectory(logFolder);
    File.AppendAllText(path, (text ?? string.Empty) + Environment.NewLine, Encoding.UTF8);
  }

  /// <summary>
  /// Zapíše varování do protokolu; uživateli se nezobrazuje.
  /// </summary>
  /// <param name="text">Text varování.</param>
  public void LogWarning(string text)
  {
    Write(text);
  }

  /// <summary>
  /// Zapíše chybu aplikace do protokolu a případně ji zobrazí uživateli.
  /// </summary>
  /// <param name="ex">Chyba aplikace.</param>
  /// <param name="show">true zobrazí chybu uživateli.</param>
  public void HandleAppException(AppException ex, bool show)
  {
    StringBuilder entry = new StringBuilder();
    entry.AppendFormat(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss} {1} {2}: {3}", DateTime.Now, ex.Status(), ex.GetErrorCode(), ex.Message);
    if (!string.IsNullOrEmpty(ex.GetMessage()))
      entry.Append(Environment.NewLine).Append(ex.GetMessage());
    if (ex.InnerException != null)
      entry.Append(Environment.NewLine).Append(ex.InnerException.ToString());
    Write(entry.ToString());
    if (show)
      MessageBox.Show(ex.Message, Localizer.vx(-826627781), MessageBoxButtons.OK, IconFor(ex.Status()));
  }

  /// <summary>
  /// Zapíše neočekávanou chybu do protokolu a případně ji zobrazí uživateli.
  /// </summary>
  /// <param name="ex">Chyba.</param>
  /// <param name="show">true zobrazí chybu uživateli.</param>
  public void HandleException(Exception ex, bool show)
  {
    Write(string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss} {1}: {2}{3}{4}", DateTime.Now, LogLevel.Error, ex.Message, Environment.NewLine, ex.ToString()));
    if (show)
      MessageBox.Show(ex.Message, Localizer.vx(-826627781), MessageBoxButtons.OK, MessageBoxIcon.Error);
  }

  private static MessageBoxIcon IconFor(LogLevel level)
  {
    switch (level)
    {
      case LogLevel.Info:
        return MessageBoxIcon.Information;
      case LogLevel.Warning:
        return MessageBoxIcon.Warning;
      default:
        return MessageBoxIcon.Error;
    }
  }
}
