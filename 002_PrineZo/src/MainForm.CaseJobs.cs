public sealed partial class MainForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Splits the text for the summary print job into summaryPrintLines, which PrintOutputPage then
    /// reads page by page, so it has to run before the first page is drawn. When the dialog's print
    /// range is Selection, only the highlighted part of outputBox is used; any other range,
    /// including All or Pages, takes the whole text.
    /// </summary>
    private void PrepareOutputPrintLines(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
        // Splitting on '\n' alone leaves a '\r' at the end of each line that ended in a "\r\n"
        // break, and the loop below strips it. A text that ends in a newline gives a final empty
        // element, which prints as one blank line.
        char[] lineSeparators = new char[] { '\n' };

        if (printDialog.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.Selection)
        {
            summaryPrintLines = outputBox.SelectedText.Split(lineSeparators);
        }
        else
        {
            summaryPrintLines = outputBox.Text.Split(lineSeparators);
        }

        // Writing back into the array during foreach is allowed for arrays. For example, "a\r\nb"
        // splits to ["a\r", "b"] and becomes ["a", "b"].
        int lineIndex = 0;
        char[] trimChars = new char[] { '\r' };
        foreach (System.String line in summaryPrintLines)
        {
            summaryPrintLines[lineIndex++] = line.TrimEnd(trimChars);
        }

    }

    /// <summary>
    /// Draws one page of summaryPrintLines in outputBox's font and colour, starting at the top-left
    /// margin corner, and tells the print system whether another page follows.
    /// </summary>
    private void PrintOutputPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
    {
        System.Drawing.Graphics graphics;
        graphics = e.Graphics;

        int left;
        int top;
        // A new brush is made for each page and disposed on both exit paths below.
        System.Drawing.Brush brush = new System.Drawing.SolidBrush(outputBox.ForeColor);
        left = e.MarginBounds.Left;
        top = e.MarginBounds.Top;

        // summaryPrintIndex persists across PrintPage calls, so each page resumes at the first line not
        // yet drawn; it is reset to 0 only after the last line so a later print job starts from
        // the top.
        while (summaryPrintIndex < summaryPrintLines.Length)
        {
            graphics.DrawString(summaryPrintLines[summaryPrintIndex++], outputBox.Font, brush, left, top);
            // Lines advance by a fixed 15 units whatever the font's height. With a margin top of
            // 100 and a bottom of 1000, the page breaks after 60 lines, since 100 + 60 * 15 =
            // 1000.
            top += 15;

            // The second test keeps an empty extra page from being requested when the last line
            // ends exactly at the bottom margin, because the index then equals the length and the
            // loop simply finishes.
            if (top >= e.MarginBounds.Bottom && summaryPrintIndex < summaryPrintLines.Length)
            {
                // Returning with HasMorePages set makes the print system call this handler again
                // for the next page, continuing from summaryPrintIndex.
                brush.Dispose();
                e.HasMorePages = true;
                return;
            }
        }
        // Reached only when every line is drawn, including when summaryPrintLines is empty, which still
        // prints one blank page.
        brush.Dispose();
        summaryPrintIndex = 0;
        e.HasMorePages = false;
    }

    /// <summary>
    /// Shows printDialog and prints only when the user confirms with OK, and the range chosen there
    /// is what PrepareOutputPrintLines reads. Cancelling does nothing.
    /// </summary>
    private void PrintOutput()
    {
        //print dle nastaveni z dialogu
        if (printDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            printDocument.Print();
        }
    }

    /// <summary>
    /// Rebuilds outputText as a listing of the stored cadastreReport. It prints block fields, then
    /// flags, primary ids, secondary ids and the remaining block fields, each section opened by a
    /// heading or count and closed by the same separator string.
    /// </summary>
    private void WriteReportPreview()
    {
        // Clearing comes before the load check, so with no report, or a report that is not loaded,
        // the box is left empty and nothing else happens, not even the busy state.
        outputText.Clear();

        if (cadastreReport == null || !cadastreReport.IsLoaded())
        {
            return;
        }

        try
        {
            // The busy state wraps the whole build and is cleared in finally, so the form is
            // re-enabled even if a lookup below throws. The progress bar is a plain 0-to-1
            // indicator that reaches 1 only when the listing finishes.
            SetBusyState(true);

            checkProgress.Maximum = 1;
            checkProgress.Value = 0;

            ShowStatus(Localizer.vx(-826610887));

            outputText.AppendText(string.Format(Localizer.vx(-826610824), System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826611021), System.Environment.NewLine));
            // Block fields are read through GetBlock() on each line. This first part prints name
            // and email, and the next prints code, phone, owner, order and region.
            outputText.AppendText(string.Format(Localizer.vx(-826611052), cadastreReport.GetBlock().GetName(), System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826610985), cadastreReport.GetBlock().GetEmail(), System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826632910), System.Environment.NewLine));

            outputText.AppendText(string.Format(Localizer.vx(-826611174), System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826611021), System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826611115), cadastreReport.GetBlock().GetCode(), System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826612328), cadastreReport.GetBlock().GetPhone(), System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826612261), cadastreReport.GetBlock().GetOwner(), System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826612450), cadastreReport.GetBlock().GetOrder(), System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826612575), cadastreReport.GetBlock().GetRegion(), System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826632910), System.Environment.NewLine));

            // Each flag in the report is an int code, turned into a display name through
            // entryCatalog.FindCode.
            outputText.AppendText(string.Format(Localizer.vx(-826612602), cadastreReport.GetFlags().Count, System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826612493), System.Environment.NewLine));

            System.Collections.Generic.List<int>.Enumerator flagEnumerator = cadastreReport.GetFlags().GetEnumerator();

            while (flagEnumerator.MoveNext())
            {
                Handle handle = entryCatalog.FindCode(flagEnumerator.Current);

                outputText.AppendText(string.Format(Localizer.vx(-826634973), handle.GetName(), System.Environment.NewLine));


            }
            outputText.AppendText(string.Format(Localizer.vx(-826632910), System.Environment.NewLine));

            // Each primary id is loaded through TryLoadParcel. A failed load still prints a line,
            // with an empty description and the other marker string chosen by loaded.
            outputText.AppendText(string.Format(Localizer.vx(-826612526), cadastreReport.GetPrimaryIds().Count, System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826612493), System.Environment.NewLine));


            System.Collections.Generic.List<long>.Enumerator idEnumerator = cadastreReport.GetPrimaryIds().GetEnumerator();

            long parcelId;
            string description;
            bool loaded;

            while (idEnumerator.MoveNext())
            {
                parcelId = idEnumerator.Current;

                // Reset for each id, so one id's description never carries over to a later id that
                // fails to load.
                loaded = false;
                description = string.Empty;

                ResultState state;
                if (TryLoadParcel(parcelId, out state))
                {
                    description = state.BuildDescription();
                    loaded = true;
                }

                outputText.AppendText(string.Format(Localizer.vx(-826612727), loaded ? Localizer.vx(-826612635) : Localizer.vx(-826612709), description, System.Environment.NewLine));
            }

            outputText.AppendText(string.Format(Localizer.vx(-826632910), System.Environment.NewLine));


            // Secondary ids are read from dataService one at a time. When the value read is null
            // or empty, the raw id number is printed instead, so every id appears in the listing.
            outputText.AppendText(string.Format(Localizer.vx(-826612622), cadastreReport.GetSecondaryIds().Count, System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826612658), System.Environment.NewLine));

            string value;
            foreach (long requestId in cadastreReport.GetSecondaryIds())
            {
                value = dataService.ReadSingleValue(requestId);
                outputText.AppendText(string.Format(Localizer.vx(-826634973), string.IsNullOrEmpty(value) ? requestId.ToString() : value, System.Environment.NewLine));
            }
            outputText.AppendText(string.Format(Localizer.vx(-826632910), System.Environment.NewLine));

            // The remaining sections each print block fields under a two-line heading: city, then
            // street, year and score, then zip.
            outputText.AppendText(string.Format(Localizer.vx(-826611798), System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826611823), System.Environment.NewLine));

            outputText.AppendText(string.Format(Localizer.vx(-826611720), cadastreReport.GetBlock().GetCity(), System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826632910), System.Environment.NewLine));

            outputText.AppendText(string.Format(Localizer.vx(-826611757), System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826611950), System.Environment.NewLine));

            outputText.AppendText(string.Format(Localizer.vx(-826611720), cadastreReport.GetBlock().GetStreet(), System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826611851), cadastreReport.GetBlock().GetYear(), System.Environment.NewLine));


            // The block's score is looked up in cache. When no rank matches, the number itself is
            // printed instead of the rank's tag.
            SortableRank rank = cache.FindItemById(cadastreReport.GetBlock().GetScore());

            outputText.AppendText(string.Format(Localizer.vx(-826612060), rank == null ? cadastreReport.GetBlock().GetScore().ToString() : rank.GetTag(), System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826632910), System.Environment.NewLine));

            outputText.AppendText(string.Format(Localizer.vx(-826612033), System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826611976), System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826611720), cadastreReport.GetBlock().GetZip(), System.Environment.NewLine));
            outputText.AppendText(string.Format(Localizer.vx(-826632910), System.Environment.NewLine));

            checkProgress.Value = 1;

        }
        catch (AppException appException)
        {
            // AppException is caught before the general handler so application errors reach
            // HandleAppException, and any other exception goes to HandleException.
            errorHandler.HandleAppException(appException, true);
        }
        catch (System.Exception exception)
        {
            errorHandler.HandleException(exception, true);
        }
        finally
        {
            SetBusyState(false);
        }

    }

    /// <summary>
    /// Appends a summary of the values now in the form's controls to outputBox, using the same
    /// localized formats as the matching sections of WriteReportPreview. It does not clear
    /// outputBox first and sets no busy state.
    /// </summary>
    private void WriteFormSummary()
    {
        outputBox.AppendText(string.Format(Localizer.vx(-826612008), System.Environment.NewLine));
        outputBox.AppendText(string.Format(Localizer.vx(-826612163), System.Environment.NewLine));

        outputBox.AppendText(string.Format(Localizer.vx(-826612261), courtBox.Text, System.Environment.NewLine));
        outputBox.AppendText(string.Format(Localizer.vx(-826612450), comboBox32.Text, System.Environment.NewLine));
        outputBox.AppendText(string.Format(Localizer.vx(-826612575), referenceBox.Text, System.Environment.NewLine));

        outputBox.AppendText(string.Format(Localizer.vx(-826632910), System.Environment.NewLine));

        // Only checked entries are counted and listed, which matches the entries SaveCase sends as
        // blocks.
        outputBox.AppendText(string.Format(Localizer.vx(-826612602), entryList.CheckedItems.Count, System.Environment.NewLine));
        outputBox.AppendText(string.Format(Localizer.vx(-826612493), System.Environment.NewLine));
        foreach (System.Windows.Forms.ListViewItem entryItem in entryList.CheckedItems)
        {
            outputBox.AppendText(string.Format(Localizer.vx(-826634973), entryItem.Text, System.Environment.NewLine));
        }
        outputBox.AppendText(string.Format(Localizer.vx(-826632910), System.Environment.NewLine));

        outputBox.AppendText(string.Format(Localizer.vx(-826612526), fileList.Items.Count, System.Environment.NewLine));
        outputBox.AppendText(string.Format(Localizer.vx(-826612493), System.Environment.NewLine));

        foreach (System.Windows.Forms.ListViewItem fileItem in fileList.Items)
        {
            // Each file row prints its second column, padded by TextHelpers.PadWithChar to width
            // 18 with spaces, then the item's own text, so every row needs at least two subitems.
            outputBox.AppendText(string.Format(Localizer.vx(-826612126), TextHelpers.PadWithChar(fileItem.SubItems[1].Text, 18, ' '), fileItem.Text, System.Environment.NewLine));
        }
        outputBox.AppendText(string.Format(Localizer.vx(-826632910), System.Environment.NewLine));

        outputBox.AppendText(string.Format(Localizer.vx(-826612622), itemList.Items.Count, System.Environment.NewLine));
        outputBox.AppendText(string.Format(Localizer.vx(-826612658), System.Environment.NewLine));
        foreach (System.Windows.Forms.ListViewItem listItem in itemList.Items)
        {
            outputBox.AppendText(string.Format(Localizer.vx(-826634973), listItem.Text, System.Environment.NewLine));
        }
        outputBox.AppendText(string.Format(Localizer.vx(-826632910), System.Environment.NewLine));

        outputBox.AppendText(string.Format(Localizer.vx(-826611798), System.Environment.NewLine));
        outputBox.AppendText(string.Format(Localizer.vx(-826611823), System.Environment.NewLine));

        outputBox.AppendText(string.Format(Localizer.vx(-826611720), sourceFileBox.Text, System.Environment.NewLine));

        outputBox.AppendText(string.Format(Localizer.vx(-826632910), System.Environment.NewLine));

        outputBox.AppendText(string.Format(Localizer.vx(-826611757), System.Environment.NewLine));
        outputBox.AppendText(string.Format(Localizer.vx(-826611950), System.Environment.NewLine));
        outputBox.AppendText(string.Format(Localizer.vx(-826611720), targetFileBox.Text, System.Environment.NewLine));
        outputBox.AppendText(string.Format(Localizer.vx(-826611851), purposeBox.Text, System.Environment.NewLine));
        // The action combo's selection is cast to ActionItem, and its source text fills the line
        // that WriteReportPreview fills from the score rank.
        ActionItem selectedAction = actionCombo.SelectedItem as ActionItem;
        outputBox.AppendText(string.Format(Localizer.vx(-826612060), selectedAction.GetSourceText(), System.Environment.NewLine));
        outputBox.AppendText(string.Format(Localizer.vx(-826632910), System.Environment.NewLine));

        outputBox.AppendText(string.Format(Localizer.vx(-826612033), System.Environment.NewLine));
        outputBox.AppendText(string.Format(Localizer.vx(-826611976), System.Environment.NewLine));
        outputBox.AppendText(string.Format(Localizer.vx(-826611720), configFileBox.Text, System.Environment.NewLine));
        outputBox.AppendText(string.Format(Localizer.vx(-826632910), System.Environment.NewLine));

    }

    /// <summary>
    /// Refreshes the report display by repopulating the row list. SaveCase and ResetReport call it
    /// after they change cadastreReport.
    /// </summary>
    private void RebuildReport()
    {
        PopulateRowList();
    }

    /// <summary>
    /// Builds a ManifestWriter from the form's fields and sends it to the configured WSGP URL. When
    /// the service answers Success, Warning or Informace, the sent data is stored locally and the
    /// report reloaded. The result summary is written to outputText whatever the status.
    /// </summary>
    private void SaveCase()
    {
        try
        {
            SetBusyState(true);

            checkProgress.Maximum = 1;
            checkProgress.Value = 0;

            ShowStatus(Localizer.vx(-826612107));

            // Credentials come from the same boxes that SearchProceedings uses, through
            // GetUserName and GetPassword, which return an empty string rather than null.
            ManifestWriter writer = new ManifestWriter();
            writer.SetRequestUser(GetUserName());
            writer.SetRequestKey(GetPassword());
            writer.SetEndpointUrl(SettingsStore.GetWsgpServiceUrl());
            // The writer gets the same proxyUrl value that ApplyProxy uses for the search
            // client.
            writer.ParseProxy(proxyUrl);

            writer.SetTitle(courtBox.Text);
            // comboBox32 must have a LanguageOption selected, and its id becomes the writer's
            // version.
            writer.SetVersion((comboBox32.SelectedItem as LanguageOption).GetId());
            writer.SetDescription(referenceBox.Text);

            writer.SetSummary(currentDetail);

            // Only checked entries are sent, and each item's Tag is expected to hold the Handle
            // passed to AddBlock.
            System.Collections.IEnumerator checkedEnumerator = entryList.CheckedItems.GetEnumerator();
            while (checkedEnumerator.MoveNext())
            {
                System.Windows.Forms.ListViewItem checkedItem = (System.Windows.Forms.ListViewItem)checkedEnumerator.Current;

                Handle handle = checkedItem.Tag as Handle;
                writer.AddBlock(handle);

            }

            // Unlike entryList, every file and every list item is sent, not just checked ones;
            // their Tags hold the ResultState and NumberedEntry objects.
            foreach (System.Windows.Forms.ListViewItem fileItem in fileList.Items)
            {
                ResultState state = fileItem.Tag as ResultState;

                writer.AddAttachment(state);
            }

            foreach (System.Windows.Forms.ListViewItem listItem in itemList.Items)
            {
                NumberedEntry entry = listItem.Tag as NumberedEntry;

                writer.AddReference(entry);

            }

            writer.SetPrimaryFile(sourceFileBox.Text);
            writer.SetSecondaryFile(targetFileBox.Text);
            writer.SetComment(purposeBox.Text);

            ActionItem selectedAction = actionCombo.SelectedItem as ActionItem;

            // The revision comes from the selected action's source count, while WriteFormSummary
            // shows the same action's source text.
            writer.SetRevision(selectedAction.GetSourceCount());
            writer.SetTertiaryFile(configFileBox.Text);

            writer.SetCertificatePath(certificatePathBox.Text);
            writer.SetCertificatePassword(certificatePasswordBox.Text);


            // Send makes the request with everything set above. Its result chooses the branch
            // below and is also shown in caseStatusLabel.
            ValidationResult result = writer.Send();

            ShowResultStatus(caseStatusLabel, result);

            if (result.GetStatus() == ResultStatus.Success || result.GetStatus() == ResultStatus.Warning || result.GetStatus() == ResultStatus.Informace)
            {
                Contact contact;
                // The comment text is stored as a number; a non-numeric purpose box stores 0, as
                // the service has already accepted the submission.
                int score;
                int.TryParse(writer.GetComment(), out score);
                // The local record is built from the writer's getters, so it holds the values that
                // were sent, plus two values read back from the writer after Send.
                contact = new Contact(writer.ReadFirstValue(), null, writer.GetVersion(), writer.GetTitle(),
                        writer.GetDescription(), writer.GetPrimaryFile(),
                        writer.GetSecondaryFile(), writer.GetTertiaryFile(), writer.ReadSecondValue(),
                        null, score,
                        writer.GetRevision());

                // The block is keyed by session.GetOffset() and carries the ids the writer
                // collected for attachments, references and blocks.
                BlockCursor block = new BlockCursor(dataService, session.GetOffset(), contact, writer.EnumerateAttachmentIds(), writer.EnumerateReferenceIds(), writer.EnumerateBlockIds());

                // Persisting must come before LoadBlock with the same offset, so that
                // cadastreReport reloads the block just written and RebuildReport then shows it.
                block.PersistBlock();

                cadastreReport.LoadBlock(session.GetOffset());

                RebuildReport();

            }
            else
            {
                // On any other status nothing is stored locally and a message box is shown. The
                // summary is still written below.
                System.Windows.Forms.MessageBox.Show(Localizer.vx(-826613336), Localizer.vx(-826627781));
            }

            writer.ShowSummary(result, outputText);

            checkProgress.Value = 1;
        }
        catch (AppException appException)
        {
            errorHandler.HandleAppException(appException, true);
        }
        catch (System.Exception exception)
        {
            errorHandler.HandleException(exception, true);
        }
        finally
        {
            SetBusyState(false);
        }
    }

    /// <summary>
    /// Releases the loaded report, refreshes the row list and leaves a single message in
    /// outputText. Release runs before RebuildReport, so the refresh sees the released state.
    /// </summary>
    private void ResetReport()
    {
        try
        {
            SetBusyState(true);

            checkProgress.Maximum = 1;
            checkProgress.Value = 0;

            ShowStatus(Localizer.vx(-826613263));

            cadastreReport.Release();

            checkProgress.Value = 1;

            RebuildReport();
            // outputText is cleared only after the release and refresh succeed. If either one
            // throws, the previous text stays.
            outputText.Clear();
            outputText.AppendText(string.Format(Localizer.vx(-826613446), System.Environment.NewLine));

        }
        catch (AppException appException)
        {
            errorHandler.HandleAppException(appException, true);
        }
        catch (System.Exception exception)
        {
            errorHandler.HandleException(exception, true);
        }
        finally
        {
            SetBusyState(false);
        }

    }

    /// <summary>
    /// Searches the cadastre service for the proceeding whose id is the stored block's code and
    /// shows the result. On a hit it writes the proceeding's id and summary text into the block's
    /// name and email fields, then persists the block.
    /// </summary>
    private void LookupProceeding()
    {
        try
        {
            SetBusyState(true);

            checkProgress.Maximum = 1;
            checkProgress.Value = 0;

            ShowStatus(Localizer.vx(-826613591));

            RecordSummary summary = SearchProceedings(cadastreReport.GetBlock().GetCode());

            // A null summary means the search returned a status other than Success or returned no
            // proceedings. resultBox then shows a message and the block is left unchanged.
            if (summary != null)
            {
                resultBox.Text = summary.FormatSummary();

                cadastreReport.GetBlock().SetName(summary.GetId().ToString());
                cadastreReport.GetBlock().SetEmail(summary.FormatSummary());

                // The block is persisted only on a hit, so a failed search never overwrites its
                // stored fields.
                cadastreReport.PersistBlockSimple();

            }
            else
            {
                resultBox.Text = Localizer.vx(-826613516);

            }

            checkProgress.Value = 1;

        }
        catch (AppException appException)
        {
            errorHandler.HandleAppException(appException, true);
        }
        catch (System.Exception exception)
        {
            errorHandler.HandleException(exception, true);
        }
        finally
        {
            SetBusyState(false);
        }
    }

    //metoda volank z wsgp
    private RecordSummary SearchProceedings(string proceedingId)
    {
        // Calls the search service's najdiRizeni with a single proceeding-id criterion and turns
        // the first proceeding in the response into a RecordSummary. It returns null when the
        // overall status is anything but Success or the list is empty, and rethrows communication
        // errors after aborting the client.
        ResultStatus status;
        PrineZo.CuzkVyhledat.NajdiRizeniRequestType request;

        using (PrineZo.CuzkVyhledat.vyhledatClient client = new PrineZo.CuzkVyhledat.vyhledatClient())
        {
            try
            {
                // Uses the same credentials as SaveCase. The endpoint is rebuilt on the configured
                // search URL with the existing identity and headers kept, and the binding goes
                // through ApplyProxy so the proxy setting applies here too.
                client.ClientCredentials.UserName.UserName = GetUserName();
                client.ClientCredentials.UserName.Password = GetPassword();
                client.Endpoint.Address = new System.ServiceModel.EndpointAddress(new System.Uri(SettingsStore.GetCadastreSearchUrl()),
                    client.Endpoint.Address.Identity, client.Endpoint.Address.Headers);
                client.Endpoint.Binding = ApplyProxy(client.Endpoint.Binding);

                request = new PrineZo.CuzkVyhledat.NajdiRizeniRequestType();

                PrineZo.CuzkVyhledat.NajdiRizeniResponseType response = null;

                // ItemsElementName and Items are parallel arrays, so the single choice rizeniId
                // marks the single string proceedingId as the value to search by.
                request.ItemsElementName = new PrineZo.CuzkVyhledat.ItemsChoiceType6[]
                {
                    PrineZo.CuzkVyhledat.ItemsChoiceType6.rizeniId
                };

                request.Items = new string[]
                {
                   proceedingId
                };

                response = client.najdiRizeni(request);

                status = GetOverallStatus(response.vysledek);

                // Warning and informational statuses also count as no result here, unlike in
                // SaveCase, which accepts them.
                if (status != ResultStatus.Success)
                {
                    return null;
                }


                PrineZo.CuzkVyhledat.RizeniType[] proceedings = response.RizeniList;
                PrineZo.CuzkVyhledat.RizeniType proceeding;

                // The loop returns on its first pass, so only proceedings[0] is used. An empty
                // list skips the loop and ends at the final return null.
                for (int index = 0; index < proceedings.Length; index++)
                {
                    proceeding = proceedings[index];
                    // The id, code, number and year are converted with System.Convert. A
                    // non-numeric value throws FormatException, which no catch here takes, though
                    // the finally block still runs.
                    return new RecordSummary(System.Convert.ToInt64(proceeding.idRizeni),
                        System.Convert.ToInt32(proceeding.praresKod),
                        proceeding.rizeniTyp,
                        System.Convert.ToInt32(proceeding.poradoveCislo),
                        System.Convert.ToInt32(proceeding.rok));


                }

            }
            catch (System.TimeoutException)
            {
                // Abort tears the channel down without a graceful close. After it the state is no
                // longer Opened, so the finally block skips Close, and the bare throw keeps the
                // original stack trace.
                client.Abort();
                throw;
            }
            catch (System.ServiceModel.FaultException)
            {
                client.Abort();
                throw;
            }
            catch (System.ServiceModel.CommunicationException)
            {
                client.Abort();
                throw;
            }
            finally
            {
                // Runs on every exit, including the returns inside try, so an open channel is
                // closed before the summary or null goes back to the caller.
                if (client.State == System.ServiceModel.CommunicationState.Opened)
                    client.Close();
            }
        }
        return null;
    }


    //tiskovy metody
    private void PrintPreviewPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
    {
        System.Drawing.Graphics graphics;
        graphics = e.Graphics;

        int left;
        int top;
        // Uses outputText's colour and font, matching the text that PrepareOutputPreviewLines took
        // from that box.
        System.Drawing.Brush brush = new System.Drawing.SolidBrush(outputText.ForeColor);

        left = e.MarginBounds.Left;
        top = e.MarginBounds.Top;

        // Same paging scheme as PrintOutputPage but over previewPrintLines and previewPrintIndex, which are
        // separate fields so the two documents can page independently.
        while (previewPrintIndex < previewPrintLines.Length)
        {
            graphics.DrawString(previewPrintLines[previewPrintIndex++], outputText.Font, brush, left, top);
            top += 15;

            if (top >= e.MarginBounds.Bottom && previewPrintIndex < previewPrintLines.Length)
            {
                brush.Dispose();
                e.HasMorePages = true;
                return;
            }
        }
        brush.Dispose();
        previewPrintIndex = 0;
        e.HasMorePages = false;
    }

    /// <summary>
    /// BeginPrint handler for the preview document; it fills previewPrintLines from outputText, not
    /// outputBox, and trims the '\r' left by splitting on '\n'.
    /// </summary>
    private void PrepareOutputPreviewLines(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
        char[] lineSeparators = new char[] { '\n' };

        if (previewPrintDialog.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.Selection)
        {
            previewPrintLines = outputText.SelectedText.Split(lineSeparators);
        }
        else
        {
            previewPrintLines = outputText.Text.Split(lineSeparators);
        }

        int lineIndex = 0;
        char[] trimChars = new char[] { '\r' };
        foreach (System.String line in previewPrintLines)
        {
            previewPrintLines[lineIndex++] = line.TrimEnd(trimChars);
        }
    }

    /// <summary>
    /// Shows previewPrintDialog and prints previewPrintDocument only on OK. The range chosen there
    /// is read by PrepareOutputPreviewLines.
    /// </summary>
    private void ShowPreviewPrintDialog()
    {
        //print dle nastaveni z dialogu
        if (previewPrintDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            previewPrintDocument.Print();
        }
    }

    /// <summary>
    /// Click handler that sends any failure from the dialog or from printing to errorHandler,
    /// instead of letting it escape the event.
    /// </summary>
    private void OnPreviewPrintClick(object sender, System.EventArgs e)
    {
        try
        {
            ShowPreviewPrintDialog();
        }
        catch (AppException appException)
        {
            errorHandler.HandleAppException(appException, true);
        }
        catch (System.Exception exception)
        {
            errorHandler.HandleException(exception, true);
        }


    }


    /// <summary>
    /// Returns the user-name box's text, or String.Empty when that is null or empty, so callers
    /// never get null. SaveCase and SearchProceedings pass it on as the service user.
    /// </summary>
    protected string GetUserName()
    {
        if (!System.String.IsNullOrEmpty(primaryInputBox.Text))
        {
            return primaryInputBox.Text;
        }

        return System.String.Empty;
    }

    /// <summary>
    /// Follows the same rule as GetUserName for the password box: it returns the text, or
    /// String.Empty, and never null.
    /// </summary>
    protected string GetPassword()
    {
        if (!System.String.IsNullOrEmpty(passwordBox.Text))
        {
            return passwordBox.Text;
        }

        return System.String.Empty;
    }




    /// <summary>
    /// Oprava bindingu pro WS GP, aby bylo volne pouzit proxy servery.
    /// </summary>
    /// <param name="binding"></param>
    /// <returns></returns>
    private System.ServiceModel.Channels.Binding ApplyProxy(System.ServiceModel.Channels.Binding binding)
    {
        // With no proxy set, the binding is returned as it is. Otherwise a new CustomBinding is
        // built from the binding's elements, with every HTTPS transport element pointed at the
        // proxy. A binding with no HTTPS transport element still comes back as a CustomBinding
        // with its elements unchanged.
        if ((proxyUrl == null) || (proxyUrl.Length == 0))
        {
            return binding;
        }

        int index;
        System.ServiceModel.Channels.BindingElementCollection elements;
        System.ServiceModel.Channels.HttpsTransportBindingElement transport;

        string proxyAddress;

        // The comparison lowercases proxyUrl, so a prefix in any case is found; when it is absent
        // the prefix is prepended to form the proxy URI.
        int prefixIndex = proxyUrl.ToLower().IndexOf(Localizer.vx(-826628645));
        // IndexOf finds the prefix at any position, not only at the start, so a URL that contains
        // it anywhere is used unchanged.
        if (prefixIndex < 0)
        {
            proxyAddress = string.Format(Localizer.vx(-826634973), Localizer.vx(-826628645), proxyUrl);
        }
        else
        {
            proxyAddress = proxyUrl;
        }


        elements = binding.CreateBindingElements();
        for (index = 0; index < elements.Count; index++)
        {
            if (elements[index] is System.ServiceModel.Channels.HttpsTransportBindingElement)
            {
                transport = elements[index] as System.ServiceModel.Channels.HttpsTransportBindingElement;
                transport.ProxyAddress = new System.Uri(proxyAddress);
                // With the default web proxy turned off, the transport uses only ProxyAddress
                // rather than the system-wide proxy setting.
                transport.UseDefaultWebProxy = false;
                elements[index] = transport;
            }
        }

        return new System.ServiceModel.Channels.CustomBinding(elements);
    }

    private void ShowLogPage()
    {

        // The browser is pointed at the log only when the file exists; otherwise it keeps whatever
        // it showed before.
        if (System.IO.File.Exists(errorHandler.GetLogFilePath()))
        {
            logBrowser.Url = new System.Uri(string.Format(Localizer.vx(-826613658), errorHandler.GetLogFilePath()));
            logBrowser.Navigate(Localizer.vx(-826613640));
            logBrowser.Refresh(); //refresh - musi se znovu natahnout ze souboru na disku
        }
    }

    /// <summary>
    /// Releases the data service before the base class raises Closed, and errors from either step
    /// are reported through errorHandler rather than thrown out of the close.
    /// </summary>
    protected override void OnClosed(System.EventArgs e)
    {
        try
        {
            // DisposeDataService handles its own exceptions, so a failed dispose does not stop
            // base.OnClosed from running.
            DisposeDataService();

            base.OnClosed(e);
        }
        catch (AppException appException)
        {
            errorHandler.HandleAppException(appException, true);
        }
        catch (System.Exception exception)
        {
            errorHandler.HandleException(exception, true);
        }
    }

    /// <summary>
    /// Disposes dataService if there is one and clears the field, and a null field is simply set to
    /// null again. If Dispose throws, the exception is reported and the field keeps its reference.
    /// </summary>
    private void DisposeDataService()
    {

        try
        {
            if (dataService != null)
            {
                dataService.Dispose();
            }
            // Reached only when Dispose returns, so a disposed service is never disposed twice.
            dataService = null;
        }
        catch (AppException appException)
        {
            errorHandler.HandleAppException(appException, true);
        }
        catch (System.Exception exception)
        {
            errorHandler.HandleException(exception, true);
        }

    }

}
