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
    Application.Run(new MainForm(args));
  }
}
