using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Walks two folders up from the entry assembly's folder, e.g. C:\App\bin\Release\x.exe gives
    /// C:\App. Needs at least two levels, or Join gets a negative count.
    /// </summary>
    private string GetBaseDirectory()
    {
        string[] parts = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location).Split('\\');
        return string.Join("\\", parts, 0, parts.Length - 2);
    }

    private string GetDataDirectory()
    {
        return Path.Combine(GetBaseDirectory(), "Deployment");
    }

    private string GetLogDirectory()
    {
        // Despite the name, this returns the deployment info file path, not a folder.
        return Path.Combine(GetDataDirectory(), "DeployInfo.xml");
    }

    private void RefreshTitle()
    {
        // The second slot shows the token's second part only while a document is loaded, otherwise
        // "Not connected".
        Text = string.Format(Messages.ResourceString3(), session.GetOffset(), activeDocument.IsLoaded() ? activeDocument.GetToken().GetSecond() : "Not connected");
        UpdateControls();
    }

    private void OnExitClick(object sender, EventArgs e)
    {
        try
        {
            // Runs before Close so the lookup is released even if closing is cancelled or throws.
            DisposeCodeLookup();
            Close();
        }
        catch (AppException appEx)
        {
            errorHandler.HandleAppException(appEx, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
    }

    private void OnOpenClick(object sender, EventArgs e)
    {
        OnNextClick(sender, e);
    }

    private void OnRefreshClick(object sender, EventArgs e)
    {
        CancelClick(sender, e);
    }

    private void OnTabSelected(object sender, EventArgs e)
    {
        try
        {
            TabControl tabs = sender as TabControl;
            if (tabs == null)
            {
                return;
            }
            int index = tabs.SelectedIndex;
            // Only the fourth tab, index 3, does any work; every other index, including -1 when
            // nothing is selected, falls through.
            switch (index)
            {
                case 0:
                case 1:
                case 2:
                default:
                    break;
                case 3:
                    ShowPreviewPage();
                    break;
            }
        }
        catch (AppException appEx)
        {
            errorHandler.HandleAppException(appEx, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
