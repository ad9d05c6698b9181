/*
 * Runs a multi-step wizard over the tabs of mainTabs2, showing one tab at a time by moving its
 * controls into panel06 and back again. stepHistory is a stack of visited tab indexes, and its top
 * is always the tab that is shown. GoNext checks the shown tab, takes the next index from the
 * selected ActionStep, switches tabs and pushes the index; GoBack pops and switches back;
 * ResetWizard returns to tab 0. LoadPageContent fills a tab each time it appears, and what it sets
 * feeds later checks in ValidateStep and ResolveNextStep. The other handlers fill the combo boxes
 * and the file and item lists that those checks read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Hlavní formulář průvodce zpracováním zakázky.
/// </summary>
public sealed partial class MainForm : Form
{
    #region Průvodce
    /// <summary>
    /// Vrátí krok odpovídající vybranému řádku v seznamu akcí.
    /// </summary>
    private ActionStep GetSelectedStep()
    {
        // Throws unless exactly one row is selected. The row's index in listView14 is used
        // directly as the index into caseSteps, so the list and caseSteps must keep the same
        // order.
        if (listView14.SelectedItems.Count != 1)
            throw new FailedStatusSource(ErrorCode.NothingSelected, string.Format(Messages.ResourceString19(), new object[0]));
        return caseSteps[listView14.SelectedIndices[0]];
    }

    /// <summary>
    /// Vrátí průvodce na první záložku.
    /// </summary>
    /// <param name="current">Aktuálně zobrazená záložka.</param>
    private void ResetWizard(int current)
    {
        // current must be the tab whose controls are in panel06, so they go back to it before tab
        // 0's controls move in. The history is then cleared and refilled with 0, so the stack
        // again holds only the shown tab.
        SwitchTab(current, 0);
        stepHistory.Clear();
        stepHistory.Push(0);
        caseCancelButton.Text = Localizer.vx(-826616268);
        caseCancelButton.Visible = false;
        button09.Enabled = true;
    }

    /// <summary>
    /// Přesune ovládací prvky záložky do panelu průvodce.
    /// </summary>
    /// <param name="from">Záložka, do které se vrátí aktuální prvky (-1 = žádná).</param>
    /// <param name="to">Záložka, jejíž prvky se zobrazí.</param>
    private void SwitchTab(int from, int to)
    {
        // A from of -1 skips the return step, for a call made while panel06 holds no tab's
        // controls.
        if (from > -1)
        {
            // The loop runs backward because each removal shifts the later indexes down; starting
            // from the end visits every control exactly once.
            for (int i = panel06.Controls.Count - 1; i >= 0; i--)
            {
                Control control = panel06.Controls[i];
                panel06.Controls.Remove(control);
                mainTabs2.TabPages[from].Controls.Add(control);
            }
        }
        // The count is taken before the loop because the loop empties this collection.
        int count = mainTabs2.TabPages[to].Controls.Count;
        // Tag is optional; when it is null, the description box keeps its previous text.
        if (mainTabs2.TabPages[to].Tag != null)
            descriptionBox.Text = mainTabs2.TabPages[to].Tag.ToString();
        button09.Text = GetButtonText(to);
        for (int i = count - 1; i >= 0; i--)
        {
            Control control = mainTabs2.TabPages[to].Controls[i];
            mainTabs2.TabPages[to].Controls.Remove(control);
            panel06.Controls.Add(control);
        }
        // Content is loaded only after the controls sit in panel06, so LoadPageContent works on
        // the controls that are shown.
        LoadPageContent(to);
    }

    /// <summary>
    /// Přechod na další krok průvodce.
    /// </summary>
    private void GoNext(object sender, EventArgs e)
    {
        try
        {
            string message;
            // A false result with an empty message stops without a message box. That happens when
            // the user answers No on tab 0, when tab 3's verification failed with an exception
            // that was already reported, or when the history is empty.
            if (!ValidateStep(out message))
            {
                if (message.Length > 0)
                    MessageBox.Show(message, Localizer.vx(-826627781), MessageBoxButtons.OK);
                return;
            }
            int next = ResolveNextStep();
            // An index at or beyond TabCount leaves the tab, the history and the buttons
            // unchanged.
            if (next >= mainTabs2.TabCount)
                return;
            // Peek gives the shown tab, which has to take its controls back. The push comes after
            // the switch, so the top of the stack matches the tab now shown.
            SwitchTab(stepHistory.Peek(), next);
            stepHistory.Push(next);
            button11.Enabled = true;
            ActionStep step = GetSelectedStep();
            // The last tab, or a step with nothing filled for the next tab, ends the wizard. Both
            // navigation buttons are disabled and hidden, and the cancel button gets the text that
            // ConfirmRestart accepts without asking.
            if (next == mainTabs2.TabCount - 1 || step.CountFilled(next) == 0)
            {
                button09.Enabled = false;
                button11.Enabled = false;
                caseCancelButton.Text = Messages.ResourceString1();
                button11.Visible = button11.Enabled;
                button09.Visible = button09.Enabled;
            }
            else if (next > 0)
            {
                // The cancel button appears from the second tab on; the final-tab branch above
                // keeps it in its earlier state but changes its text.
                caseCancelButton.Visible = true;
            }
            OnStepChanged(next);
        }
        catch (AppException ex)
        {
            // AppException is caught before the general Exception so it reaches
            // HandleAppException; every handler in this file uses the same order.
            errorHandler.HandleAppException(ex, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
    }

    /// <summary>
    /// Návrat na předchozí krok průvodce.
    /// </summary>
    private void GoBack(object sender, EventArgs e)
    {
        try
        {
            // HasHistory only peeks. On an empty stack Peek throws InvalidOperationException,
            // which the general catch below passes to HandleException.
            if (HasHistory())
            {
                // Pop removes the shown tab, and the new top is the tab to return to. If the pop
                // empties the stack, no switch is made.
                int current = stepHistory.Pop();
                if (stepHistory.Count > 0)
                {
                    int previous = stepHistory.Peek();
                    SwitchTab(current, previous);
                    // Going back re-enables Next, which GoNext disables on a final step.
                    button09.Enabled = true;
                    // Back is disabled on the first tab because nothing comes before it.
                    if (previous == 0)
                        button11.Enabled = false;
                }
            }
        }
        catch (AppException ex)
        {
            errorHandler.HandleAppException(ex, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
    }

    /// <summary>
    /// Po potvrzení uživatelem začne průvodce znovu od začátku.
    /// </summary>
    private void ConfirmRestart(object sender, EventArgs e)
    {
        try
        {
            // The user is asked to confirm only while the cancel button shows neither of the two
            // finishing texts; answering No keeps the current state.
            if (caseCancelButton.Text != Messages.ResourceString1() && caseCancelButton.Text != Messages.ResourceString33()
                && MessageBox.Show(string.Format(Messages.ResourceString30(), Environment.NewLine), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                return;
            // Peek gives the shown tab, so its controls go back to it before tab 0's controls are
            // loaded.
            ResetWizard(stepHistory.Peek());
        }
        catch (AppException ex)
        {
            errorHandler.HandleAppException(ex, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
    }

    /// <summary>
    /// Returns true whenever the stack has an entry; on an empty stack Peek throws instead of
    /// returning false.
    /// </summary>
    private bool HasHistory()
    {
        stepHistory.Peek();
        return true;
    }

    /// <summary>
    /// Zkontroluje údaje aktuálního kroku.
    /// </summary>
    /// <param name="message">Text chyby pro uživatele.</param>
    private bool ValidateStep(out string message)
    {
        // message starts empty so GoNext can tell silent failures (length 0) from failures it must
        // show.
        message = string.Empty;
        if (stepHistory.Count == 0)
            return false;
        // The switch is on the shown tab. Tabs without a case here, such as 2, 5, 8 and 10, always
        // pass.
        switch (stepHistory.Peek())
        {
            case 0:
                if (listView14.SelectedItems.Count != 1)
                {
                    message = string.Format(Messages.ResourceString19(), new object[0]);
                    return false;
                }
                // Rows drawn in Colors.Unavailable cannot be chosen, even when they are selected.
                if (listView14.SelectedItems[0].ForeColor == Colors.Unavailable)
                {
                    message = string.Format(Messages.ResourceString6(), new object[0]);
                    return false;
                }
                ActionStep selected = GetSelectedStep();
                // Mode 4 asks for confirmation. No returns false with an empty message, so GoNext
                // shows nothing more.
                if (selected.GetMode() == 4)
                {
                    if (MessageBox.Show(string.Format(Localizer.vx(-826616313), new object[0]), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        return false;
                }
                // Cancel and Back become usable once tab 0 has been accepted.
                caseCancelButton.Visible = true;
                button11.Enabled = true;
                break;
            case 1:
                // -1 also results when PopulateLanguages found no exact match for the session
                // description.
                if (comboBox32.SelectedIndex == -1)
                {
                    message = Localizer.vx(-826617454);
                    return false;
                }
                break;
            case 3:
                if (fileList.Items.Count == 0)
                {
                    message = Localizer.vx(-826617559);
                    return false;
                }
                // The outer try/finally makes SetBusyState(false) run on every exit: a normal
                // break, the early return with a message, or a handled exception.
                try
                {
                    try
                    {
                        SetBusyState(true);
                        SetStatus(Localizer.vx(-826617522));
                        errorHandler.LogWarning(string.Empty);
                        errorHandler.LogWarning(string.Format(Localizer.vx(-826617679), new object[0]));
                        errorHandler.LogWarning(string.Format(Localizer.vx(-826628901), new object[0]));
                        // VerifyFiles returns how many rows have a resolved record.
                        int verified = VerifyFiles();
                        errorHandler.LogWarning(string.Empty);
                        // Example: with 5 rows and 3 verified, the message is formatted with 2 and
                        // 5.
                        if (verified != fileList.Items.Count)
                        {
                            message = string.Format(Localizer.vx(-826617710), fileList.Items.Count - verified, fileList.Items.Count);
                            return false;
                        }
                    }
                    catch (AppException ex)
                    {
                        // The error is reported here, and false is returned with an empty message,
                        // so GoNext shows no second box.
                        errorHandler.HandleAppException(ex, true);
                        return false;
                    }
                    catch (Exception ex)
                    {
                        errorHandler.HandleException(ex, true);
                        return false;
                    }
                }
                finally
                {
                    SetBusyState(false);
                }
                break;
            case 4:
                if (itemList.Items.Count == 0)
                {
                    message = Localizer.vx(-826616907);
                    return false;
                }
                break;
            case 6:
                // The three paths are first checked for being empty and only then for existence,
                // so each failure gets its own message.
                if (sourceFileBox.Text.Length == 0)
                {
                    message = Localizer.vx(-826616880);
                    return false;
                }
                if (targetFileBox.Text.Length == 0)
                {
                    message = Localizer.vx(-826617069);
                    return false;
                }
                if (configFileBox.Text.Length == 0)
                {
                    message = Localizer.vx(-826617108);
                    return false;
                }
                if (!File.Exists(sourceFileBox.Text))
                {
                    message = Localizer.vx(-826617219);
                    return false;
                }
                if (!File.Exists(targetFileBox.Text))
                {
                    message = Localizer.vx(-826610302);
                    return false;
                }
                if (!File.Exists(configFileBox.Text))
                {
                    message = Localizer.vx(-826610401);
                    return false;
                }
                break;
            case 7:
                if (string.IsNullOrEmpty(certificatePasswordBox.Text))
                {
                    message = Localizer.vx(-826610444);
                    return false;
                }
                break;
            case 9:
                ActionStep step = GetSelectedStep();
                // In mode 1 the case is saved as part of leaving tab 9 with Next, before
                // ResolveNextStep runs.
                if (step.GetMode() == 1)
                    SaveCase();
                break;
        }
        return true;
    }

    /// <summary>
    /// Určí index následujícího kroku.
    /// </summary>
    private int ResolveNextStep()
    {
        int current = stepHistory.Peek();
        ActionStep step = GetSelectedStep();
        // The selected step decides which tab follows the current one.
        int next = step.FindNextFilled(current);
        if (step.GetMode() == 1)
        {
            // In mode 1, step 7 is skipped when its certificate password is already filled, as that
            // box is the only thing step 7 checks.
            if (next == 7 && !string.IsNullOrEmpty(certificatePasswordBox.Text))
                next = step.FindNextFilled(next);
        }
        // The result may equal or exceed TabCount; GoNext then stays on the current tab.
        return next;
    }

    private string GetButtonText(int step)
    {
        // Returns the same localized text for every step index.
        return Localizer.vx(-826610605);
    }

    /// <summary>
    /// Naplní obsah záložky při jejím zobrazení.
    /// </summary>
    private void LoadPageContent(int step)
    {
        switch (step)
        {
            case 0:
                // On tab 0, Back stays visible but disabled, and both navigation buttons become
                // visible again after a final step hid them.
                caseCancelButton.Visible = false;
                button11.Visible = true;
                button09.Visible = true;
                button11.Enabled = false;
                break;
            case 2:
                try
                {
                    try
                    {
                        // The list is cleared first, so a failed request leaves it empty.
                        listView18.Items.Clear();
                        SetBusy(true);
                        // The bar covers a single request. It is set to 1 after Send whatever the
                        // result was.
                        progressBar.Maximum = 1;
                        progressBar.Value = 0;
                        SetStatus(Localizer.vx(-826609752));
                        // The reader gets the user, the password, the proxy and the endpoint
                        // before Send is called.
                        EntryReader reader = new EntryReader();
                        reader.SetRequestUser(GetUserName());
                        reader.SetRequestKey(GetPassword());
                        reader.ParseProxy(proxyUrl);
                        reader.SetEndpointUrl(SettingsStore.GetWsgpServiceUrl());
                        ValidationResult result = reader.Send();
                        ShowResultStatus(statusLabel, result);
                        progressBar.Value = 1;
                        // Success, Warning and Informace fill the list, and Error is logged and
                        // shown. Any other status leaves the list empty with no message.
                        if (result.GetStatus() == ResultStatus.Success || result.GetStatus() == ResultStatus.Warning || result.GetStatus() == ResultStatus.Informace)
                        {
                            List<KeyValueItem> entries = reader.ReadEntries();
                            // currentKey is the first part of the loaded document's token, or an
                            // empty string when no document is loaded.
                            string currentKey = activeDocument == null || !activeDocument.IsLoaded()
                                ? string.Empty
                                : activeDocument.GetToken().GetFirst();
                            for (int i = 0; i < entries.Count; i++)
                            {
                                // The values stored for each entry's key are joined with a
                                // localized separator that is placed only between values. Example:
                                // A, B, C gives A, then A+sep+B, then A+sep+B+sep+C.
                                List<string> values = dataService.ListValues(entries[i].GetKey());
                                string joined = string.Empty;
                                for (int j = 0; j < values.Count; j++)
                                {
                                    if (joined.Length > 0)
                                        joined += Localizer.vx(-826632750);
                                    joined += values[j];
                                }
                                string[] columns = new string[5];
                                columns[0] = entries[i].GetKey();
                                columns[1] = entries[i].GetValue();
                                columns[2] = entries[i].GetLabel();
                                columns[3] = entries[i].GetNote();
                                columns[4] = joined;
                                ListViewItem item = new ListViewItem(columns);
                                // The entry whose key matches the loaded document is shown in red;
                                // all others are black.
                                item.ForeColor = entries[i].GetKey() == currentKey ? Color.Red : Color.Black;
                                listView18.Items.Add(item);
                            }
                        }
                        else if (result.GetStatus() == ResultStatus.Error)
                        {
                            reader.WriteLog(errorHandler, Localizer.vx(-826609761));
                            MessageBox.Show(Localizer.vx(-826609676), Localizer.vx(-826627781));
                        }
                    }
                    catch (AppException ex)
                    {
                        errorHandler.HandleAppException(ex, true);
                    }
                    catch (Exception ex)
                    {
                        errorHandler.HandleException(ex, true);
                    }
                }
                finally
                {
                    // SetBusy(false) runs in finally, so it also runs after a handled error.
                    SetBusy(false);
                }
                break;
            case 5:
                // currentDetail is rebuilt from the form each time tab 5 is shown.
                currentDetail = BuildRecordFromForm();
                richTextBox05.Text = currentDetail.GetPrimaryText();
                descriptionText.Text = currentDetail.GetSecondaryText();
                break;
            case 6:
                // Each time tab 6 is shown, both certificate boxes are overwritten with the
                // defaults, and earlier edits are lost. A non-empty default password then makes
                // ResolveNextStep skip tab 7 in mode 1.
                certificatePathBox.Text = certificatePathDefaultBox.Text;
                certificatePasswordBox.Text = certificatePasswordDefaultBox.Text;
                break;
            case 8:
                ActionStep lookupStep = GetSelectedStep();
                // The proceeding lookup runs only in mode 2; other modes leave outputText as it
                // was.
                if (lookupStep.GetMode() == 2)
                {
                    outputText.Clear();
                    LookupProceeding();
                }
                break;
            case 9:
                // outputBox is cleared for every mode, but the summary is written only in mode 1.
                outputBox.Clear();
                ActionStep summaryStep = GetSelectedStep();
                if (summaryStep.GetMode() == 1)
                    WriteFormSummary();
                break;
            case 10:
                ActionStep reportStep = GetSelectedStep();
                // Mode 3 writes a preview and mode 4 resets the report; other modes leave it as it
                // is.
                if (reportStep.GetMode() == 3)
                    WriteReportPreview();
                else if (reportStep.GetMode() == 4)
                    ResetReport();
                break;
        }
    }

    private void OnStepChanged(int step)
    {
    }
    #endregion

    #region Naplnění seznamů
    private void PopulateEntryList()
    {
        // The list is rebuilt from scratch, and each row's Tag keeps its Handle for later use.
        entryList.Items.Clear();
        foreach (Handle code in entryCatalog.GetCodes())
        {
            ListViewItem item = new ListViewItem(code.GetName());
            item.Tag = code;
            entryList.Items.Add(item);
        }
    }

    private void PopulateLanguages()
    {
        comboBox32.Items.Clear();
        // Each record read from the deploy-info path becomes a LanguageOption built from its title
        // and rank.
        foreach (RankedItem record in RecordFileReader.ReadRecords(GetDeployInfoPath()))
            comboBox32.Items.Add(new LanguageOption(record.GetTitle(), record.GetRank()));
        // Only an exact match selects an option; without one the index is -1, and tab 1 then fails
        // validation.
        comboBox32.SelectedIndex = comboBox32.FindStringExact(session.GetDescription());
    }

    /// <summary>
    /// Ověří záznamy v seznamu souborů a vrátí počet nalezených.
    /// </summary>
    private int VerifyFiles()
    {
        int verified = 0;
        // The bar's maximum is the total number of rows, including rows that are skipped below.
        checkProgress.Maximum = fileList.Items.Count;
        checkProgress.Value = 0;
        foreach (ListViewItem item in fileList.Items)
        {
            // Rows whose Tag is not a ResultState are skipped and not counted, so validation fails
            // while any such row exists.
            ResultState record = item.Tag as ResultState;
            if (record == null)
                continue;
            // A non-zero id means the record was resolved earlier, so no new lookup is
            // made.
            if (record.GetId() != 0L)
            {
                item.ForeColor = Color.Black;
                verified++;
                continue;
            }
            // The looked-up id is stored on the record, so a later pass counts it as resolved
            // without a new lookup; 0 means it was not found.
            record.SetId(FindParcelId(record));
            if (record.GetId() == 0L)
            {
                // An unresolved record is logged with its description and rank, and its row turns
                // red.
                errorHandler.LogWarning(string.Format(Localizer.vx(-826610015), record.BuildDescription(), record.GetRank()));
                item.ForeColor = Color.Red;
            }
            else
            {
                item.ForeColor = Color.Black;
                verified++;
            }
            // The bar advances only for rows that needed a lookup; rows that were already resolved
            // or skipped do not move it.
            checkProgress.Value += 1;
        }
        return verified;
    }

    private void PopulateCodes()
    {
        codeCombo.Items.Clear();
        // Each option pairs a localized label with a fixed numeric code. The first option is
        // selected.
        codeCombo.Items.Add(new CodeOption(Localizer.vx(-826609962), 18));
        codeCombo.Items.Add(new CodeOption(Localizer.vx(-826610125), 28));
        codeCombo.Items.Add(new CodeOption(Localizer.vx(-826610161), 29));
        codeCombo.Items.Add(new CodeOption(Localizer.vx(-826610068), 39));
        codeCombo.Items.Add(new CodeOption(Localizer.vx(-826610104), 30));
        codeCombo.Items.Add(new CodeOption(Localizer.vx(-826611288), 31));
        codeCombo.Items.Add(new CodeOption(Localizer.vx(-826611217), 41));
        codeCombo.SelectedIndex = 0;
    }

    private void PopulateTypes()
    {
        comboBox33.Items.Clear();
        // Two options with levels 1 and 2; the first is selected.
        comboBox33.Items.Add(new LevelOption(Localizer.vx(-826620713), 1));
        comboBox33.Items.Add(new LevelOption(Localizer.vx(-826626403), 2));
        comboBox33.SelectedIndex = 0;
    }

    private void PopulateGroupFilter()
    {
        // The cache is loaded only when it is empty, so both group combos fill from the same data
        // that was loaded once.
        if (!cache.HasItems())
            dataService.LoadEntries(cache);
        actionCombo.Items.Clear();
        foreach (SortableRank group in cache.GetItems())
            actionCombo.Items.Add(new ActionItem(group));
        // Only an exact match on the session label selects a group; otherwise the index is -1.
        actionCombo.SelectedIndex = actionCombo.FindStringExact(session.GetLabel());
    }

    private void PopulateGroups()
    {
        if (!cache.HasItems())
            dataService.LoadEntries(cache);
        comboBox35.Items.Clear();
        foreach (SortableRank group in cache.GetItems())
            comboBox35.Items.Add(new ActionItem(group));
        comboBox35.SelectedIndex = comboBox35.FindStringExact(session.GetLabel());
    }
    #endregion

    #region Soubory
    private void RemoveSelectedFiles(object sender, EventArgs e)
    {
        try
        {
            // Only the selected rows are removed; the other rows keep their order.
            foreach (ListViewItem item in fileList.SelectedItems)
                fileList.Items.Remove(item);
        }
        catch (AppException ex)
        {
            errorHandler.HandleAppException(ex, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
    }

    private void ClearFiles(object sender, EventArgs e)
    {
        try
        {
            fileList.Items.Clear();
        }
        catch (AppException ex)
        {
            errorHandler.HandleAppException(ex, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
    }

    private void AddFiles(object sender, EventArgs e)
    {
        try
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = Localizer.vx(-826611404);
                dialog.FilterIndex = 1;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // added counts only the records that TryAddRule accepted, and the message
                    // reports that number.
                    int added = 0;
                    List<ResultState> records = LoadRecords(dialog.FileName);
                    foreach (ResultState record in records)
                    {
                        if (TryAddRule(fileList, record, false))
                            added++;
                    }
                    MessageBox.Show(string.Format(Localizer.vx(-826611437), added), Localizer.vx(-826611374));
                }
            }
        }
        catch (AppException ex)
        {
            errorHandler.HandleAppException(ex, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
    }

    private void AddAllFiles()
    {
        // The records for the session offset are added without counting how many TryAddRule
        // accepts.
        List<ResultState> records = dataService.LoadItems(session.GetOffset());
        foreach (ResultState record in records)
            TryAddRule(fileList, record, false);
    }
    #endregion

    #region Položky
    private void PopulateEntryCombo()
    {
        // The category names are loaded only when the catalog is empty, so later calls reuse it.
        if (!categoryCatalog.HasEntries())
            dataService.LoadNames(categoryCatalog);
        comboBox36.Items.Clear();
        foreach (NumberedEntry entry in categoryCatalog.GetEntries())
            comboBox36.Items.Add(new EntryOption(entry));
    }

    private void ClearItems(object sender, EventArgs e)
    {
        try
        {
            itemList.Items.Clear();
        }
        catch (AppException ex)
        {
            errorHandler.HandleAppException(ex, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
    }

    private void ApplySelectedEntry(object sender, EventArgs e)
    {
        try
        {
            try
            {
                // The form is disabled and shows a wait cursor while the item is added; finally
                // restores both even after an error.
                Enabled = false;
                UseWaitCursor = true;
                Cursor = Cursors.WaitCursor;
                // as gives null when nothing is selected or the item is of another type, and then
                // nothing is added.
                EntryOption option = comboBox36.SelectedItem as EntryOption;
                if (option != null)
                    AddItem(option.GetEntry(), true);
            }
            catch (AppException ex)
            {
                errorHandler.HandleAppException(ex, true);
            }
            catch (Exception ex)
            {
                errorHandler.HandleException(ex, true);
            }
        }
        finally
        {
            Enabled = true;
            UseWaitCursor = false;
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Scans itemList row by row and compares the id of the NumberedEntry in each Tag.
    /// </summary>
    private bool ContainsItem(long id)
    {
        foreach (ListViewItem item in itemList.Items)
        {
            NumberedEntry entry = item.Tag as NumberedEntry;
            if (entry.GetId() == id)
                return true;
        }
        return false;
    }

    private bool AddItem(NumberedEntry entry, bool showMessage)
    {
        // Duplicates are found by id. showMessage is false for bulk adds, so repeated entries are
        // skipped without a message.
        if (ContainsItem(entry.GetId()))
        {
            if (showMessage)
                MessageBox.Show(string.Format(Localizer.vx(-826611515), entry.GetLabel()), Localizer.vx(-826611374));
            return false;
        }
        ListViewItem item = new ListViewItem(entry.GetLabel());
        item.Tag = entry;
        itemList.Items.Add(item);
        return true;
    }

    private void AddAllItems()
    {
        // AddItem is called with showMessage false, so entries already in the list are skipped
        // without a message.
        foreach (NumberedEntry entry in dataService.LoadPairs(session.GetOffset()))
            AddItem(entry, false);
    }
    #endregion

    #region Výběr souborů
    private void BrowseSourceFile(object sender, EventArgs e)
    {
        try
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = Localizer.vx(-826611612);
                dialog.FilterIndex = 1;
                // The path box changes only when the dialog returns OK; cancelling keeps the
                // previous path. The two browse handlers below work the same way.
                if (dialog.ShowDialog() == DialogResult.OK)
                    sourceFileBox.Text = dialog.FileName;
            }
        }
        catch (AppException ex)
        {
            errorHandler.HandleAppException(ex, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
    }

    private void BrowseTargetFile(object sender, EventArgs e)
    {
        try
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = Localizer.vx(-826611625);
                dialog.FilterIndex = 1;
                if (dialog.ShowDialog() == DialogResult.OK)
                    targetFileBox.Text = dialog.FileName;
            }
        }
        catch (AppException ex)
        {
            errorHandler.HandleAppException(ex, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
    }

    private void BrowseConfigFile(object sender, EventArgs e)
    {
        try
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = Localizer.vx(-826610810);
                dialog.FilterIndex = 1;
                if (dialog.ShowDialog() == DialogResult.OK)
                    configFileBox.Text = dialog.FileName;
            }
        }
        catch (AppException ex)
        {
            errorHandler.HandleAppException(ex, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
    }
    #endregion

    private void OnPrintSummaryClick(object sender, EventArgs e)
    {
        try
        {
            // Errors from PrintOutput go to errorHandler, so they do not leave the click handler.
            PrintOutput();
        }
        catch (AppException ex)
        {
            errorHandler.HandleAppException(ex, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
    }
}
