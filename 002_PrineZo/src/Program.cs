using System;
using System.Windows.Forms;

/// <summary>
/// Vstupní bod aplikace.
/// </summary>
internal static class Program
{
  /// <summary>
  /// Spustí hlavní formulář. Prvním argumentem příkazové řádky může být číslo záznamu, který se
  /// při startu načte. STAThread: WebBrowser a dialogy potřebují jednovláknový apartment.
  /// </summary>
  [STAThread]
  private static void Main(string[] args)
  {
    Application.EnableVisualStyles();
    Application.SetCompatibleTextRenderingDefault(false);
    // Bez WindowsFormsSynchronizationContext: WCF klient v Mono, volaný z vlákna formuláře, jinak
    // občas čeká na dokončení, které se zařadí do fronty téhož (blokovaného) vlákna, až do timeoutu.
    WindowsFormsSynchronizationContext.AutoInstall = false;
    Application.Run(new MainForm(args));
  }
}
