/*
 * Runs the document wizard on the main form and the server calls behind its steps.
 * InitializeDocumentWizard fills the step list and the option boxes, and GetSelectedDocumentStep
 * maps the selected row back to a step. The five send methods follow one pattern. SetBusy(true)
 * disables the form, and a request object gets the user, password, proxy and service URL. Send
 * returns a ValidationResult that ShowResultStatus reports, and a finally block calls
 * SetBusy(false). RunSubmission and SendEntries store the loaded document as activeDocument, which
 * UploadAttachments, SaveReport and FinalizeRecord then read. The Export methods only rewrite
 * outputRichTextBox from the current controls.
 */
using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

    public sealed partial class MainForm : Form
    {
        /// <summary>
        /// The label is set first, then pending window messages are pumped so the new text is
        /// painted even though the caller keeps the UI thread busy with the steps that follow.
        /// Refresh then forces an immediate repaint of the form.
        /// </summary>
        private void SetStatus(string text)
        {
            this.progressLabel.Text = text;
            Application.DoEvents();
            this.Refresh();
        }

        /// <summary>
        /// Disabling the whole form blocks all input for the length of a call. The label is cleared
        /// in both directions, so a stale status never shows up when the bar is next shown. The bar
        /// and label are visible only while busy.
        /// </summary>
        private void SetBusy(bool busy)
        {
            this.progressLabel.Text = string.Empty;

            this.progressBar.Visible = busy;
            this.progressLabel.Visible = busy;

            this.Enabled = !busy;
        }

        private void InitializeDocumentWizard()
        {
            // The tab control is taken out of the host here and SwitchDocumentTab decides what is shown;
            // the initial page index 0 is pushed so the back stack never starts empty.
            this.contentHost.Controls.Remove(this.mainTabs);

            // Switches from -1, which is no page index, to page 0, the first page that every
            // step's page array keeps.
            this.SwitchDocumentTab(-1, 0);
            this.documentHistory.Push(0);
            // Runs after the history push; at this point activeDocument decides which steps get
            // the available colour.
            this.PopulateRecordList();

            // Each Load*Options method clears its combo box before adding, so calling
            // InitializeDocumentWizard again does not duplicate entries; each one selects index 0 so a value
            // is always selected.
            this.LoadTypeOptions();
            this.LoadLevelOptions();
            this.LoadUnitOptions();
            this.LoadPeriodOptions();
        }

        /// <summary>
        /// Rebuilds the document wizard's step list, one step per transfer mode that RunAction,
        /// GetNextTab and ShowStep handle. The selected row is kept by its index, so
        /// GetSelectedDocumentStep still finds the same step after a rebuild.
        /// </summary>
        private void PopulateRecordList()
        {
            // Stays -1 only when no row is selected, and then no row is reselected after the
            // rebuild.
            int selected = -1;
            // If several rows are selected, the last selected index wins.
            foreach (int i in this.listView04.SelectedIndices)
                selected = i;

            // Evaluated once, before the list is cleared. It sets the colour of the
            // ServerAnnouncement, Results and Disconnect steps, and in this method that colour is
            // their only difference: they are added to the list either way.
            bool loaded = this.activeDocument != null && this.activeDocument.IsLoaded();
            this.documentSteps.Clear();
            // Each array has 14 entries, one for each page of mainTabs; -1 skips the page, any other
            // value is the page itself. Every step starts at page 0 and ends at the log on page 13.
            // Steps that work on the active document are available only while one is loaded.
            this.documentSteps.Add(new MainForm.ActionStep((int)WsgpTransferType.DataProvision, "Odeslání dat", false, new int[] { 0, -1, -1, 3, 4, 5, -1, -1, -1, -1, -1, -1, 12, 13 }, Colors.Available));
            this.documentSteps.Add(new MainForm.ActionStep((int)WsgpTransferType.Connect, "Odpojení a nový dokument", false, new int[] { 0, 1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 13 }, Colors.Available));
            this.documentSteps.Add(new MainForm.ActionStep((int)WsgpTransferType.ServerAnnouncement, "Oznámení serveru", false, new int[] { 0, -1, -1, -1, -1, 5, -1, -1, -1, -1, -1, -1, 12, 13 }, loaded ? Colors.Available : Colors.Unavailable));
            this.documentSteps.Add(new MainForm.ActionStep((int)WsgpTransferType.Bind, "Připojení k požadavku", false, new int[] { 0, -1, 2, -1, -1, -1, 6, 7, 8, -1, -1, -1, -1, 13 }, Colors.Available));
            this.documentSteps.Add(new MainForm.ActionStep((int)WsgpTransferType.Unbind, "Lokální odpojení požadavku", false, new int[] { 0, -1, 2, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 13 }, Colors.Available));
            this.documentSteps.Add(new MainForm.ActionStep((int)WsgpTransferType.Results, "Odeslání výsledků", false, new int[] { 0, -1, -1, -1, -1, -1, -1, -1, -1, 9, 10, 11, 12, 13 }, loaded ? Colors.Available : Colors.Unavailable));
            this.documentSteps.Add(new MainForm.ActionStep((int)WsgpTransferType.Disconnect, "Dokončení dokumentu", false, new int[] { 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 13 }, loaded ? Colors.Available : Colors.Unavailable));
            this.documentSteps.Add(new MainForm.ActionStep((int)WsgpTransferType.ListRequest, "Seznam požadavků", false, new int[] { 0, -1, 2, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 13 }, Colors.Available));

            // Rows are added in the same order as documentSteps, which is what lets a row index
            // double as a step index.
            this.listView04.Items.Clear();
            for (int index = 0; index < this.documentSteps.Count; index++)
            {
                ListViewItem item = new ListViewItem(this.documentSteps[index].GetTitle());
                item.ForeColor = this.documentSteps[index].GetColor();
                this.listView04.Items.Add(item);
            }
            // Keeps the restored selection highlighted when the list loses focus.
            this.listView04.HideSelection = false;
            // The index comes from the old rows. Every rebuild adds the same eight steps, so after
            // any earlier rebuild an old index is still in range.
            if (selected >= 0)
                this.listView04.Items[selected].Selected = true;
        }

        private bool HasRequiredInputs()
        {
            // Both the primary input and the password must be non-empty; text made only of spaces
            // still passes.
            if (this.primaryInputBox.Text.Length <= 0)
                return false;

            if (this.passwordBox.Text.Length <= 0)
                return false;

            return true;
        }

        /// <summary>
        /// The check always covers the same two fields; its message goes to the given box.
        /// </summary>
        private bool ValidateLogin(TextBox textBox)
        {
            bool valid = this.HasRequiredInputs();

            // Hiding the box first removes a message left by an earlier failed check; the box is
            // shown again only when the check fails.
            textBox.Visible = false;
            if (!valid)
            {
                textBox.Visible = true;
                textBox.Text = Localizer.GetString(-826652279);
            }

            return valid;
        }

        private void LoadTypeOptions()
        {
            // Seven options, each built from a localized caption and a fixed number. Clearing
            // first and then selecting index 0 makes a refill leave the first option selected.
            this.comboBox06.Items.Clear();
            this.comboBox06.Items.Add(new CodeOption(Localizer.GetString(-826609962), 18));
            this.comboBox06.Items.Add(new CodeOption(Localizer.GetString(-826610125), 28));
            this.comboBox06.Items.Add(new CodeOption(Localizer.GetString(-826610161), 29));
            this.comboBox06.Items.Add(new CodeOption(Localizer.GetString(-826610068), 39));
            this.comboBox06.Items.Add(new CodeOption(Localizer.GetString(-826610104), 30));
            this.comboBox06.Items.Add(new CodeOption(Localizer.GetString(-826611288), 31));
            this.comboBox06.Items.Add(new CodeOption(Localizer.GetString(-826611217), 41));
            this.comboBox06.SelectedIndex = 0;
        }

        private void LoadLevelOptions()
        {
            this.comboBox10.Items.Clear();
            // Two options built with 2 and then 1, so the default at index 0 is the one built with
            // 2.
            this.comboBox10.Items.Add(new LevelOption(Localizer.GetString(-826653333), 2));
            this.comboBox10.Items.Add(new LevelOption(Localizer.GetString(-826653317), 1));
            this.comboBox10.SelectedIndex = 0;
        }

        private void LoadUnitOptions()
        {
            this.comboBox09.Items.Clear();
            // Same layout as LoadLevelOptions, but with KindOption items.
            this.comboBox09.Items.Add(new KindOption(Localizer.GetString(-826653366), 2));
            this.comboBox09.Items.Add(new KindOption(Localizer.GetString(-826653513), 1));
            this.comboBox09.SelectedIndex = 0;
        }

        private void LoadPeriodOptions()
        {
            this.comboBox05.Items.Clear();
            // Uses LevelOption like LoadLevelOptions but in the order 1 then 2, so here the
            // default at index 0 is the one built with 1.
            this.comboBox05.Items.Add(new LevelOption(Localizer.GetString(-826620713), 1));
            this.comboBox05.Items.Add(new LevelOption(Localizer.GetString(-826626403), 2));
            this.comboBox05.SelectedIndex = 0;
        }

        private MainForm.ActionStep GetSelectedDocumentStep()
        {
            // Throws FailedStatusSource when no row or more than one row is selected, so callers
            // reach documentSteps only with exactly one selection.
            if (this.listView04.SelectedItems.Count != 1)
                throw new FailedStatusSource(ErrorCode.InvalidSelection, string.Format(Messages.ResourceString19()));

            // The selected index is used directly as an index into documentSteps, so that list
            // must stay in the same order and length as the rows of listView04.
            return this.documentSteps[this.listView04.SelectedIndices[0]];
        }

        private void ShowResultStatus(Label label, ValidationResult result)
        {
            // Only an Informace result that carries a message is shown. Every other status, and an
            // Informace result without a message, hides the label, so text from an earlier call
            // does not linger.
            if ((result.GetStatus() == ResultStatus.Informace) && (result.HasMessage()))
            {
                label.Text = result.GetMessage();
                label.Visible = true;
            }
            else
            {
                label.Visible = false;
            }
        }

        private void RunSubmission(string itemLabel)
        {
            ItemWithFlag request = default(ItemWithFlag);

            bool succeeded = false;

            try
            {
                this.SetBusy(true);

                // Two ticks: 1 once the response is accepted and 2 just before the cursor is
                // saved. A rejected response leaves the bar at 0.
                this.progressBar.Maximum = 2;
                this.progressBar.Value = 0;
                this.SetStatus(Localizer.GetString(-826653553));

                request = new ItemWithFlag();
                request.SetRequestUser(this.GetUserName());
                request.SetRequestKey(this.GetPassword());
                request.ParseProxy(this.proxyUrl);
                request.SetEndpointUrl(SettingsStore.GetWsgpServiceUrl());
                request.SetLabel(itemLabel);
                request.SetIsActive(true);

                ValidationResult result = request.Send();
                // The status and the request's details are written before the status is checked,
                // so the server's output is visible even when the response is rejected.
                this.ShowResultStatus(this.statusLabel, result);
                request.Display(this.detailRichTextBox);

                // Success, Informace and Warning are all accepted. Any other status shows the
                // message box and leaves activeDocument unchanged.
                if ((result.GetStatus() == ResultStatus.Success) || (result.GetStatus() == ResultStatus.Informace) || (result.GetStatus() == ResultStatus.Warning))
                {
                    PageCursor cursor = request.LoadFromXml();

                    cursor.SetStore(this.dataService);

                    this.progressBar.Value = 1;
                    this.SetStatus(Localizer.GetString(-826653492));
                    this.progressBar.Value = 2;
                    
                    // activeDocument is replaced only after Save returns. An exception from
                    // LoadFromXml or Save goes to the handlers below and leaves the previous
                    // document active.
                    cursor.Save(this.session.GetOffset());
                    this.activeDocument = cursor;

                    succeeded = true;
                }
                else
                {
                    MessageBox.Show(Localizer.GetString(-826653675), Localizer.GetString(-826627781));
                }

                // Runs on both the accepted and the rejected path, but not when an exception skips
                // it.
                this.RefreshTitle();
            }
            catch (AppException appException)
            {
                // AppException is caught ahead of the general Exception handler so it reaches its
                // own handler method; both calls pass true.
                this.errorHandler.HandleAppException(appException, true);
            }
            catch (Exception exception)
            {
                this.errorHandler.HandleException(exception, true);
            }
            finally
            {
                // The finally block writes four footer lines to the detail box on every path,
                // exceptions included. The third line picks one of two strings by succeeded, which
                // is true only when the accepted branch ran to its end.
                this.detailRichTextBox.AppendText(string.Format(Localizer.GetString(-826653602), Environment.NewLine));
                this.detailRichTextBox.AppendText(string.Format(Localizer.GetString(-826626982), Environment.NewLine));
                this.detailRichTextBox.AppendText(string.Format(Localizer.GetString(-826634973), (succeeded ? Localizer.GetString(-826652920) : Localizer.GetString(-826652695)), Environment.NewLine));
                this.detailRichTextBox.AppendText(string.Format(Localizer.GetString(-826632910), Environment.NewLine));

                // Re-enables the form and hides the bar even after an exception.
                this.SetBusy(false);
            }
        }

        private void SendEntries()
        {
            try
            {
                this.SetBusy(true);

                this.progressBar.Maximum = 1;
                this.progressBar.Value = 0;
                this.SetStatus(Localizer.GetString(-826652997));

                // Chains two requests: a ScanReport built from the form's lists, then an
                // ItemWithFlag labelled from that report's result.
                ScanReport report = new ScanReport();
                report.SetRequestUser(this.GetUserName());
                report.SetRequestKey(this.GetPassword());
                report.ParseProxy(this.proxyUrl);
                report.SetEndpointUrl(SettingsStore.GetWsgpServiceUrl());
                report.SetTitle(this.filterBox.Text);

                // Each attachments row's Tag must hold a SortableRank, and each action row's Tag a
                // ResultState. Any other Tag makes the as cast return null, and the following call
                // throws before anything is sent; the general handler then takes over.
                foreach (ListViewItem attachmentItem in this.attachmentsListView.Items)
                {
                    SortableRank rank = attachmentItem.Tag as SortableRank;

                    report.AddValue(rank.GetRank());
                }

                foreach (ListViewItem actionItem in this.actionList.Items)
                {
                    ResultState state = actionItem.Tag as ResultState;

                    report.AddLongValue(state.GetId());
                }

                ValidationResult reportResult = report.Send();
                // Shows the report's status. When the report is accepted, the ShowResultStatus
                // call below replaces it, so the label then reflects only the item request.
                this.ShowResultStatus(this.statusLabel, reportResult);

                if ((reportResult.GetStatus() == ResultStatus.Success) || (reportResult.GetStatus() == ResultStatus.Informace) || (reportResult.GetStatus() == ResultStatus.Warning))
                {
                    this.SetStatus(Localizer.GetString(-826653553));

                    ItemWithFlag request = new ItemWithFlag();
                    request.SetRequestUser(this.GetUserName());
                    request.SetRequestKey(this.GetPassword());
                    request.ParseProxy(this.proxyUrl);
                    request.SetEndpointUrl(SettingsStore.GetWsgpServiceUrl());
                    // The item request's label is the first part of the token from
                    // report.BuildResult(), so the second call depends entirely on the first
                    // call's result.
                    request.SetLabel(report.BuildResult().GetToken().GetFirst());
                    request.SetIsActive(true);

                    ValidationResult requestResult = request.Send();
                    this.ShowResultStatus(this.statusLabel, requestResult);

                    if ((requestResult.GetStatus() == ResultStatus.Success) || (requestResult.GetStatus() == ResultStatus.Informace) || (requestResult.GetStatus() == ResultStatus.Warning))
                    {
                        PageCursor cursor = request.LoadFromXml();

                        cursor.SetStore(this.dataService);

                        // Same order as in RunSubmission: the cursor is saved before it becomes
                        // activeDocument.
                        cursor.Save(this.session.GetOffset());
                        this.activeDocument = cursor;
                    }
                    else
                    {
                        // A rejected item request gets its own message box; the report is still
                        // written below.
                        MessageBox.Show(Localizer.GetString(-826652948), Localizer.GetString(-826627781));
                    }

                    this.RefreshTitle();
                }
                else
                {
                    MessageBox.Show(Localizer.GetString(-826653121), Localizer.GetString(-826627781));
                }

                // Written for accepted and rejected reports alike, but skipped when an exception
                // ends the try block.
                report.WriteReport(reportResult, this.detailRichTextBox);

                this.progressBar.Value = 1;
            }
            catch (AppException appException)
            {
                this.errorHandler.HandleAppException(appException, true);
            }
            catch (Exception exception)
            {
                this.errorHandler.HandleException(exception, true);
            }
            finally
            {
                this.SetBusy(false);
            }
        }

        private void UploadAttachments()
        {
            try
            {
                this.SetBusy(true);

                this.progressBar.Maximum = 1;
                this.progressBar.Value = 0;
                this.SetStatus(Localizer.GetString(-826653114));

                // Requires activeDocument, as set by RunSubmission or SendEntries; its token's
                // first part names the group. The IDs come from the ResultState tags of
                // actionList, in row order.
                IdGroup group = new IdGroup();
                group.SetRequestUser(this.GetUserName());
                group.SetRequestKey(this.GetPassword());
                group.ParseProxy(this.proxyUrl);
                group.SetEndpointUrl(SettingsStore.GetWsgpServiceUrl());
                group.SetName(this.activeDocument.GetToken().GetFirst());

                foreach (ListViewItem actionItem in this.actionList.Items)
                {
                    ResultState state = actionItem.Tag as ResultState;

                    group.AddId(state.GetId());
                }

                ValidationResult result = group.Send();
                this.ShowResultStatus(this.statusLabel, result);

                // The group's details are written before the status check, so they appear for
                // rejected results too.
                group.Display(this.detailRichTextBox);

                // The accepted test is negated here: the box appears for any status other than
                // Success, Informace and Warning.
                if ((result.GetStatus() != ResultStatus.Success) && (result.GetStatus() != ResultStatus.Informace) && (result.GetStatus() != ResultStatus.Warning))
                {
                    MessageBox.Show(Localizer.GetString(-826654273), Localizer.GetString(-826627781));
                }

                this.progressBar.Value = 1;
            }
            catch (AppException appException)
            {
                this.errorHandler.HandleAppException(appException, true);
            }
            catch (Exception exception)
            {
                this.errorHandler.HandleException(exception, true);
            }
            finally
            {
                this.SetBusy(false);
            }
        }

        private string BuildCoordinateText()
        {
            // A fresh NumberFormatInfo with a localized decimal separator makes parsing
            // independent of the thread's culture.
            System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.NumberFormatInfo();
            numberFormat.NumberDecimalSeparator = Localizer.GetString(-826632742);

            string text = string.Empty;

            for (int i = 0; i < this.coordinateList.Items.Count; i++)
            {
                double d1 = Convert.ToDouble(this.coordinateList.Items[i].SubItems[0].Text, numberFormat);
                double d2 = Convert.ToDouble(this.coordinateList.Items[i].SubItems[1].Text, numberFormat);

                // The joining string goes only between rows: an empty list yields an empty string,
                // and one row yields no separator.
                if (text.Length > 0)
                    text += Localizer.GetString(-826654464);

                // Both values are negated before formatting. A row holding 14.5 and 50.1 is
                // formatted with -14.5 and -50.1, and one holding -3 and 2 with 3 and -2.
                text += string.Format(Localizer.GetString(-826654456), (-1 * d1), (-1 * d2));
            }

            return text;
        }

        private void SaveReport()
        {
            try
            {
                this.SetBusy(true);

                this.progressBar.Maximum = 1;
                this.progressBar.Value = 0;
                this.SetStatus(Localizer.GetString(-826654438));

                // Requires activeDocument, whose token's first part is the title. The version
                // comes from infoTextBox, and the nine check boxes each feed one flag.
                ProjectInfo project = new ProjectInfo();
                project.SetRequestUser(this.GetUserName());
                project.SetRequestKey(this.GetPassword());
                project.ParseProxy(this.proxyUrl);
                project.SetEndpointUrl(SettingsStore.GetWsgpServiceUrl());
                project.SetTitle(this.activeDocument.GetToken().GetFirst());
                project.SetVersion(this.infoTextBox.Text);
                project.SetEnabled(this.checkBox10.Checked);
                project.SetVisible(this.approvedCheck.Checked);
                project.SetLocked(this.archivedCheck.Checked);
                project.SetArchived(this.checkBox07.Checked);
                project.SetHidden(this.checkBox06.Checked);
                project.SetReadOnly(this.checkBox05.Checked);
                project.SetShared(this.checkBox04.Checked);
                project.SetPinned(this.checkBox03.Checked);
                project.SetStarred(this.checkBox02.Checked);
                // The coordinate text is built while the request is filled in, so a cell that
                // fails to parse aborts the call before anything is sent.
                project.SetComment(this.BuildCoordinateText());

                ValidationResult result = project.Send();
                this.ShowResultStatus(this.statusLabel, result);

                if ((result.GetStatus() == ResultStatus.Success) || (result.GetStatus() == ResultStatus.Informace) || (result.GetStatus() == ResultStatus.Warning))
                {
                    // On acceptance, the text read back from the project response is used twice:
                    // it goes to the data service along with the session offset and the document
                    // token, and then becomes the document's title. If ExecuteNamedScripts throws,
                    // the title is not changed.
                    this.dataService.ExecuteNamedScripts(this.session.GetOffset(), this.activeDocument.GetToken().GetFirst(), project.ReadSelectedText());
                    this.activeDocument.SetTitle(project.ReadSelectedText());

                    this.RefreshTitle();
                }
                else
                {
                    MessageBox.Show(Localizer.GetString(-826654539), Localizer.GetString(-826627781));
                }

                // Written for accepted and rejected results alike.
                project.ShowDetails(result, this.detailRichTextBox);

                this.progressBar.Value = 1;
            }
            catch (AppException appException)
            {
                this.errorHandler.HandleAppException(appException, true);
            }
            catch (Exception exception)
            {
                this.errorHandler.HandleException(exception, true);
            }
            finally
            {
                this.SetBusy(false);
            }
        }

        private void ExportPreview()
        {
            // Builds a preview only from the form's controls, with no server call and no busy
            // state. The counts printed are the row counts at that moment.
            this.outputRichTextBox.Clear();
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826654480), Environment.NewLine));
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826654503), Environment.NewLine));

            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826654668), this.filterBox.Text, Environment.NewLine));
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826632910), Environment.NewLine));

            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826654619), this.attachmentsListView.Items.Count, Environment.NewLine));
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826612493), Environment.NewLine));

            foreach (ListViewItem attachmentItem in this.attachmentsListView.Items)
            {
                // Every attachments row needs at least two sub-items; SubItems[1] throws
                // ArgumentOutOfRangeException otherwise.
                this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826654642), attachmentItem.Text, attachmentItem.SubItems[1].Text, Environment.NewLine));
            }

            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826632910), Environment.NewLine));

            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826612526), this.actionList.Items.Count, Environment.NewLine));
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826612493), Environment.NewLine));

            foreach (ListViewItem actionItem in this.actionList.Items)
            {
                // Prints SubItems[1], passed through TextHelpers.PadWithChar with 18 and a space,
                // before the row's Text. The same line format is used by ExportAttachmentList.
                this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826612126), TextHelpers.PadWithChar(actionItem.SubItems[1].Text, 18, ' '), actionItem.Text, Environment.NewLine));
            }

            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826632910), Environment.NewLine));
        }

        private void ExportAttachmentList()
        {
            this.outputRichTextBox.Clear();
            // Writes only the action-list section, under its own heading and with the same row
            // format as ExportPreview.
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826653791), this.actionList.Items.Count, Environment.NewLine));
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826612493), Environment.NewLine));

            foreach (ListViewItem actionItem in this.actionList.Items)
            {
                this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826612126), TextHelpers.PadWithChar(actionItem.SubItems[1].Text, 18, ' '), actionItem.Text, Environment.NewLine));
            }

            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826632910), Environment.NewLine));
        }

        private void ExportSummary()
        {
            this.outputRichTextBox.Clear();
            // Summarises the values SaveReport sends: the info text, the nine check boxes, each
            // shown as one of two localized strings, and the coordinates.
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826653796), Environment.NewLine));
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826654503), Environment.NewLine));

            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826653704), this.infoTextBox.Text, Environment.NewLine));
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826632910), Environment.NewLine));

            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826653747), Environment.NewLine));
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826654503), Environment.NewLine));

            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826653911), (this.checkBox10.Checked ? Localizer.GetString(-826653929) : Localizer.GetString(-826653938)), Environment.NewLine));
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826653855), (this.approvedCheck.Checked ? Localizer.GetString(-826653929) : Localizer.GetString(-826653938)), Environment.NewLine));
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826653882), (this.archivedCheck.Checked ? Localizer.GetString(-826653929) : Localizer.GetString(-826653938)), Environment.NewLine));
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826654037), (this.checkBox07.Checked ? Localizer.GetString(-826653929) : Localizer.GetString(-826653938)), Environment.NewLine));
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826654064), (this.checkBox06.Checked ? Localizer.GetString(-826653929) : Localizer.GetString(-826653938)), Environment.NewLine));
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826653963), (this.checkBox05.Checked ? Localizer.GetString(-826653929) : Localizer.GetString(-826653938)), Environment.NewLine));
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826653990), (this.checkBox04.Checked ? Localizer.GetString(-826653929) : Localizer.GetString(-826653938)), Environment.NewLine));
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826654145), (this.checkBox03.Checked ? Localizer.GetString(-826653929) : Localizer.GetString(-826653938)), Environment.NewLine));
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826654142), (this.checkBox02.Checked ? Localizer.GetString(-826653929) : Localizer.GetString(-826653938)), Environment.NewLine));
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826632910), Environment.NewLine));

            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826647163), Environment.NewLine));
            this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826647070), Environment.NewLine));

            foreach (ListViewItem coordinateItem in this.coordinateList.Items)
            {
                // Coordinates are printed as the cell text, neither parsed nor negated, unlike in
                // BuildCoordinateText.
                this.outputRichTextBox.AppendText(string.Format(Localizer.GetString(-826647104), coordinateItem.SubItems[0].Text, coordinateItem.SubItems[1].Text, Environment.NewLine));
            }
        }

        private void FinalizeRecord()
        {
            try
            {
                this.SetBusy(true);

                this.progressBar.Maximum = 1;
                this.progressBar.Value = 0;
                this.SetStatus(Localizer.GetString(-826647081));

                // Sends the active document's title as a ReportNote and stores the value returned
                // by the note as the document's label.
                ReportNote note = new ReportNote();
                note.SetRequestUser(this.GetUserName());
                note.SetRequestKey(this.GetPassword());
                note.ParseProxy(this.proxyUrl);
                note.SetEndpointUrl(SettingsStore.GetWsgpServiceUrl());
                note.SetText(this.activeDocument.GetTitle());
                // The label is cleared before Send. If Send throws, it stays null and the button
                // text below is not updated.
                this.activeDocument.SetLabel(null);

                ValidationResult result = note.Send();
                this.ShowResultStatus(this.statusLabel, result);

                // Set after every completed Send, whatever the status.
                this.activeDocument.SetLabel(note.GetNoteValue());
                note.RenderNote(result, this.detailRichTextBox);

                // Only Error shows the box; unlike the other send methods, every other status
                // counts as accepted here.
                if (result.GetStatus() == ResultStatus.Error)
                    MessageBox.Show(Localizer.GetString(-826647274), Localizer.GetString(-826627781));

                this.progressBar.Value = 1;

                // The button text is chosen by whether the label is still null after the call.
                this.actionButton.Text = (this.activeDocument.GetLabel() == null ? Localizer.GetString(-826612938) : Localizer.GetString(-826647377));
            }
            catch (AppException appException)
            {
                this.errorHandler.HandleAppException(appException, true);
            }
            catch (Exception exception)
            {
                this.errorHandler.HandleException(exception, true);
            }
            finally
            {
                this.SetBusy(false);
            }
        }
    }
