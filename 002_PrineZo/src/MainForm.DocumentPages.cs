/*
 * Implements the wizard pages of the main form, which show a loaded document, its pages and the
 * rules built for it. ShowStep fills one page's controls by its index, reading from
 * activeDocument, the page cache, the session, settings and, on step 2, a remote list request. The
 * event handlers gather attachments, look up names by prefix, check and parse rule patterns into
 * ResultState objects, and add or remove assigned ranges. Each remote call sets user, key, proxy
 * and endpoint and then calls Send. Success, Warning and Informace count as success; on success
 * the local data is updated and activeDocument reloaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{
    /// <summary>
    /// Fills the controls of the given wizard step.
    /// </summary>
    /// <param name="step">index of the step.</param>
    private void ShowStep(int step)
    {
        // Only the listed step indexes do anything; any other index, such as 10 or 11, leaves the
        // controls as they are.
        switch (step)
        {
            case 0: /* start page */
                documentCancelButton.Visible = false;
                button32.Visible = true;
                actionButton.Visible = true;
                // On the start page the action button is shown and button32 is shown but disabled,
                // while the document cancel button is hidden.
                button32.Enabled = false;
                break;
            case 1: /* document details */
                // Step 1 needs a loaded document. ShowStep does not catch the exception thrown
                // here, so it goes to the caller.
                if (activeDocument == null)
                    throw new FailedStatusSource(ErrorCode.DocumentNotLoaded, string.Format(Messages.ResourceString15()));
                primaryTextBox.Text = activeDocument.GetToken().GetFirst();
                secondaryTextBox.Text = activeDocument.GetToken().GetSecond();
                break;
            case 2: /* read the list from the service */
                try
                {
                    ActionStep current = GetSelectedDocumentStep();
                    // The check box is shown only when the selected document step is in
                    // ListRequest mode.
                    checkBox01.Visible = (WsgpTransferType)current.GetMode() == WsgpTransferType.ListRequest;
                    listView05.Items.Clear();
                    // The busy state set here is cleared in the finally block, so it ends even
                    // when the request or the list filling throws.
                    SetBusy(true);
                    // The progress bar counts this single request: it goes from 0 to 1 once Send
                    // has returned.
                    progressBar.Maximum = 1;
                    progressBar.Value = 0;
                    SetStatus(Localizer.GetString(-826609752));

                    // The request is set up with user, key, proxy and endpoint before Send, the
                    // same order used by the insert and remove handlers.
                    ReadRequest request = new ReadRequest();
                    request.SetRequestUser(GetUserName());
                    request.SetRequestKey(GetPassword());
                    request.ParseProxy(proxyUrl);
                    request.SetEndpointUrl(SettingsStore.GetWsgpServiceUrl());
                    ValidationResult result = request.Send();
                    ShowResultStatus(statusLabel, result);
                    progressBar.Value = 1;

                    // Success, Warning and Informace all fill the list, and Error logs and shows a
                    // message. Any other status leaves the list empty, with only the status label
                    // updated.
                    if (result.GetStatus() == ResultStatus.Success || result.GetStatus() == ResultStatus.Warning || result.GetStatus() == ResultStatus.Informace)
                    {
                        List<LabelTriple> rows = request.GetRows();
                        // Without a loaded document the token is empty, so no row is marked red
                        // unless a row's first value is itself empty.
                        string currentToken = (activeDocument != null && activeDocument.IsLoaded()) ? activeDocument.GetToken().GetFirst() : string.Empty;
                        /* fill the list */
                        for (int i = 0; i < rows.Count; i++)
                        {
                            // For each row, the local names for its first value are joined with a
                            // separator placed only between names: three names give name1,
                            // separator, name2, separator, name3; no names give an empty column.
                            List<string> names = dataService.ListNames(rows[i].GetFirst());
                            string joined = string.Empty;
                            for (int j = 0; j < names.Count; j++)
                            {
                                if (joined.Length > 0)
                                    joined += Localizer.GetString(-826632750);
                                joined += names[j];
                            }

                            string[] items = new string[4];
                            items[0] = rows[i].GetFirst();
                            items[1] = rows[i].GetSecond();
                            items[2] = rows[i].GetThird();
                            items[3] = joined;

                            ListViewItem inserted = new ListViewItem(items);
                            // On the detail page a row with no local names is black, the row
                            // matching the current token is red and the others are light gray. On
                            // other pages the matching row is red and the rest black. For example,
                            // a detail-page row with two names and a matching token is red.
                            if (IsDetailPage())
                                inserted.ForeColor = names.Count == 0 ? Color.Black : rows[i].GetFirst() == currentToken ? Color.Red : Color.LightGray;
                            else
                                inserted.ForeColor = rows[i].GetFirst() == currentToken ? Color.Red : Color.Black;
                            listView05.Items.Add(inserted);
                        }
                    }
                    else if (result.GetStatus() == ResultStatus.Error)
                    {
                        // On Error the request writes its own log entry through errorHandler
                        // before the message box is shown.
                        request.WriteLog(errorHandler, Localizer.GetString(-826609761));
                        MessageBox.Show(Localizer.GetString(-826648752), Localizer.GetString(-826627781));
                    }
                }
                catch (AppException ax)
                {
                    // Exceptions are reported here and not rethrown, so step 2 always reaches its
                    // break.
                    errorHandler.HandleAppException(ax, true);
                }
                catch (Exception ex)
                {
                    errorHandler.HandleException(ex, true);
                }
                finally
                {
                    SetBusy(false);
                }
                break;
            case 3: /* note */
                // Step 3 shows the note stored in the session.
                filterBox.Text = session.GetNote();
                break;
            case 4: /* names */
                comboBox04.Text = session.GetLabel();
                // Names are loaded only when the session label is non-empty. FindStringExact gives
                // -1 when no item matches the text exactly, which leaves the apply button
                // disabled.
                if (comboBox04.Text.Length > 0)
                {
                    LoadNames(comboBox04.Text);
                    comboBox04.SelectedIndex = comboBox04.FindStringExact(comboBox04.Text);
                    applyButton.Enabled = comboBox04.SelectedIndex >= 0;
                }
                break;
            case 5: /* sources of the rules */
                comboBox07.Items.Clear();
                ActionStep sourceStep = GetSelectedDocumentStep();
                // In ServerAnnouncement mode the sources are the document's cached pages, and the rule
                // list is reset first. Otherwise they are the attachments gathered earlier.
                if ((WsgpTransferType)sourceStep.GetMode() == WsgpTransferType.ServerAnnouncement)
                {
                    // Any rules already in the rule list are dropped before the page sources are
                    // rebuilt.
                    actionList.Items.Clear();
                    // Page numbers with no entry in the cache are skipped without notice.
                    foreach (int pageNumber in activeDocument.GetPageNumbers())
                    {
                        SortableRank pageRank = cache.FindItemById(pageNumber);
                        if (pageRank != null)
                            comboBox07.Items.Add(new ActionItem(pageRank));
                    }
                }
                else
                {
                    // Each attachment row's Tag was set in AddSelectedItem from
                    // ActionItem.GetSource; the as cast yields null if a Tag holds another type.
                    foreach (ListViewItem attachment in attachmentsListView.Items)
                        comboBox07.Items.Add(new ActionItem(attachment.Tag as SortableRank));
                }
                // The first source is preselected whenever there is one; an empty list leaves no
                // selection.
                if (comboBox07.Items.Count > 0)
                    comboBox07.SelectedIndex = 0;
                break;
            case 9: /* info */
                // Step 9 shows the request number kept in the settings store.
                infoTextBox.Text = SettingsStore.GetRequestNumber();
                break;
            case 6: /* assigned ranges */
                // Step 6 offers the document's cached pages, built the same way as in steps 5 and
                // 8.
                comboBox08.Items.Clear();
                foreach (int assignedPage in activeDocument.GetPageNumbers())
                {
                    SortableRank assignedRank = cache.FindItemById(assignedPage);
                    if (assignedRank != null)
                        comboBox08.Items.Add(new ActionItem(assignedRank));
                }
                if (comboBox08.Items.Count > 0)
                    comboBox08.SelectedIndex = 0;

                assignedListView.Items.Clear();
                // Each range is shown by the cached item of its start id, with the range end in
                // the second column. Its Tag keeps the IndexRange so OnRemoveClick can send its
                // start and end.
                foreach (IndexRange range in activeDocument.GetRanges())
                {
                    SortableRank rangeRank = cache.FindItemById(range.GetStart());
                    if (rangeRank != null)
                    {
                        string[] rangeColumns = new string[2];
                        rangeColumns[0] = string.Format(Localizer.GetString(-826632979), rangeRank.GetRank(), rangeRank.GetTag());
                        rangeColumns[1] = range.GetEnd().ToString();
                        ListViewItem rangeItem = new ListViewItem(rangeColumns);
                        rangeItem.Tag = range;
                        assignedListView.Items.Add(rangeItem);
                    }
                }
                break;
            case 7: /* areas and links */
                comboBox11.Items.Clear();
                // Step 7 treats each document range as an area, pairing its end value with the
                // cached item of its start.
                foreach (IndexRange area in activeDocument.GetRanges())
                {
                    SortableRank areaRank = cache.FindItemById(area.GetStart());
                    if (areaRank != null)
                        comboBox11.Items.Add(new CadastralArea(area.GetEnd(), areaRank));
                }
                if (comboBox11.Items.Count > 0)
                    comboBox11.SelectedIndex = 0;

                // The extra label and text box appear only when the selected kind has a count of
                // exactly 2.
                KindOption kind = comboBox09.SelectedItem as KindOption;
                extraLabel.Visible = kind.GetCount() == 2;
                extraTextBox.Visible = kind.GetCount() == 2;

                linksListView.Items.Clear();
                // Links are looked up by the measure's whole value, and links without a cached
                // item are skipped. The Tag keeps the Measure for later use.
                foreach (Measure measure in activeDocument.GetLinks())
                {
                    SortableRank linkRank = cache.FindItemById(measure.GetWhole());
                    if (linkRank != null)
                    {
                        string[] linkColumns = new string[3];
                        linkColumns[0] = string.Format(Localizer.GetString(-826632979), linkRank.GetRank(), linkRank.GetTag());
                        linkColumns[1] = measure.GetPart().ToString();
                        linkColumns[2] = measure.BuildLabel();
                        ListViewItem linkItem = new ListViewItem(linkColumns);
                        linkItem.Tag = measure;
                        linksListView.Items.Add(linkItem);
                    }
                }
                break;
            case 8: /* entries */
                comboBox12.Items.Clear();
                // Step 8 offers the document's cached pages as entry targets, as in step 6.
                foreach (int entryPage in activeDocument.GetPageNumbers())
                {
                    SortableRank entryPageRank = cache.FindItemById(entryPage);
                    if (entryPageRank != null)
                        comboBox12.Items.Add(new ActionItem(entryPageRank));
                }
                if (comboBox12.Items.Count > 0)
                    comboBox12.SelectedIndex = 0;

                entriesListView.Items.Clear();
                // Each tag pair's first value is the cached id shown in the first column; its
                // second value is shown as text.
                foreach (IntPair tag in activeDocument.GetTags())
                {
                    SortableRank tagRank = cache.FindItemById(tag.GetFirst());
                    if (tagRank != null)
                    {
                        string[] tagColumns = new string[2];
                        tagColumns[0] = string.Format(Localizer.GetString(-826632979), tagRank.GetRank(), tagRank.GetTag());
                        tagColumns[1] = tag.GetSecond().ToString();
                        ListViewItem tagItem = new ListViewItem(tagColumns);
                        tagItem.Tag = tag;
                        entriesListView.Items.Add(tagItem);
                    }
                }
                break;
            case 12: /* export */
                // The output box is cleared before the export matching the step's mode is written.
                outputRichTextBox.Clear();
                ActionStep exportStep = GetSelectedDocumentStep();
                // Any other mode leaves the output cleared and empty.
                if ((WsgpTransferType)exportStep.GetMode() == WsgpTransferType.DataProvision)
                    ExportPreview();
                else if ((WsgpTransferType)exportStep.GetMode() == WsgpTransferType.Results)
                    ExportSummary();
                else if ((WsgpTransferType)exportStep.GetMode() == WsgpTransferType.ServerAnnouncement)
                    ExportAttachmentList();
                break;
            case 13: /* finish */
                ActionStep finalStep = GetSelectedDocumentStep();
                // Only Disconnect mode clears the detail box and finalizes. Other modes leave this step
                // unchanged.
                if ((WsgpTransferType)finalStep.GetMode() == WsgpTransferType.Disconnect)
                {
                    detailRichTextBox.Clear();
                    FinalizeRecord();
                }
                break;
        }
    }

    /// <summary>
    /// Updates the header text of the given step.
    /// </summary>
    /// <param name="step">index of the step.</param>
    private void UpdateMessage(int step)
    {
        // Only step 5 in ServerAnnouncement mode changes the header; every other step and mode
        // leaves the header text as it is.
        if (step == 5)
        {
            ActionStep current = GetSelectedDocumentStep();
            if ((WsgpTransferType)current.GetMode() == WsgpTransferType.ServerAnnouncement)
                headerBox.Text = Localizer.GetString(-826649029);
        }
    }

    private void AddSelectedItem(object sender, EventArgs e)
    {
        try
        {
            // The whole form is disabled and shows a wait cursor while adding; the finally block
            // restores both even on error.
            this.Enabled = false;
            this.UseWaitCursor = true;
            this.Cursor = Cursors.WaitCursor;
            // Only a selected ActionItem is added; typed text without a selection adds nothing.
            // The same item can be added more than once, giving duplicate rows.
            if (comboBox04.SelectedItem != null && comboBox04.SelectedItem is ActionItem)
            {
                ActionItem selected = comboBox04.SelectedItem as ActionItem;
                string[] items = new string[2];
                // The row shows the source count and text, and its Tag keeps the source that step
                // 5 turns into rule sources.
                items[0] = selected.GetSourceCount().ToString();
                items[1] = selected.GetSourceText();
                ListViewItem inserted = new ListViewItem(items);
                inserted.Tag = selected.GetSource();
                attachmentsListView.Items.Add(inserted);
            }
        }
        catch (AppException ax)
        {
            errorHandler.HandleAppException(ax, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
        finally
        {
            this.Enabled = true;
            this.UseWaitCursor = false;
            this.Cursor = Cursors.Default;
        }
    }

    private void ClearAttachments(object sender, EventArgs e)
    {
        try
        {
            attachmentsListView.Items.Clear();
        }
        catch (AppException ax)
        {
            errorHandler.HandleAppException(ax, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
    }

    private void OnNameChanged(object sender, EventArgs e)
    {
        try
        {
            // The list is rebuilt on every text change. The apply button is enabled whenever any
            // prefix match exists, unlike step 4, which needs an exact match.
            LoadNames(comboBox04.Text);
            applyButton.Enabled = comboBox04.Items.Count > 0;
        }
        catch (AppException ax)
        {
            errorHandler.HandleAppException(ax, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
    }

    /// <summary>
    /// Fills the name list with the cached items starting with the prefix.
    /// </summary>
    private void LoadNames(string prefix)
    {
        // Previous matches are dropped so the list holds only the items for the current prefix.
        comboBox04.Items.Clear();
        List<SortableRank> found = cache.FindItemsByPrefix(prefix);
        foreach (SortableRank item in found)
        {
            comboBox04.Items.Add(new ActionItem(item));
        }
    }

    /// <summary>
    /// Returns true when every character of the text is one of the allowed ones.
    /// </summary>
    private bool ContainsAllChars(string text, string allowed)
    {
        // An empty text passes, because the loop never runs; IsValidPattern rejects empty patterns
        // before calling this.
        for (int i = 0; i < text.Length; i++)
        {
            if (allowed.IndexOf(text[i]) == -1)
                return false;
        }
        return true;
    }

    /// <summary>
    /// Returns the index of the first character from the set, starting at the given position, or -1.
    /// </summary>
    private int FindCharIndex(string text, int start, string chars)
    {
        // A start at or beyond the text length returns -1. For example, text "12/3", start 0 and
        // set "/" gives 2.
        for (int i = start; i < text.Length; i++)
        {
            if (chars.IndexOf(text[i]) != -1)
                return i;
        }
        return -1;
    }

    /// <summary>
    /// Checks the pattern against the rules of the given level.
    /// </summary>
    private bool IsValidPattern(string pattern, int level)
    {
        bool valid = true;
        // An empty pattern is always invalid. Non-empty patterns for levels not listed below are
        // accepted without further checks.
        if (pattern.Length > 0)
        {
            string head;
            string middle;
            int end;
            switch (level)
            {
                case 18:
                case 28:
                    // Every character must come from the allowed set. The head is the text before
                    // the first occurrence of the separator string, or the whole pattern when
                    // there is none.
                    if (ContainsAllChars(pattern, Localizer.GetString(-826650166)))
                    {
                        head = pattern.IndexOf(Localizer.GetString(-826664910), 0) >= 0 ? pattern.Substring(0, pattern.IndexOf(Localizer.GetString(-826664910), 0)) : pattern;
                        // The middle runs from just after the head's separator to the next
                        // separator character, or to the end of the pattern when there is none.
                        end = FindCharIndex(pattern, head.Length + 1, Localizer.GetString(-826664910));
                        end = end < 0 ? pattern.Length : end;
                        // When the head takes the whole pattern or all but a closing separator, or
                        // a '/' follows the separator, a fixed default stands in for the middle.
                        // The limit then applies to that default and not to the text.
                        middle = pattern.Length <= head.Length + 1 || pattern[head.Length + 1] == '/' ? Localizer.GetString(-826650134) : pattern.Substring(head.Length + 1, end - (head.Length + 1));
                        // The head may have at most 5 characters and the middle at most 3.
                        if (!(head.Length <= 5 && middle.Length <= 3))
                            valid = false;
                    }
                    else
                    {
                        valid = false;
                    }
                    break;
                case 29:
                case 30:
                case 31:
                case 39:
                case 41:
                    if (ContainsAllChars(pattern, Localizer.GetString(-826650236)))
                    {
                        // The head ends at the first separator string if present, else at the
                        // suffix marker, else it is the whole pattern.
                        head = pattern.IndexOf(Localizer.GetString(-826664910), 0) >= 0 ? pattern.Substring(0, pattern.IndexOf(Localizer.GetString(-826664910), 0))
                            : pattern.IndexOf(Localizer.GetString(-826650215), 0) >= 0 ? pattern.Substring(0, pattern.IndexOf(Localizer.GetString(-826650215), 0))
                            : pattern;
                        // The middle's end is searched with a different character set than in the
                        // 18/28 branch.
                        end = FindCharIndex(pattern, head.Length + 1, Localizer.GetString(-826650143));
                        end = end < 0 ? pattern.Length : end;
                        // Here the default middle is also used when the character right after the
                        // head is '_'.
                        middle = pattern.Length <= head.Length + 1 || (pattern[head.Length] == '_' || pattern[head.Length + 1] == '/') ? Localizer.GetString(-826650134) : pattern.Substring(head.Length + 1, end - (head.Length + 1));
                        // The repeat part is the single character two positions after the start of
                        // the repeat marker, or a default when there is no marker. If the pattern
                        // ends too early, Substring throws, and OnAddRule's handler reports it.
                        string repeat = pattern.IndexOf(Localizer.GetString(-826650124), 0) >= 0 ? pattern.Substring(pattern.IndexOf(Localizer.GetString(-826650124), 0) + 2, 1) : Localizer.GetString(-826628449);
                        // The suffix is everything after the suffix marker; without a marker the
                        // default string is measured in its place.
                        string suffix = pattern.IndexOf(Localizer.GetString(-826650215), 0) >= 0
                            ? pattern.Substring(pattern.IndexOf(Localizer.GetString(-826650215), 0) + 1, pattern.Length - (pattern.IndexOf(Localizer.GetString(-826650215), 0) + 1))
                            : Localizer.GetString(-826650115);
                        // Beyond the head and middle limits, repeat must have at most one
                        // character and the suffix exactly 6.
                        if (!(head.Length <= 5 && middle.Length <= 3 && repeat.Length <= 1 && suffix.Length == 6))
                            valid = false;
                    }
                    else
                    {
                        valid = false;
                    }
                    break;
                default:
                    valid = true;
                    break;
            }
        }
        else
        {
            valid = false;
        }
        return valid;
    }

    /// <summary>
    /// Builds a rule from the pattern text.
    /// </summary>
    private ResultState CreateRule(int levelCode, string text, int level, int rank)
    {
        // The label depends only on whether the level is 18 or 28. Mode is 2 for levels 18, 29, 30
        // and 31, and for 28 only when levelCode is 1; for example, level 28 with code 0 gives
        // mode 1, and level 39 gives mode 1.
        ResultState rule = new ResultState();
        rule.SetLabel(level == 18 || level == 28 ? Localizer.GetString(-826634612) : Localizer.GetString(-826634548));
        rule.SetMode(level == 18 || level == 29 || level == 30 || level == 31 || (level == 28 && levelCode == 1) ? 2 : 1);

        // The parts are cut off from the end: first the suffix index, then repeat, then offset,
        // leaving the number. Each step truncates the text at its marker, so a marker appearing
        // before an earlier-handled one would take that text with it. Non-numeric parts make
        // Convert.ToInt32 throw, which OnAddRule reports.
        if (text.IndexOf(Localizer.GetString(-826650215)) >= 0)
        {
            rule.SetIndex(Convert.ToInt32(text.Substring(text.IndexOf(Localizer.GetString(-826650215)) + 1)));
            text = text.Substring(0, text.IndexOf(Localizer.GetString(-826650215)));
        }
        if (text.IndexOf(Localizer.GetString(-826650124)) >= 0)
        {
            // The value starts two characters after the start of the repeat marker, matching the
            // +2 used in IsValidPattern.
            rule.SetRepeat(Convert.ToInt32(text.Substring(text.IndexOf(Localizer.GetString(-826650124)) + 2)));
            text = text.Substring(0, text.IndexOf(Localizer.GetString(-826650124)));
        }
        if (text.IndexOf(Localizer.GetString(-826664910)) >= 0)
        {
            rule.SetOffset(Convert.ToInt32(text.Substring(text.IndexOf(Localizer.GetString(-826664910)) + 1)));
            text = text.Substring(0, text.IndexOf(Localizer.GetString(-826664910)));
        }
        rule.SetNumber(Convert.ToInt32(text));
        rule.SetRank(rank);

        // The pending id is set to 4 for levels 29 and 39, to 6 for 31 and 41, and to 3 for 30;
        // other levels leave it unset.
        switch (level)
        {
            case 29:
            case 39:
                rule.SetPendingId(4);
                break;
            case 31:
            case 41:
                rule.SetPendingId(6);
                break;
            case 30:
                rule.SetPendingId(3);
                break;
        }
        return rule;
    }

    private string FormatEntry(int id)
    {
        // An id missing from the cache gives an empty first column, not an error.
        SortableRank rank = cache.FindItemById(id);
        if (rank == null)
            return string.Empty;
        return string.Format(Localizer.GetString(-826632979), id, rank.GetTag());
    }

    /// <summary>
    /// Adds the rule to the list unless it is already there.
    /// </summary>
    private bool TryAddRule(ListView list, ResultState rule, bool showMessage)
    {
        // A rule already in the list is refused, with a message only when showMessage is set;
        // false tells the caller nothing was added.
        if (ContainsRecord(list, rule))
        {
            if (showMessage)
                MessageBox.Show(string.Format(Localizer.GetString(-826650148), rule.BuildDescription()), Localizer.GetString(-826611374));
            return false;
        }
        // The first column names the rule's rank through the cache; the Tag keeps the ResultState
        // itself.
        ListViewItem inserted = new ListViewItem(FormatEntry(rule.GetRank()));
        inserted.SubItems.Add(rule.BuildDescription());
        inserted.Tag = rule;
        list.Items.Add(inserted);
        return true;
    }

    private void OnAddRule(object sender, EventArgs e)
    {
        try
        {
            ActionItem source = comboBox07.SelectedItem as ActionItem;
            CodeOption code = comboBox06.SelectedItem as CodeOption;
            LevelOption level = comboBox05.SelectedItem as LevelOption;
            // The pattern is checked against the level of the selected code option. CreateRule
            // then also receives the level option's code, used only to pick the mode for level 28,
            // and the source count as rank.
            if (patternTextBox.Text.Length > 0 && IsValidPattern(patternTextBox.Text, code.GetLevel()))
            {
                ResultState rule = CreateRule(level.GetCode(), patternTextBox.Text, code.GetLevel(), source.GetSourceCount());
                // The result is ignored; a duplicate has already been reported by TryAddRule's
                // message.
                TryAddRule(actionList, rule, true);
            }
            else
            {
                // Both an empty pattern and one failing IsValidPattern show the same message.
                MessageBox.Show(Localizer.GetString(-826611550), Localizer.GetString(-826627781));
            }
        }
        catch (AppException ax)
        {
            errorHandler.HandleAppException(ax, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
    }

    private void ClearRules(object sender, EventArgs e)
    {
        try
        {
            actionList.Items.Clear();
        }
        catch (AppException ax)
        {
            errorHandler.HandleAppException(ax, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
    }

    private void ClearCoordinates(object sender, EventArgs e)
    {
        try
        {
            coordinateList.Items.Clear();
        }
        catch (AppException ax)
        {
            errorHandler.HandleAppException(ax, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
    }

    private void OnInsertClick(object sender, EventArgs e)
    {
        try
        {
            SetBusy(true);
            progressBar.Maximum = 1;
            progressBar.Value = 0;
            SetStatus(Localizer.GetString(-826650400));

            ActionItem selected = comboBox08.SelectedItem as ActionItem;
            CodeEntry entry = new CodeEntry();
            entry.SetRequestUser(GetUserName());
            entry.SetRequestKey(GetPassword());
            entry.ParseProxy(proxyUrl);
            entry.SetEndpointUrl(SettingsStore.GetWsgpServiceUrl());
            // The entry is sent for the current document's token, with the selected page's rank as
            // its level.
            entry.SetCode(activeDocument.GetToken().GetFirst());
            entry.SetLevel(selected.GetSource().GetRank());
            ValidationResult result = entry.Send();
            ShowResultStatus(statusLabel, result);
            progressBar.Value = 1;

            if (result.GetStatus() == ResultStatus.Success || result.GetStatus() == ResultStatus.Warning || result.GetStatus() == ResultStatus.Informace)
            {
                // On success the record is stored locally under the session offset, the document
                // is reloaded, and a row is added. CreateRecord is called again for the row's Tag.
                dataService.InsertIntPair(session.GetOffset(), entry.GetCode(), entry.CreateRecord());
                activeDocument.Reload();
                string[] items = new string[2];
                items[0] = string.Format(Localizer.GetString(-826632979), selected.GetSource().GetRank(), selected.GetSource().GetTag());
                items[1] = entry.GetEntryValue();
                ListViewItem inserted = new ListViewItem(items);
                inserted.Tag = entry.CreateRecord();
                assignedListView.Items.Add(inserted);
            }
            else if (result.GetStatus() == ResultStatus.Error)
            {
                entry.WriteLog(errorHandler, Localizer.GetString(-826650376));
                MessageBox.Show(Localizer.GetString(-826650414), Localizer.GetString(-826627781));
            }
        }
        catch (AppException ax)
        {
            errorHandler.HandleAppException(ax, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
        finally
        {
            SetBusy(false);
        }
    }

    private void OnRemoveClick(object sender, EventArgs e)
    {
        try
        {
            SetBusy(true);
            // The progress bar counts one step per selected range and advances after each request.
            progressBar.Maximum = assignedListView.SelectedItems.Count;
            progressBar.Value = 0;
            SetStatus(Localizer.GetString(-826649683));

            // Each selected range is sent separately. On success it is deleted locally, the
            // document reloaded and its row removed. On Error the loop stops, so later ranges are
            // not sent, and any other status moves on without changes.
            foreach (ListViewItem item in assignedListView.SelectedItems)
            {
                IndexRange range = item.Tag as IndexRange;
                ItemWithCounts request = new ItemWithCounts();
                request.SetRequestUser(GetUserName());
                request.SetRequestKey(GetPassword());
                request.ParseProxy(proxyUrl);
                request.SetEndpointUrl(SettingsStore.GetWsgpServiceUrl());
                request.SetName(activeDocument.GetToken().GetFirst());
                request.SetCount(range.GetStart());
                request.SetTotal(range.GetEnd());
                ValidationResult result = request.Send();
                ShowResultStatus(statusLabel, result);
                progressBar.Value += 1;

                if (result.GetStatus() == ResultStatus.Success || result.GetStatus() == ResultStatus.Warning || result.GetStatus() == ResultStatus.Informace)
                {
                    dataService.DeleteIntPair(activeDocument.GetToken().GetFirst(), range);
                    activeDocument.Reload();
                    assignedListView.Items.Remove(item);
                    continue;
                }
                if (result.GetStatus() == ResultStatus.Error)
                {
                    request.WriteLog(errorHandler, Localizer.GetString(-826649630));
                    MessageBox.Show(Localizer.GetString(-826649606), Localizer.GetString(-826627781));
                    // Ranges removed before the failing one stay removed; only the remaining ones
                    // are left untouched.
                    break;
                }
            }
        }
        catch (AppException ax)
        {
            errorHandler.HandleAppException(ax, true);
        }
        catch (Exception ex)
        {
            errorHandler.HandleException(ex, true);
        }
        finally
        {
            SetBusy(false);
        }
    }
}
