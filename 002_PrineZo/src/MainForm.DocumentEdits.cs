/*
 * Event handlers for the main form that send edits of the active document to a web service and
 * mirror accepted results locally, plus helpers for printing, loading and checking records. Each
 * send handler follows the same steps: it marks the form busy, builds a request from the user
 * name, password, proxy, service URL and the active document's token, sends it and shows the
 * result. If the result is accepted, it writes to dataService, reloads activeDocument and updates
 * a list view. If the result is an error, it writes a log entry and shows a message box. Printing
 * splits a rich text box into the detailPrintLines or exportPrintLines fields, and the PrintPage
 * handlers then draw from those fields, keeping their place with a shared index. Exceptions go to
 * errorHandler, and the finally blocks always clear the busy state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Formulář pro dávku statistik.
/// </summary>
public sealed partial class MainForm : Form
{
  /// <summary>
  /// Odeslání dávky STAT.
  /// </summary>
  private void OnSubmitClick(Object sender, EventArgs e)
  {
    // Průběh.
    this.SetBusy(true);
    // The finally block clears the busy state on every exit, including the early returns when no
    // cache rank is found or the extra number is empty.
    try
    {
      // The progress bar has a single step because this handler sends exactly one request.
      this.progressBar.Maximum = 1;
      this.progressBar.Value = 0;

      // Kontrola.
      MainForm.CadastralArea area = this.comboBox11.SelectedItem as MainForm.CadastralArea;
      MainForm.LevelOption level = this.comboBox10.SelectedItem as MainForm.LevelOption;
      // The cache must know the area's rank, because its rank and tag form the first column of
      // every new row. If the rank is not in the cache, the handler returns without sending
      // anything or reporting anything.
      SortableRank rank = this.cache.FindItemById(area.GetItem().GetRank());
      if (rank == null)
        return;

      MainForm.KindOption mode = this.comboBox09.SelectedItem as MainForm.KindOption;
      // The selected kind's count picks the request type: 1 sends a TimingRecord, 2 sends a
      // PropertySearchRequest with an extra number. Any other count sends nothing, and the status
      // stays unchanged.
      if (mode.GetCount() == 1)
      {
        this.SetStatus(Localizer.GetString(-826649951));

        // Odeslání dat.
        TimingRecord request = new TimingRecord();
        request.SetRequestUser(this.GetUserName());
        request.SetRequestKey(this.GetPassword());
        request.ParseProxy(this.proxyUrl);
        // The endpoint is read from SettingsStore on each call, so a changed setting applies to
        // the next request without reopening the form.
        request.SetEndpointUrl(SettingsStore.GetWsgpServiceUrl());
        // The first part of the active document's token names the target on the server. The same
        // value later keys the local inserts and deletes.
        request.SetName(this.activeDocument.GetToken().GetFirst());
        // The area's rank, the area's index, the level code and the page size fill the four hour
        // and minute slots of the TimingRecord, in that order.
        request.SetStartHour(area.GetItem().GetRank());
        request.SetStartMinute(area.GetIndex());
        request.SetEndHour(level.GetCode());
        // Convert.ToInt32 throws FormatException for empty or non-numeric text, so an invalid page
        // size aborts the send through the general catch.
        request.SetEndMinute(Convert.ToInt32(this.pageSizeTextBox.Text));

        // Výsledek.
        ValidationResult result = request.Send();
        // The status label is updated before the branch, so it also reports results that are
        // neither accepted nor errors.
        this.ShowResultStatus(this.statusLabel, result);
        this.progressBar.Value = 1;
        // Success, Warning and Informace all count as accepted. Only an accepted result changes
        // local data.
        if (result.GetStatus() == ResultStatus.Success || result.GetStatus() == ResultStatus.Warning || result.GetStatus() == ResultStatus.Informace)
        {
          // Načtení aktuálních dat.
          List<Measure> measures = request.LoadSlots();
          // The new measures are stored under the session offset and the request's name before the
          // document reloads, so the reload sees them.
          this.dataService.InsertSegments(this.session.GetOffset(), request.GetName(), measures);
          this.activeDocument.Reload();

          // Zapiš nová data do seznamu.
          foreach (Measure measure in measures)
          {
            // The first column uses the same cached rank and tag for every measure. The measure
            // itself goes into Tag so the delete handler can read it back from the row.
            String[] columns = { String.Format(Localizer.GetString(-826632979), rank.GetRank(), rank.GetTag()), measure.GetPart().ToString(), measure.BuildLabel() };
            ListViewItem listItem = new ListViewItem(columns);
            listItem.Tag = measure;
            this.linksListView.Items.Add(listItem);
          }
        }
        else if (result.GetStatus() == ResultStatus.Error)
        {
          // Zápis do protokolu.
          request.WriteLog(this.errorHandler, Localizer.GetString(-826649924));
          // The log entry is written before the message box, so it is recorded even if the user
          // dismisses the message box.
          System.Windows.Forms.MessageBox.Show(Localizer.GetString(-826649959), Localizer.GetString(-826627781));
        }
      }
      else if (mode.GetCount() == 2)
      {
        // Only emptiness is checked here. Text that is not a number passes this check and then
        // throws at the conversion below.
        if (this.extraTextBox.Text.Length == 0)
        {
          System.Windows.Forms.MessageBox.Show(Localizer.GetString(-826649994), Localizer.GetString(-826627781));
          return;
        }

        this.SetStatus(Localizer.GetString(-826643061));

        // Odeslání dat.
        PropertySearchRequest request = new PropertySearchRequest();
        request.SetRequestUser(this.GetUserName());
        request.SetRequestKey(this.GetPassword());
        request.ParseProxy(this.proxyUrl);
        request.SetEndpointUrl(SettingsStore.GetWsgpServiceUrl());
        request.SetName(this.activeDocument.GetToken().GetFirst());
        request.SetRank(area.GetItem().GetRank());
        request.SetIndex(area.GetIndex());
        request.SetCode(level.GetCode());
        // This request carries the same rank, index, code and page size as the TimingRecord, plus
        // the extra number that only this mode shows.
        request.SetExtraNumber(Convert.ToInt32(this.extraTextBox.Text));
        request.SetPageSize(Convert.ToInt32(this.pageSizeTextBox.Text));

        // Výsledek.
        ValidationResult result = request.Send();
        this.ShowResultStatus(this.statusLabel, result);
        this.progressBar.Value = 1;
        if (result.GetStatus() == ResultStatus.Success || result.GetStatus() == ResultStatus.Warning || result.GetStatus() == ResultStatus.Informace)
        {
          // Načtení aktuálních dat.
          List<Measure> measures = request.LoadItems();
          this.dataService.InsertSegments(this.session.GetOffset(), request.GetName(), measures);
          this.activeDocument.Reload();

          // Zapiš nová data do seznamu.
          foreach (Measure measure in measures)
          {
            String[] columns = { String.Format(Localizer.GetString(-826632979), rank.GetRank(), rank.GetTag()), measure.GetPart().ToString(), measure.BuildLabel() };
            ListViewItem listItem = new ListViewItem(columns);
            listItem.Tag = measure;
            this.linksListView.Items.Add(listItem);
          }
        }
        else if (result.GetStatus() == ResultStatus.Error)
        {
          // Zápis do protokolu.
          request.WriteLog(this.errorHandler, Localizer.GetString(-826642946));
          System.Windows.Forms.MessageBox.Show(Localizer.GetString(-826642984), Localizer.GetString(-826627781));
        }
      }
    }
    // Chyba webové služby.
    catch (AppException exc) { this.errorHandler.HandleAppException(exc, true); }
    // Jakákoliv jiná chyba.
    catch (Exception exc) { this.errorHandler.HandleException(exc, true); }
    finally { this.SetBusy(false); }
  }

  /// <summary>
  /// Smazání položky dávky statistik.
  /// </summary>
  private void OnDeleteSelectedClick(Object sender, EventArgs e)
  {
    // Průběh.
    this.SetBusy(true);
    try
    {
      // The progress maximum equals the number of selected rows. It advances once per row that
      // gets past the send without an error.
      this.progressBar.Maximum = this.linksListView.SelectedItems.Count;
      this.progressBar.Value = 0;

      this.SetStatus(Localizer.GetString(-826643271));

      // Postupně maže položky.
      foreach (ListViewItem listItem in this.linksListView.SelectedItems)
      {
        // Kontrola.
        Measure measure = listItem.Tag as Measure;
        // A measure with zero surplus is removed through a LinkedEntry. Any other value is removed
        // through a ProfileSetting. Both paths then update the cache in the same way.
        if (measure.GetSurplus() == 0)
        {
          // Smazání dat.
          LinkedEntry request = new LinkedEntry();
          request.SetRequestUser(this.GetUserName());
          request.SetRequestKey(this.GetPassword());
          request.ParseProxy(this.proxyUrl);
          request.SetEndpointUrl(SettingsStore.GetWsgpServiceUrl());
          // The token's first part is passed as the key here, while the other requests pass it as
          // a name.
          request.SetKey(this.activeDocument.GetToken().GetFirst());
          request.SetEntry(measure);

          // Výsledek.
          ValidationResult result = request.Send();
          this.ShowResultStatus(this.statusLabel, result);
          if (result.GetStatus() == ResultStatus.Success || result.GetStatus() == ResultStatus.Warning || result.GetStatus() == ResultStatus.Informace)
          {
            // Zápis do cache.
            this.dataService.DeleteSegment(this.activeDocument.GetToken().GetFirst(), measure);
            this.activeDocument.Reload();

            this.linksListView.Items.Remove(listItem);
          }
          else if (result.GetStatus() == ResultStatus.Error)
          {
            // Zápis do protokolu.
            request.WriteLog(this.errorHandler, Localizer.GetString(-826643212));
            System.Windows.Forms.MessageBox.Show(Localizer.GetString(-826643249), Localizer.GetString(-826627781));
            // The first error stops the loop. Rows deleted before it stay deleted, and the
            // remaining selected rows are not sent.
            break;
          }
        }
        else
        {
          // Smazání dat.
          ProfileSetting request = new ProfileSetting();
          request.SetRequestUser(this.GetUserName());
          request.SetRequestKey(this.GetPassword());
          request.ParseProxy(this.proxyUrl);
          request.SetEndpointUrl(SettingsStore.GetWsgpServiceUrl());
          request.SetName(this.activeDocument.GetToken().GetFirst());
          request.SetStats(measure);

          // Výsledek.
          ValidationResult result = request.Send();
          this.ShowResultStatus(this.statusLabel, result);
          if (result.GetStatus() == ResultStatus.Success || result.GetStatus() == ResultStatus.Warning || result.GetStatus() == ResultStatus.Informace)
          {
            // Zápis do cache.
            this.dataService.DeleteSegment(this.activeDocument.GetToken().GetFirst(), measure);
            this.activeDocument.Reload();

            this.linksListView.Items.Remove(listItem);
          }
          else if (result.GetStatus() == ResultStatus.Error)
          {
            // Zápis do protokolu.
            request.WriteLog(this.errorHandler, Localizer.GetString(-826642500));
            System.Windows.Forms.MessageBox.Show(Localizer.GetString(-826643249), Localizer.GetString(-826627781));
            break;
          }
        }
        // The progress bar advances here only when the loop continues, so an error leaves it short
        // of its maximum.
        this.progressBar.Value++;
      }
    }
    // Chyba webové služby.
    catch (AppException exc) { this.errorHandler.HandleAppException(exc, true); }
    // Jakákoliv jiná chyba.
    catch (Exception exc) { this.errorHandler.HandleException(exc, true); }
    finally { this.SetBusy(false); }
  }

  /// <summary>
  /// Změna režimu.
  /// </summary>
  private void OnSearchModeChanged(Object sender, EventArgs e)
  {
    try
    {
      // Translace vnitřních hodnot.
      MainForm.KindOption mode = this.comboBox09.SelectedItem as MainForm.KindOption;

      // The extra field is shown only for kind count 2, the same mode in which the submit handler
      // requires and sends it.
      this.extraLabel.Visible = mode.GetCount() == 2;
      this.extraTextBox.Visible = mode.GetCount() == 2;
    }
    // Chyba webové služby.
    catch (AppException exc) { this.errorHandler.HandleAppException(exc, true); }
    // Jakákoliv jiná chyba.
    catch (Exception exc) { this.errorHandler.HandleException(exc, true); }
  }

  /// <summary>
  /// Odeslání dat PSČ.
  /// </summary>
  private void OnAddEntryClick(Object sender, EventArgs e)
  {
    // Průběh.
    this.SetBusy(true);
    try
    {
      this.progressBar.Maximum = 1;
      this.progressBar.Value = 0;

      this.SetStatus(Localizer.GetString(-826642535));

      // Kontrola.
      MainForm.ActionItem action = this.comboBox12.SelectedItem as MainForm.ActionItem;
      // The chosen action's source rank supplies both the request rank and the rank and tag shown
      // in the first column.
      SortableRank source = action.GetSource();

      // Odeslání dat.
      EntryListRequest request = new EntryListRequest();
      request.SetRequestUser(this.GetUserName());
      request.SetRequestKey(this.GetPassword());
      request.ParseProxy(this.proxyUrl);
      request.SetEndpointUrl(SettingsStore.GetWsgpServiceUrl());
      request.SetName(this.activeDocument.GetToken().GetFirst());
      request.SetRank(source.GetRank());
      // A lot number that is empty or not numeric throws before anything is sent.
      request.SetLotNumber(Convert.ToInt32(this.lotNumberTextBox.Text));

      // Výsledek.
      ValidationResult result = request.Send();
      this.ShowResultStatus(this.statusLabel, result);
      this.progressBar.Value = 1;
      if (result.GetStatus() == ResultStatus.Success || result.GetStatus() == ResultStatus.Warning || result.GetStatus() == ResultStatus.Informace)
      {
        // Načtení aktuálních dat.
        List<IntPair> pairs = request.LoadPairs();
        // The returned pairs are stored as points under the session offset, then the document
        // reloads.
        this.dataService.InsertPoints(this.session.GetOffset(), request.GetName(), pairs);
        this.activeDocument.Reload();

        // Zapiš nová data do seznamu.
        foreach (IntPair pair in pairs)
        {
          // Each row shows the source's rank and tag and the pair's second value. The pair is kept
          // in Tag for later removal.
          String[] columns = { String.Format(Localizer.GetString(-826632979), source.GetRank(), source.GetTag()), pair.GetSecond().ToString() };
          ListViewItem listItem = new ListViewItem(columns);
          listItem.Tag = pair;
          this.entriesListView.Items.Add(listItem);
        }
      }
      else if (result.GetStatus() == ResultStatus.Error)
      {
        // Zápis do protokolu.
        request.WriteLog(this.errorHandler, Localizer.GetString(-826642447));
        System.Windows.Forms.MessageBox.Show(Localizer.GetString(-826642485), Localizer.GetString(-826627781));
      }
    }
    // Chyba webové služby.
    catch (AppException exc) { this.errorHandler.HandleAppException(exc, true); }
    // Jakákoliv jiná chyba.
    catch (Exception exc) { this.errorHandler.HandleException(exc, true); }
    finally { this.SetBusy(false); }
  }

  /// <summary>
  /// Smazání referenční položky.
  /// </summary>
  private void OnRemoveEntriesClick(Object sender, EventArgs e)
  {
    // Průběh.
    this.SetBusy(true);
    try
    {
      // The maximum is the selected count. Unlike the measure delete, this handler advances
      // progress right after each send, whatever the result.
      this.progressBar.Maximum = this.entriesListView.SelectedItems.Count;
      this.progressBar.Value = 0;

      this.SetStatus(Localizer.GetString(-826642778));

      // Postupně maže položky.
      foreach (ListViewItem listItem in this.entriesListView.SelectedItems)
      {
        // Kontrola.
        IntPair pair = listItem.Tag as IntPair;

        // Smazání dat.
        TaggedCount request = new TaggedCount();
        request.SetRequestUser(this.GetUserName());
        request.SetRequestKey(this.GetPassword());
        request.ParseProxy(this.proxyUrl);
        request.SetEndpointUrl(SettingsStore.GetWsgpServiceUrl());
        request.SetLabel(this.activeDocument.GetToken().GetFirst());
        // Both values of the pair stored in the row's Tag identify the entry to remove on the
        // server.
        request.SetFirstValue(pair.GetFirst());
        request.SetSecondValue(pair.GetSecond());

        // Výsledek.
        ValidationResult result = request.Send();
        this.ShowResultStatus(this.statusLabel, result);
        // The progress bar advances before the result is checked, so a failed item still counts
        // toward the progress.
        this.progressBar.Value++;
        if (result.GetStatus() == ResultStatus.Success || result.GetStatus() == ResultStatus.Warning || result.GetStatus() == ResultStatus.Informace)
        {
          // Zápis do cache.
          this.dataService.DeletePoint(this.activeDocument.GetToken().GetFirst(), pair);
          this.activeDocument.Reload();

          this.entriesListView.Items.Remove(listItem);
        }
        else if (result.GetStatus() == ResultStatus.Error)
        {
          // Zápis do protokolu.
          request.WriteLog(this.errorHandler, Localizer.GetString(-826642789));
          System.Windows.Forms.MessageBox.Show(Localizer.GetString(-826642701), Localizer.GetString(-826627781));
          // The first error ends the loop, and any later selected rows are left untouched.
          break;
        }
      }
    }
    // Chyba webové služby.
    catch (AppException exc) { this.errorHandler.HandleAppException(exc, true); }
    // Jakákoliv jiná chyba.
    catch (Exception exc) { this.errorHandler.HandleException(exc, true); }
    finally { this.SetBusy(false); }
  }

  /// <summary>
  /// Tisk dávky stat.
  /// </summary>
  private void OnPrintRequestClick(Object sender, EventArgs e)
  {
    // ShowPrintDialog starts printing only if the user confirms the dialog.
    try { this.ShowPrintDialog(); }
    // Chyba webové služby.
    catch (AppException exc) { this.errorHandler.HandleAppException(exc, true); }
    // Jakákoliv jiná chyba.
    catch (Exception exc) { this.errorHandler.HandleException(exc, true); }
  }

  /// <summary>
  /// Tisk mapování PSČ.
  /// </summary>
  private void OnPrintResultsClick(Object sender, EventArgs e)
  {
    try { this.ShowResultsPrintDialog(); }
    // Chyba webové služby.
    catch (AppException exc) { this.errorHandler.HandleAppException(exc, true); }
    // Jakákoliv jiná chyba.
    catch (Exception exc) { this.errorHandler.HandleException(exc, true); }
  }

  // Tisk dávky stat.
  private void OnPrintRequestPage(Object sender, PrintPageEventArgs e)
  {
    // Tisk.
    int left, top; Brush brush; Rectangle bounds = e.MarginBounds; left = bounds.Left; top = bounds.Top; brush = new SolidBrush(this.detailRichTextBox.ForeColor);
    // Drawing starts at the top left of the margin area. The brush takes the text box's foreground
    // colour, and every exit path disposes of it.
    while (this.detailPrintIndex < this.detailPrintLines.Length)
    {
      // detailPrintIndex is advanced before drawing so the counter survives across PrintPage calls; each
      // call continues from the line after the last one drawn on the previous page.
      e.Graphics.DrawString(this.detailPrintLines[this.detailPrintIndex++], this.detailRichTextBox.Font, brush, left, top);
      // Example: with a top margin of 100 and a bottom margin of 1000, lines are drawn at 100,
      // 115, up to 985. After the 60th line, top reaches 1000, so a page holds 60 lines. If those
      // were the last lines, no extra page is requested.
      top += 15;
      // Lines are 15 units apart regardless of the font; once the next line would start at or
      // below the bottom margin, the page ends and, while lines remain, HasMorePages asks for
      // another PrintPage call.
      if (top >= e.MarginBounds.Bottom && this.detailPrintIndex < this.detailPrintLines.Length) { brush.Dispose(); e.HasMorePages = true; return; }
    }
    // Reset to 0 after the last line so the next print job of this document starts from the first
    // line again; without it a second print would find detailPrintIndex at the end and print an empty
    // page.
    brush.Dispose(); this.detailPrintIndex = 0; e.HasMorePages = false;
  }

  // Tisk dávky stat.
  private void SplitRequestLines(Object sender, PrintEventArgs e)
  {
    // Rozděl tisk do proměnné.
    var newLine = new Char[] { '\n' };
    // With PrintRange.Selection only the selected text is printed, otherwise the whole text. This
    // must run before the PrintPage handler reads detailPrintLines.
    if (this.printDialog01.PrinterSettings.PrintRange == PrintRange.Selection)
      this.detailPrintLines = this.detailRichTextBox.SelectedText.Split(newLine);
    else
      this.detailPrintLines = this.detailRichTextBox.Text.Split(newLine);
    // A trailing '\r' is removed from each line so CRLF text does not draw a stray character.
    // Writing to array elements inside a foreach over that array is allowed.
    Int32 position = 0;
    var carriageReturn = new Char[] { '\r' };
    foreach (String line in this.detailPrintLines)
      this.detailPrintLines[position++] = line.TrimEnd(carriageReturn);
  }

  // Tisk dávky stat.
  private void ShowPrintDialog()
  {
    // Print runs only after the user confirms with OK. Cancelling the dialog prints nothing.
    if (this.printDialog01.ShowDialog() == DialogResult.OK)
      this.printDocument01.Print();
  }

  // Tisk dávky stat.
  private void OnPrintResultsPage(Object sender, PrintPageEventArgs e)
  {
    // Tisk.
    int left, top; Brush brush; Rectangle bounds = e.MarginBounds; left = bounds.Left; top = bounds.Top; brush = new SolidBrush(this.outputRichTextBox.ForeColor);
    // This handler uses the same 15-unit line spacing and paging rule as the request printout,
    // applied to the output text box and exportPrintLines.
    while (this.exportPrintIndex < this.exportPrintLines.Length)
    {
      // exportPrintIndex keeps its value between PrintPage calls, so each page continues where the
      // previous one stopped.
      e.Graphics.DrawString(this.exportPrintLines[this.exportPrintIndex++], this.outputRichTextBox.Font, brush, left, top);
      top += 15;
      // A new page is requested only while lines remain. A page that ends exactly on the last line
      // finishes the job.
      if (top >= e.MarginBounds.Bottom && this.exportPrintIndex < this.exportPrintLines.Length) { brush.Dispose(); e.HasMorePages = true; return; }
    }
    brush.Dispose(); this.exportPrintIndex = 0; e.HasMorePages = false;
  }

  // Tisk mapování PSČ.
  private void SplitResultLines(Object sender, PrintEventArgs e)
  {
    // Rozděl tisk do proměnné.
    var newLine = new Char[] { '\n' };
    // The second print dialog's range decides whether only the selected text or all of the output
    // box is split.
    if (this.printDialog02.PrinterSettings.PrintRange == PrintRange.Selection)
      this.exportPrintLines = this.outputRichTextBox.SelectedText.Split(newLine);
    else
      this.exportPrintLines = this.outputRichTextBox.Text.Split(newLine);
    // The '\r' of CRLF line ends is trimmed from each line in place.
    Int32 position = 0;
    var carriageReturn = new Char[] { '\r' };
    foreach (String line in this.exportPrintLines)
      this.exportPrintLines[position++] = line.TrimEnd(carriageReturn);
  }

  // Tisk mapování PSČ.
  private void ShowResultsPrintDialog()
  {
    // This mirrors ShowPrintDialog but uses the second dialog and document, so the two printouts
    // keep separate settings.
    if (this.printDialog02.ShowDialog() == DialogResult.OK)
      this.printDocument02.Print();
  }

  /// <summary>
  /// Kontrola existence položky podle kódu.
  /// </summary>
  /// <param name="code">Kód položky.</param>
  /// <returns>True pokud je kód v seznamu.</returns>
  private Boolean ContainsParcel(int code)
  {
    // The first row whose SortableRank tag has this rank returns true. An empty list returns
    // false. A tag of another type gives null, and then the member call throws.
    foreach (ListViewItem listItem in this.attachmentsListView.Items)
    {
      SortableRank rank = listItem.Tag as SortableRank;
      if (rank.GetRank() == code)
        return true;
    }
    return false;
  }

  /// <summary>
  /// Porovnání prvků stat.
  /// </summary>
  /// <param name="list">Seznam.</param>
  /// <param name="record">Prvek.</param>
  private Boolean ContainsRecord(ListView list, ResultState record)
  {
    // Postupně kontroluji položky.
    foreach (ListViewItem listItem in list.Items)
    {
      ResultState other = listItem.Tag as ResultState;
      // Two records match only when all eight compared fields are equal. The id is not compared,
      // so records that differ only in id count as duplicates.
      if (other.GetLabel() != record.GetLabel() ||
          other.GetMode() != record.GetMode() ||
          other.GetNumber() != record.GetNumber() ||
          other.GetOffset() != record.GetOffset() ||
          other.GetRepeat() != record.GetRepeat() ||
          other.GetPendingId() != record.GetPendingId() ||
          other.GetRank() != record.GetRank() ||
          other.GetIndex() != record.GetIndex())
        continue;

      // Shoda.
      return true;
    }
    return false;
  }

  /// <summary>
  /// Načtení dat statistiky.
  /// </summary>
  /// <param name="fileName">Jméno souboru.</param>
  /// <returns>Výsledek.</returns>
  private List<ResultState> LoadRecords(String fileName)
  {
    List<ResultState> records = new List<ResultState>();
    // The file is read line by line until the end of the stream, and one record is kept per
    // well-formed line.
    using (StreamReader reader = new StreamReader(File.OpenRead(fileName)))
    {
      while (!reader.EndOfStream)
      {
        String line = reader.ReadLine();
        String[] parts = line.Split(';');
        ResultState record = new ResultState();
        // Lines without exactly six ';'-separated fields are skipped silently. For example,
        // "12;3;45;;;" has six fields and loads with offset 0, repeat 0 and pending id -1.
        if (parts.Length != 6)
          continue;
        // The first three fields are required. A non-numeric value throws FormatException out of
        // this method, and no partial list is returned.
        record.SetRank(Convert.ToInt32(parts[0]));
        record.SetMode(Convert.ToInt32(parts[1]));
        record.SetNumber(Convert.ToInt32(parts[2]));
        record.SetOffset(parts[3].Length == 0 ? 0 : Convert.ToInt32(parts[3]));
        record.SetRepeat(parts[4].Length == 0 ? 0 : Convert.ToInt32(parts[4]));
        // An empty sixth field becomes -1, and the label below depends on that value. A literal
        // "-1" in the file gives the same label as an empty field.
        record.SetPendingId(parts[5].Length == 0 ? -1 : Convert.ToInt32(parts[5]));
        record.SetLabel(record.GetPendingId() == -1 ? Localizer.GetString(-826634612) : Localizer.GetString(-826634548));
        records.Add(record);
      }
      reader.Close();
    }
    return records;
  }

  /// <summary>
  /// Dohledání identifikátorů záznamů.
  /// </summary>
  private Int32 ValidateRecords()
  {
    // FindParcelId fills each record's id, and 0 means not found. Found rows turn black and are
    // counted, missing rows turn red and log a warning. The method returns the found count.
    Int32 found = 0;

    // Prvky stat.
    this.progressBar.Maximum = this.actionList.Items.Count;
    this.progressBar.Value = 0;
    foreach (ListViewItem listItem in this.actionList.Items)
    {
      ResultState record = listItem.Tag as ResultState;
      // Rows whose Tag is not a ResultState are skipped before the progress step, so the bar may
      // stop short of its maximum.
      if (record == null) continue;
      record.SetId(this.FindParcelId(record));
      if (record.GetId() == 0)
      {
        this.errorHandler.LogWarning(String.Format(Localizer.GetString(-826610015), record.BuildDescription(), record.GetRank()));
        listItem.ForeColor = System.Drawing.Color.Red;
      }
      else
      {
        listItem.ForeColor = System.Drawing.Color.Black;
        found++;
      }
      this.progressBar.Value++;
    }
    return found;
  }

  /// <summary>
  /// Kontrola existence záznamů.
  /// </summary>
  private Int32 CheckExistingRecords()
  {
    // Rows whose record already appears among the active document's offsets are counted, marked
    // red and logged. Here red means "already exists", while in ValidateRecords red means "not
    // found".
    Int32 existing = 0;

    // Prvky stat.
    this.progressBar.Maximum = this.actionList.Items.Count;
    this.progressBar.Value = 0;
    foreach (ListViewItem listItem in this.actionList.Items)
    {
      MainForm.RecordCheck check = new MainForm.RecordCheck();
      check.Target = listItem.Tag as ResultState;
      if (check.Target == null) continue;
      // Any stops at the first offset that MatchesValue accepts for the record held in the check's
      // Target.
      Boolean exists = this.activeDocument.GetOffsets().Any(check.MatchesValue);
      if (exists)
      {
        this.errorHandler.LogWarning(String.Format(Localizer.GetString(-826642854), check.Target.BuildDescription(), check.Target.GetRank()));
        listItem.ForeColor = System.Drawing.Color.Red;
        existing++;
      }
      else
        listItem.ForeColor = System.Drawing.Color.Black;
      this.progressBar.Value++;
    }
    return existing;
  }

  /// <summary>
  /// Celkový stav ze zpráv serveru.
  /// </summary>
  /// <param name="messages">Zprávy serveru.</param>
  private ResultStatus GetOverallStatus(PrineZo.CuzkVyhledat.ZpravaServeruType[] messages)
  {
    // Není žádná informace.
    if (messages == null || messages.Length == 0)
      return ResultStatus.Success;

    // Projdu zprávami.
    ResultStatus status = ResultStatus.Success;
    // A VAROVANI message raises the status to Warning unless it is already Error, and a CHYBA
    // message sets Error, which later warnings cannot undo. For example, VAROVANI, CHYBA, VAROVANI
    // ends as Error. Messages at other levels leave the status unchanged, so this method never
    // returns Informace.
    foreach (PrineZo.CuzkVyhledat.ZpravaServeruType message in messages)
    {
      // Upozornění.
      if (message.uroven == PrineZo.CuzkVyhledat.ZpravaServeruTypeType.VAROVANI && status != ResultStatus.Error)
        status = ResultStatus.Warning;

      // Chyba.
      else if (message.uroven == PrineZo.CuzkVyhledat.ZpravaServeruTypeType.CHYBA)
        status = ResultStatus.Error;
    }
    return status;
  }
}
