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
        string[] parts = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory).Split(Path.DirectorySeparatorChar);
        return string.Join(Path.DirectorySeparatorChar.ToString(), parts, 0, parts.Length - 2);
    }

    private string GetDataDirectory()
    {
        return Path.Combine(GetBaseDirectory(), "Deployment");
    }

    private string GetDeployInfoPath()
    {
        return Path.Combine(GetDataDirectory(), "DeployInfo.xml");
    }

    private void RefreshTitle()
    {
        // The second slot shows the token's second part only while a document is loaded, otherwise
        // "Not connected".
        Text = string.Format(Messages.ResourceString3(), session.GetOffset(), activeDocument.IsLoaded() ? activeDocument.GetToken().GetSecond() : "Not connected");
        UpdateControls();
    }

    /// <summary>
    /// Called by RefreshTitle whenever the active document or the login changes: the document
    /// wizard's step list is rebuilt, because its colours follow whether a document is loaded.
    /// </summary>
    private void UpdateControls()
    {
        PopulateRecordList();
    }

    /// <summary>
    /// Command-line arguments given to Main; the first one, when present, is the id of the record
    /// loaded at start.
    /// </summary>
    private string[] startArguments = new string[0];

    public MainForm(string[] args) : this()
    {
        startArguments = args;
    }

    /// <summary>
    /// The start, run once the form loads. Each part reports its own failure through errorHandler
    /// and the next one still runs, so the form opens even without a database.
    /// InitializeSettingsWizard runs before InitializeCaseWizard, whose checks read the settings
    /// wizard's combos.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        RunStartStep(ConnectDatabase);
        RunStartStep(InitializeSettingsWizard);
        RunStartStep(InitializeCaseWizard);
        RunStartStep(InitializeDocumentWizard);
        RunStartStep(RefreshTitle);
    }

    private void RunStartStep(Action step)
    {
        try
        {
            step();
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

    /// <summary>
    /// Opens the database named by the settings, then loads the record given on the command line
    /// into the session and the document stored under it into the active document.
    /// </summary>
    private void ConnectDatabase()
    {
        dataService = OdbcDatabase.CreateProvider(SettingsStore.GetDatabaseKind());
        dataService.Connect(SettingsStore.GetConnectionString(), string.Empty);
        if (startArguments.Length > 0)
            dataService.LoadDetails(Convert.ToInt64(startArguments[0]), ref session);
        activeDocument.SetStore(dataService);
        activeDocument.Load(session.GetOffset());
    }

    private void OnExitClick(object sender, EventArgs e)
    {
        try
        {
            // Runs before Close so the data service is released even if closing is cancelled or throws.
            DisposeDataService();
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
            // Only the fourth tab, index 3, does any work; every other index, including -1 when
            // nothing is selected, falls through.
            switch (tabs.SelectedIndex)
            {
                case 0:
                case 1:
                case 2:
                default:
                    break;
                case 3:
                    ShowLogPage();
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
