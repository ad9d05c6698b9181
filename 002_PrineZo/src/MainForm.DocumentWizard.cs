/*
 * Runs a multi-page wizard whose pages are tab pages of mainTabs, shown one at a time inside
 * contentHost, and prints the contents of a service request into detailRichTextBox. The
 * documentHistory stack holds the indices of visited pages, and its top is always the page on
 * screen. NextClick first runs RunAction for that page, then asks the selected ActionStep for the
 * next page, moves the controls over and pushes the index. BackClick pops the stack, and
 * CancelClick and ResetTabs clear it back to page 0. On several pages the mode from
 * GetSelectedDocumentStep().GetMode(), cast to WsgpTransferType, picks the validation, the action
 * and the button text, and two geometry helpers read point coordinates stored as text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Xml.XPath;


public sealed partial class MainForm : Form
{
    #region -- Call WS or WCF Metody --

    /// <summary>
    /// Sends one request, identified by requestId, through ItemWithFlag and prints the reply as
    /// five sections in turn: page numbers, offsets, ranges, links and tags. Each section gives a
    /// count header and one line per entry. Ids are resolved through cache.FindItemById, and a miss
    /// prints empty brackets. The busy state is always cleared in finally, even when the call or
    /// the printing throws.
    /// </summary>
    private void ShowReport( string requestId )
    {
        // Stays null unless the status check below passes, and it is only dereferenced inside that
        // branch.
        PageCursor transfer = null;
        // One counter shared by all five loops; each loop resets it to 0.
        int i = 0;
        
        try
        {
            SetBusy( true );

            // A single-step progress bar: 0 while the call runs, set to 1 only if the whole method
            // finishes without an exception.
            this.progressBar.Maximum = 1;
            this.progressBar.Value = 0;

            this.SetStatus( "Probíhá volání služby" );
            ItemWithFlag wSGPAdmClient = new ItemWithFlag();


            // The credentials, proxy and endpoint must all be set on the client before Send is
            // called, because Send uses them for the call.
            wSGPAdmClient.SetRequestUser( GetUserName() );
            wSGPAdmClient.SetRequestKey( GetPassword() );
            wSGPAdmClient.ParseProxy( this.proxyUrl );
            wSGPAdmClient.SetEndpointUrl( SettingsStore.GetWsgpServiceUrl() );
            wSGPAdmClient.SetLabel( requestId );
            wSGPAdmClient.SetIsActive( true );

            ValidationResult wSGPResult = wSGPAdmClient.Send();

            // The status label is updated for every outcome, including outcomes that fall through
            // both branches below.
            this.ShowResultStatus(this.statusLabel, wSGPResult);

            // Success, Warning and Informace all count as usable replies. Error shows the client's
            // own output, and any other status leaves the detail box untouched.
            if (wSGPResult.GetStatus() == ResultStatus.Success || wSGPResult.GetStatus() == ResultStatus.Warning || wSGPResult.GetStatus() == ResultStatus.Informace)
            {
                transfer = wSGPAdmClient.LoadFromXml();

                this.detailRichTextBox.Clear();
                this.detailRichTextBox.AppendText(string.Format("Typ DataRequest          :      cro.cz.wsgp.BUS.DataRequest{0}", Environment.NewLine));
                this.detailRichTextBox.AppendText(string.Format("======================================================================{0}", Environment.NewLine));

                this.detailRichTextBox.AppendText(string.Format("DataRequest ID           :      {0}{1}", transfer.GetToken().GetThird(), Environment.NewLine));
                this.detailRichTextBox.AppendText(string.Format("----------------------------------------------------------------------{0}", Environment.NewLine));
                this.detailRichTextBox.AppendText(string.Format("Počet List<Resource> :      {0}{1}", transfer.GetPageNumbers().Count, Environment.NewLine));
                this.detailRichTextBox.AppendText(string.Format("======================================================================{0}", Environment.NewLine));

                for (i = 0; i < transfer.GetPageNumbers().Count; i++)
                {
                    // For example, with page numbers [5, 9] where only 5 is in the cache, this
                    // prints "5     [tag]" and then "9     []".
                    var resource = cache.FindItemById(transfer.GetPageNumbers()[i]);
                    this.detailRichTextBox.AppendText(string.Format("{0}     [{1}]{2}", transfer.GetPageNumbers()[i], resource == null ? string.Empty : resource.GetTag(), System.Environment.NewLine));
                }

                this.detailRichTextBox.AppendText(string.Format("----------------------------------------------------------------------{0}", Environment.NewLine));
                this.detailRichTextBox.AppendText(string.Format("Počet List<Resource> :      {0}{1}", transfer.GetOffsets().Count, Environment.NewLine));
                this.detailRichTextBox.AppendText(string.Format("======================================================================{0}", Environment.NewLine));

                bool isGps;
                string coords;
                for (i = 0; i < transfer.GetOffsets().Count; i++)
                {
                    // The raw offset text is the default. It is replaced only when checkBox01 is
                    // ticked and TryLoadParcel succeeds, and the prefix then changes from "(S-42)"
                    // to "(GPS)".
                    coords = transfer.GetOffsets()[i].ToString();            
                    isGps = false;
                    ResultState gps;
                    if (this.checkBox01.Checked && TryLoadParcel(transfer.GetOffsets()[i], out gps))
                    {
                        coords = gps.BuildDescription();
                        isGps = true;
                    }
                    this.detailRichTextBox.AppendText(string.Format("{0}          [{1}]{2}", isGps == true ? "(GPS)" : "(S-42)", coords, Environment.NewLine));
                }

                this.detailRichTextBox.AppendText(string.Format("----------------------------------------------------------------------{0}", Environment.NewLine));
                this.detailRichTextBox.AppendText(string.Format("Počet List<GeometryAttribute> :      {0}{1}", transfer.GetRanges().Count, Environment.NewLine));
                this.detailRichTextBox.AppendText(string.Format("======================================================================{0}", Environment.NewLine));


                for (i = 0; i < transfer.GetRanges().Count; i++)
                {
                    // Range lines show the end value padded to 5 characters and look up the tag by
                    // the start value.
                    var resource = cache.FindItemById(transfer.GetRanges()[i].GetStart());

                    this.detailRichTextBox.AppendText(string.Format("{0}     [{1}]{2}",
                        TextHelpers.PadWithChar(transfer.GetRanges()[i].GetEnd().ToString(), 5, ' '),
                        resource == null ? string.Empty : resource.GetTag(),
                        Environment.NewLine));
                }

                this.detailRichTextBox.AppendText(string.Format("----------------------------------------------------------------------{0}", Environment.NewLine));
                this.detailRichTextBox.AppendText(string.Format("Počet List<Link> :      {0}{1}", transfer.GetLinks().Count, Environment.NewLine));
                this.detailRichTextBox.AppendText(string.Format("======================================================================{0}", Environment.NewLine));

                for (i = 0; i < transfer.GetLinks().Count; i++)
                {
                    var resource = cache.FindItemById(transfer.GetLinks()[i].GetWhole());

                    // Link lines pad BuildLabel() to 10 characters, look up the tag by GetWhole()
                    // and append GetPart() after a bar.
                    this.detailRichTextBox.AppendText(string.Format("{0}     [{1}]     |  {2}{3}", TextHelpers.PadWithChar(transfer.GetLinks()[i].BuildLabel(), 10, ' '), 
                        resource == null ? string.Empty : resource.GetTag(),
                        transfer.GetLinks()[i].GetPart(),
                        Environment.NewLine));
                }

                this.detailRichTextBox.AppendText(string.Format("----------------------------------------------------------------------{0}", Environment.NewLine));
                this.detailRichTextBox.AppendText(string.Format("Počet List<Text> :      {0}{1}", transfer.GetTags().Count, Environment.NewLine));
                this.detailRichTextBox.AppendText(string.Format("======================================================================{0}", Environment.NewLine));

                for (i = 0; i < transfer.GetTags().Count; i++)
                {
                    // Tag lines pad GetSecond() to 5 characters and look up the tag by GetFirst().
                    var resource = cache.FindItemById(transfer.GetTags()[i].GetFirst());

                    this.detailRichTextBox.AppendText(string.Format("{0}     [{1}]{2}", TextHelpers.PadWithChar(transfer.GetTags()[i].GetSecond().ToString(), 5, ' '), 
                        resource == null ? string.Empty : resource.GetTag(),
                        Environment.NewLine));
                }

                this.detailRichTextBox.AppendText(string.Format("----------------------------------------------------------------------{0}", Environment.NewLine));

            }
            else
            {
                if (wSGPResult.GetStatus() == ResultStatus.Error)
                {
                    // The client writes its own output into the detail box before the message box
                    // is shown.
                    wSGPAdmClient.Display(this.detailRichTextBox);
                    MessageBox.Show("Volání služby nebylo úspěšné.", "Informace");
                }
            }
            this.progressBar.Value = 1;
        }
        catch (AppException appException)
        {
            // AppException is caught before the general Exception handler, so it gets its own
            // handling path.
            this.errorHandler.HandleAppException( appException, true );
        }
        catch (Exception exception)
        {
            this.errorHandler.HandleException( exception, true );
        }
        finally
        {
            this.SetBusy( false );
        }
    }
    #endregion 

    #region --Voba nastavení kontroly ovládacích prvk v jednotlivých záložkách(panelech) --

    /// <summary>
    /// Returns the wizard to page 0. It first parks the controls of prevIndexPanel back on their
    /// tab, then rebuilds the history so that it holds only the root page. Switching runs before
    /// the history is cleared, so GetNextButtonText still sees a non-empty stack.
    /// </summary>
    private void ResetTabs(int prevIndexPanel)
    {
        this.SwitchDocumentTab(prevIndexPanel, 0);
        documentHistory.Clear();
        documentHistory.Push(0);
        // The cancel button gets its start text and is hidden; NextClick makes it visible again
        // once the wizard moves past page 0.
        this.documentCancelButton.Text = "Log";
        this.documentCancelButton.Visible = false;
        this.actionButton.Enabled = true;

    }

    /// <summary>
    /// contentHost is the display area, and each page's controls live on its tab page in mainTabs
    /// while that page is not shown. A prevIndexPanel of -1 skips the step that parks the old
    /// controls.
    /// </summary>
    private void SwitchDocumentTab(int prevIndexPanel, int actIndexPanel)
    {
        int index;
        Control control;
        Control control2;
        if (prevIndexPanel > -1)
        {
            // Walks backward because each Remove shifts the later indices down. Each move appends
            // controls in reverse order, so parking and showing again gives back the original
            // order.
            index = contentHost.Controls.Count - 1;
            while (index >= 0)
            {
                control = contentHost.Controls[index];
                this.contentHost.Controls.Remove(control);
                this.mainTabs.TabPages[prevIndexPanel].Controls.Add(control);
                index--;
            }
        }
        int count = this.mainTabs.TabPages[actIndexPanel].Controls.Count;
        // The tab page's Tag, when set, becomes the header text; otherwise the header keeps its
        // previous text.
        if (this.mainTabs.TabPages[actIndexPanel].Tag != null)
        {
            this.headerBox.Text = this.mainTabs.TabPages[actIndexPanel].Tag.ToString();
        }
        // The button text is computed for the target page before its controls move in and before
        // ShowStep runs.
        this.actionButton.Text = this.GetNextButtonText(actIndexPanel);
        for (int i = count - 1; i >= 0; i--)
        {
            control2 = this.mainTabs.TabPages[actIndexPanel].Controls[i];
            this.mainTabs.TabPages[actIndexPanel].Controls.Remove(control2);
            this.contentHost.Controls.Add(control2);
        }
        this.ShowStep(actIndexPanel);
    }

    /// <summary>
    /// Returns false only in Disconnect mode when the active document already has a label, and true
    /// in every other case.
    /// </summary>
    private bool CanAdvance()
    {
        WsgpTransferType transferType = (WsgpTransferType)GetSelectedDocumentStep().GetMode();
        if (transferType == WsgpTransferType.Disconnect)
        {
            if (this.activeDocument.GetLabel() != null)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Advances the wizard. RunAction must succeed for the current top page first, and only then is
    /// the next page chosen, switched to and pushed onto the history.
    /// </summary>
    private void NextClick(object sender, EventArgs eventArgs)
    {
        int next;
        try
        {
            string msg;
            if (!this.RunAction(out msg))
            {
                // An empty message means RunAction stopped without an error, for example because
                // the user answered No, so no box is shown.
                if (msg.Length > 0)
                {
                    MessageBox.Show(msg, "Informace", MessageBoxButtons.OK);
                }
                return;
            }
            next = this.GetNextTab();
            // A next index at or past the tab count means there is no further page, and the wizard
            // stays where it is.
            if (next >= this.mainTabs.TabCount)
            {
                return;
            }
            // Peek is read before Push, so it still names the page being left and its controls are
            // parked correctly.
            this.SwitchDocumentTab(this.documentHistory.Peek(), next);
            this.documentHistory.Push(next);
            this.button32.Enabled = true;
            ActionStep step = this.GetSelectedDocumentStep();

            // End state, reached on the last tab or when CountFilled returns 0 for the new page.
            // Back is hidden. The action button stays only when CanAdvance is false, that is in
            // Disconnect mode with a label, which RunAction's case 13 then opens with OpenUrl.
            if (next == this.mainTabs.TabCount - 1 || step.CountFilled(next) == 0)
            {
                this.actionButton.Enabled = !this.CanAdvance();
                this.button32.Enabled = false;
                // CancelClick compares against this same text to skip its confirmation prompt.
                this.documentCancelButton.Text = Messages.ResourceString1();
                this.button32.Visible = this.button32.Enabled;
                this.actionButton.Visible = this.actionButton.Enabled;
            }
            else
            {
                // On page 0 the cancel button keeps whatever visibility it already has.
                if (next > 0)
                {
                    this.documentCancelButton.Visible = true;
                }
            }
            this.UpdateMessage(next);
        }
        catch (AppException appException)
        {
            this.errorHandler.HandleAppException( appException, true );
        }
        catch (Exception exception)
        {
            this.errorHandler.HandleException( exception, true );
        }
    }

    /// <summary>
    /// HasDocumentHistory is false on the root page, so the root page is never popped.
    /// </summary>
    private void BackClick(object sender, EventArgs eventArgs)
    {
        try
        {
            // With the stack [0, 2, 5], Back pops 5, switches from 5 to 2 and leaves [0, 2].
            // Pressing it again leaves [0], and the back button is disabled.
            if (this.HasDocumentHistory())
            {
                int current = this.documentHistory.Pop();
                if (this.documentHistory.Count > 0)
                {
                    int previous = this.documentHistory.Peek();
                    this.SwitchDocumentTab(current, previous);
                    this.actionButton.Enabled = true;
                    if (previous == 0)
                    {
                        this.button32.Enabled = false;
                    }
                }
            }
        }
        catch (AppException  appException)
        {
            this.errorHandler.HandleAppException( appException, true );
        }
        catch (Exception exception)
        {
            this.errorHandler.HandleException( exception, true );
        }
    }

    /// <summary>
    /// Asks for confirmation and then resets to page 0, passing the current top page so that its
    /// controls are parked back on their own tab.
    /// </summary>
    private void CancelClick(object sender, EventArgs eventArgs)
    {
        try
        {
            // The confirmation is skipped when the cancel button already shows the end-of-wizard
            // text.
            if (this.documentCancelButton.Text != Messages.ResourceString1() && MessageBox.Show(string.Format(Messages.ResourceString30(), Environment.NewLine), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
            {
                return;
            }
            // Peek throws if the history is empty, so this relies on the stack always holding at
            // least the root page.
            this.ResetTabs(this.documentHistory.Peek());
        }
        catch ( AppException appException )
        {
            this.errorHandler.HandleAppException( appException, true );
        }
        catch (Exception exception)
        {
            this.errorHandler.HandleException( exception, true );
        }
    }

    /// <summary>
    /// Peek is called only for its side effect: it throws InvalidOperationException on an empty
    /// stack, so the method fails loudly instead of returning false.
    /// </summary>
    private bool HasDocumentHistory()
    {
        this.documentHistory.Peek();
        return this.documentHistory.Count > 1;
    }

    private bool IsValidNumber(string value)
    {
        // Accepts exactly three digits, a dash, three digits, a dash and four digits:
        // "123-456-7890" matches, while "1234567890" and "12-3456-7890" do not.
        return Regex.IsMatch(value, @"^(\d){3}-(\d){3}-(\d){4}$");
    }

    /// <summary>
    /// Uses the shoelace formula over consecutive rows of coordinateList, with column 0 as x and
    /// column 1 as y. It does not wrap from the last row back to the first, so the ring must be
    /// closed with a repeated first point.
    /// </summary>
    private double ComputePolygonArea()
    {
        var numberFormatInfo = new NumberFormatInfo();
        // The coordinates are parsed with a comma as the decimal separator, so "1,5" reads as 1.5.
        numberFormatInfo.NumberDecimalSeparator = ",";

        var sum = 0.0;
        for (var i = 0; i < this.coordinateList.Items.Count - 1; i++)
        {
            var y0 = Convert.ToDouble(this.coordinateList.Items[i].SubItems[1].Text, numberFormatInfo);
            var x0 = Convert.ToDouble(this.coordinateList.Items[i].SubItems[0].Text, numberFormatInfo);
            var y1 = Convert.ToDouble(this.coordinateList.Items[i + 1].SubItems[1].Text, numberFormatInfo);
            var x1 = Convert.ToDouble(this.coordinateList.Items[i + 1].SubItems[0].Text, numberFormatInfo);
            // For the square (0,0),(1,0),(1,1),(0,1),(0,0), the terms are 0, 1, 1 and 0. The sum
            // is 2 and the area is 2 / 2 = 1.
            sum += x0 * y1 - x1 * y0;
        }

        // The absolute value makes the result the same for both point orders; zero or one row
        // gives 0.
        return Math.Abs(sum) / 2.0;
    }

    /// <summary>
    /// Returns the direction of the vector (dx, dy) in radians, measured from the positive x axis
    /// and within (0, 2π]. The constants are π, 2π, π/2 and 3π/2.
    /// </summary>
    private double ComputeAngle(double dx, double dy)
    {
        if (dx != 0.0)
        {
            // For example, (1, 1) gives atan(1) ≈ 0.785. (-1, 1) gives π + atan(-1) ≈ 2.356. (1,
            // -1) gives 2π - 0.785 ≈ 5.498, and (1, 0) gives 2π rather than 0.
            return dx < 0.0 ? 3.1415926540000002 + Math.Atan(dy / dx) : (dy > 0.0 ? Math.Atan(dy / dx) : 6.2831853070000001 + Math.Atan(dy / dx));
        }
        // A vertical vector gives π/2 when pointing up or for (0, 0), and 3π/2 when pointing down.
        if (dy >= 0.0)
        {
            return 1.5707963270000001;
        }
        return 4.7123889800000003;
    }

    /// <summary>
    /// Decides the orientation of a closed ring of text points, each given as [x, y]. At every
    /// vertex it measures the turn from the direction to the previous point to the direction to the
    /// next point, and it adds that turn and its complement to two totals. The last entry must
    /// repeat the first, and at least two entries are needed, because points[1] and points[Count -
    /// 2] are read.
    /// </summary>
    private bool IsClockwise(List<string[]> points)
    {
        // A fresh NumberFormatInfo uses invariant-style settings with "." as the decimal
        // separator, unlike the comma used by ComputePolygonArea.
        NumberFormatInfo numberFormatInfo = new NumberFormatInfo();
        int i;
        double angleIn;
        double angleOut;
        double innerSum = 0.0;
        double outerSum = 0.0;
        for (i = 1; i < points.Count - 1; i++)
        {
            double y0 = Convert.ToDouble(points[i - 1][1], numberFormatInfo);
            double x0 = Convert.ToDouble(points[i - 1][0], numberFormatInfo);
            double y1 = Convert.ToDouble(points[i][1], numberFormatInfo);
            double x1 = Convert.ToDouble(points[i][0], numberFormatInfo);
            double y2 = Convert.ToDouble(points[i + 1][1], numberFormatInfo);
            double x2 = Convert.ToDouble(points[i + 1][0], numberFormatInfo);
            angleIn = this.ComputeAngle(x0 - x1, y0 - y1);
            angleOut = this.ComputeAngle(x2 - x1, y2 - y1);
            // The turn is always within (0, 2π]: for example, with angleIn 3.0 and angleOut 1.0 it
            // is 2π - 2.0 ≈ 4.283.
            double turn = (angleOut > angleIn) ? (angleOut - angleIn) : (6.2831853070000001 - Math.Abs(angleIn - angleOut));
            innerSum += turn;
            outerSum += 6.2831853070000001 - turn;
        }
        // Vertex 0 is handled separately. Its previous point is points[Count - 2], the point
        // before the repeated closing point, and its next point is points[1].
        double lastY = Convert.ToDouble(points[points.Count - 2][1], numberFormatInfo);
        double lastX = Convert.ToDouble(points[points.Count - 2][0], numberFormatInfo);
        double firstY = Convert.ToDouble(points[0][1], numberFormatInfo);
        double firstX = Convert.ToDouble(points[0][0], numberFormatInfo);
        double secondY = Convert.ToDouble(points[1][1], numberFormatInfo);
        double secondX = Convert.ToDouble(points[1][0], numberFormatInfo);
        angleIn = this.ComputeAngle(lastX - firstX, lastY - firstY);
        angleOut = this.ComputeAngle(secondX - firstX, secondY - firstY);
        double closingTurn = (angleOut > angleIn) ? (angleOut - angleIn) : (6.2831853070000001 - Math.Abs(angleIn - angleOut));
        innerSum += closingTurn;
        outerSum += 6.2831853070000001 - closingTurn;

        // Returns true when the summed turns are no larger than their complements; equal sums
        // count as true.
        return !(innerSum > outerSum);

    }

    private void OpenUrl( string url )
    {
        // The using block disposes the returned Process handle at once, and a null return is
        // allowed by using.
        using (var process = Process.Start( url))
        {
        }
    }

    /// <summary>
    /// Validates or performs the work of the page on top of the history. It returns false to keep
    /// the wizard on that page, with a message to show or with an empty one when nothing should be
    /// shown. Pages without a case, and cases 6, 7, 8 and 11, return true.
    /// </summary>
    private bool RunAction(out string message)
    {
        message = string.Empty;
        if (this.documentHistory.Count == 0)
        {
            return false;
        }

        switch (this.documentHistory.Peek())
        {
            case 0:
                // Page 0 needs exactly one selected listView04 item whose colour is not
                // Colors.Unavailable, plus a user name and a password.
                if (this.listView04.SelectedItems.Count != 1)
                {
                    message = string.Format(Messages.ResourceString19(), new object[0]);
                    return false;
                }
                if (this.listView04.SelectedItems[0].ForeColor == Colors.Unavailable)
                {
                    message = string.Format(Messages.ResourceString6(), new object[0]);
                    return false;
                }
                if (this.GetUserName().Length == 0 || this.GetPassword().Length == 0)
                {
                    message = "Není vyplněn login nebo heslo.";
                    return false;
                }
                ActionStep connectStep = this.GetSelectedDocumentStep();
                // In Connect mode the user must confirm first; answering No returns false with an
                // empty message. After confirming, the session scripts run and the active document
                // is reset before the log header is written.
                if ((WsgpTransferType)connectStep.GetMode() == WsgpTransferType.Connect)
                {
                    TextTriple token = this.activeDocument.GetToken();
                    if (MessageBox.Show(string.Format(Messages.ResourceString32(), token.GetSecond()), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    {
                        return false;
                    }
                    this.dataService.ExecuteScripts(this.session.GetOffset());
                    this.activeDocument.Reset();
                    this.RefreshTitle();
                    this.detailRichTextBox.Clear();
                    this.detailRichTextBox.AppendText(string.Format("BEGIN: Odpojení od portálu INSPIRE{0}", Environment.NewLine));
                    this.detailRichTextBox.AppendText(string.Format("============================================{0}", Environment.NewLine));
                    this.detailRichTextBox.AppendText(string.Format(Localizer.vx(-826648151), Environment.NewLine));
                    this.detailRichTextBox.AppendText(string.Format("----------------------------------------------------------------------{0}", Environment.NewLine));
                }
                // The cache is filled only once, on the first pass when it is still empty.
                if (!this.cache.HasItems())
                {
                    this.dataService.LoadEntries(this.cache);
                }
                this.documentCancelButton.Visible = true;
                this.button32.Enabled = true;
                break;

            case 1:
                try
                {
                    // Page 1 refuses to send when the active document already holds any tags,
                    // links or ranges.
                    if (this.activeDocument.GetTags().Count > 0 || this.activeDocument.GetLinks().Count > 0 || this.activeDocument.GetRanges().Count > 0)
                    {
                        message = string.Format(Messages.ResourceString7(), new object[0]);
                        return false;
                    }
                    this.SetBusy(true);
                    this.progressBar.Maximum = 1;
                    this.progressBar.Value = 0;
                    this.SetStatus(Localizer.vx(-826648080));
                    ReportBuilder reportBuilder = new ReportBuilder();
                    reportBuilder.SetRequestUser(GetUserName());
                    reportBuilder.SetRequestKey(GetPassword());
                    reportBuilder.ParseProxy(this.proxyUrl);
                    reportBuilder.SetEndpointUrl(SettingsStore.GetWsgpServiceUrl());
                    reportBuilder.SetText(this.primaryTextBox.Text);
                    reportBuilder.SetComment(this.commentBox.Text);
                    ValidationResult reportResult = reportBuilder.Send();
                    this.ShowResultStatus(this.statusLabel, reportResult);
                    if (reportResult.GetStatus() == ResultStatus.Success || reportResult.GetStatus() == ResultStatus.Warning || reportResult.GetStatus() == ResultStatus.Informace)
                    {
                        // The setup scripts for the returned document code run before the session
                        // scripts, and the document is then reset.
                        this.dataService.ExecuteSetupScripts(reportBuilder.GetDocumentCode());
                        this.dataService.ExecuteScripts(this.session.GetOffset());
                        this.activeDocument.Reset();
                        this.RefreshTitle();
                    }
                    else
                    {
                        MessageBox.Show(Localizer.vx(-826648269), "Informace");
                    }
                    // The builder's output is written to the detail box whether the call succeeded
                    // or not.
                    reportBuilder.Display(this.detailRichTextBox);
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
                break;

            case 2:
                ActionStep selectStep = this.GetSelectedDocumentStep();
                // On page 2 the mode picks one of three actions on the selected listView05 row:
                // Bind submits it, ListRequest prints it with ShowReport, and Unbind runs scripts
                // for its ids. Any other mode passes with no action.
                if ((WsgpTransferType)selectStep.GetMode() == WsgpTransferType.Bind)
                {
                    if (this.listView05.SelectedItems.Count == 0)
                    {
                        message = Localizer.vx(-826648244);
                        return false;
                    }
                    // A non-empty column 3 blocks Bind for that row, and it is the same column
                    // Unbind reads its comma-separated ids from.
                    if (this.listView05.SelectedItems[0].SubItems[3].Text.Length > 0)
                    {
                        message = Localizer.vx(-826648439);
                        return false;
                    }
                    this.RunSubmission(this.listView05.SelectedItems[0].SubItems[0].Text);
                    break;
                }
                if ((WsgpTransferType)selectStep.GetMode() == WsgpTransferType.ListRequest)
                {
                    if (this.listView05.SelectedItems.Count == 0)
                    {
                        message = Localizer.vx(-826648244);
                        return false;
                    }
                    this.ShowReport(this.listView05.SelectedItems[0].SubItems[0].Text);
                    break;
                }
                if ((WsgpTransferType)selectStep.GetMode() != WsgpTransferType.Unbind)
                {
                    break;
                }
                if (this.listView05.SelectedItems.Count == 0)
                {
                    message = Localizer.vx(-826648244);
                    return false;
                }
                this.detailRichTextBox.Clear();
                this.detailRichTextBox.AppendText(string.Format(Localizer.vx(-826648542), this.listView05.SelectedItems[0].SubItems[1].Text, Environment.NewLine));
                this.detailRichTextBox.AppendText(string.Format("============================================{0}", Environment.NewLine));
                // An empty id column, or the answer No, ends the step with true and without
                // running any scripts.
                if (string.IsNullOrEmpty(this.listView05.SelectedItems[0].SubItems[3].Text) || MessageBox.Show(string.Format(Messages.ResourceString31(), this.listView05.SelectedItems[0].SubItems[1].Text, this.listView05.SelectedItems[0].SubItems[3].Text), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    break;
                }
                bool activeRemoved = false;
                string linkedIds = this.listView05.SelectedItems[0].SubItems[3].Text;
                // For example, "12,34" runs the scripts for 12 and then for 34. If the session
                // offset is 34, the active document is also reset. long.Parse accepts spaces
                // around a number but throws on any other text, and the exception reaches
                // NextClick's handlers.
                foreach (string idText in linkedIds.Split(new char[] { ',' }))
                {
                    long id = long.Parse(idText);
                    if (this.session.GetOffset() == id)
                    {
                        activeRemoved = true;
                    }
                    this.dataService.ExecuteScripts(id);
                    this.detailRichTextBox.AppendText(string.Format(Localizer.vx(-826648455), idText, Environment.NewLine));
                }
                this.detailRichTextBox.AppendText(string.Format("----------------------------------------------------------------------{0}", Environment.NewLine));
                if (activeRemoved)
                {
                    this.activeDocument.Reset();
                    this.RefreshTitle();
                }
                break;

            case 3:
                if (this.filterBox.Text.Length == 0)
                {
                    message = "Není vyplněn žádný název požadavku.";
                    return false;
                }
                break;

            case 4:
                if (this.attachmentsListView.Items.Count == 0)
                {
                    message = "Není vyplněna lokalita.";
                    return false;
                }
                break;

            case 5:
                if (this.actionList.Items.Count == 0)
                {
                    message = Localizer.vx(-826617559);
                    return false;
                }
                try
                {
                    this.SetBusy(true);
                    this.SetStatus("Výsledek lokální předkontroly:");
                    this.errorHandler.LogWarning(string.Empty);
                    this.errorHandler.LogWarning(string.Format(Localizer.vx(-826617679), new object[0]));
                    this.errorHandler.LogWarning(string.Format(Localizer.vx(-826628901), new object[0]));
                    // ValidateRecords returns the number of valid entries. For example, 5 entries
                    // with 3 valid gives the message values 2 and 5.
                    int validCount = this.ValidateRecords();
                    this.errorHandler.LogWarning(string.Empty);
                    if (validCount != this.actionList.Items.Count)
                    {
                        message = string.Format("Některé soubory ze seznamu [{0}] nevyhověly kontrole .gml [{1}]", this.actionList.Items.Count - validCount, this.actionList.Items.Count);
                        return false;
                    }

                    ActionStep checkStep = this.GetSelectedDocumentStep();
                    // Only ServerAnnouncement mode adds the second check, and any failure from
                    // CheckExistingRecords keeps the wizard on this page.
                    if ((WsgpTransferType)checkStep.GetMode() == WsgpTransferType.ServerAnnouncement)
                    {
                        this.errorHandler.LogWarning(string.Empty);
                        this.SetStatus("Výsledek lokální předkontroly - formát metadat:");
                        this.errorHandler.LogWarning(string.Empty);
                        this.errorHandler.LogWarning(string.Format(Localizer.vx(-826647882), new object[0]));
                        this.errorHandler.LogWarning(string.Format(Localizer.vx(-826628901), new object[0]));
                        this.errorHandler.LogWarning(string.Empty);
                        int failedCount = this.CheckExistingRecords();
                        if (failedCount > 0)
                        {
                            message = string.Format("Některé soubory ze seznamu [{0}] nevyhověly kontrole metadat podle XMLSchema [{1}]", failedCount, this.actionList.Items.Count);
                            return false;
                        }
                    }
                }
                catch (AppException appException)
                {
                    this.errorHandler.HandleAppException(appException, true);
                    return false;
                }
                catch (Exception exception)
                {
                    this.errorHandler.HandleException(exception, true);
                    return false;
                }
                finally
                {
                    this.SetBusy(false);
                }
                break;

            case 9:
                // The request number is saved to the settings and written to the config only after
                // it passes IsValidNumber.
                if (!this.IsValidNumber(this.infoTextBox.Text))
                {
                    message = "Číslo požadavku je v chybném formátu. Musí mít tvar o o o - o o o - o o o o.";
                    return false;
                }
                SettingsStore.SetRequestNumber(this.infoTextBox.Text);
                SettingsStore.SaveConfig();
                break;

            case 10:
                if (this.coordinateList.Items.Count == 0)
                {
                    message = Localizer.vx(-826649344);
                    return false;
                }
                double area = this.ComputePolygonArea();
                // The limit is 3,000,000 in the coordinates' squared units, and the message shows
                // the area divided by 1,000,000 next to 3.0. For example, an area of 4,500,000 is
                // reported as 4.5 against 3.
                if (area > 3000000.0)
                {
                    message = string.Format(Localizer.vx(-826649537), area / 1000000.0, 3.0);
                    return false;
                }
                break;

            case 12:
                ActionStep sendStep = this.GetSelectedDocumentStep();
                // Page 12 dispatches on the mode: DataProvision sends entries, Results saves the
                // report, ServerAnnouncement uploads attachments, and any other mode does nothing.
                if ((WsgpTransferType)sendStep.GetMode() == WsgpTransferType.DataProvision)
                {
                    this.SendEntries();
                    break;
                }
                if ((WsgpTransferType)sendStep.GetMode() == WsgpTransferType.Results)
                {
                    this.SaveReport();
                    break;
                }
                if ((WsgpTransferType)sendStep.GetMode() == WsgpTransferType.ServerAnnouncement)
                {
                    this.UploadAttachments();
                }
                break;

            case 13:
                ActionStep finalStep = this.GetSelectedDocumentStep();
                // The label is opened only in Disconnect mode and only when the document has a
                // non-empty title and a non-null label.
                if ((WsgpTransferType)finalStep.GetMode() == WsgpTransferType.Disconnect && this.activeDocument.GetTitle() != null && this.activeDocument.GetTitle().Length > 0 && this.activeDocument.GetLabel() != null)
                {
                    this.OpenUrl( this.activeDocument.GetLabel());
                }
                break;

            case 6:
                break;
            case 7:
                break;
            case 8:
                break;
            case 11:
                break;
        }
        return true;
    }

    /// <summary>
    /// The selected ActionStep decides the next page from the current one. NextClick treats a
    /// result at or past the tab count as the end of the wizard.
    /// </summary>
    private int GetNextTab()
    {
        int current = this.documentHistory.Peek();
        ActionStep step = this.GetSelectedDocumentStep();
        return step.FindNextFilled(current);
    }

    private string GetNextButtonText(int page)
    {
        var buttonText = "Pokračovat...";

        // An empty history returns the default text before the selected step is queried.
        if (this.documentHistory.Count == 0)
        {
            return buttonText;
        }

        switch (page)
        {
            default:
                return buttonText;
            case 0:
                return buttonText;
            case 1:
                buttonText = "Pokračovat...";
                return buttonText;
            case 2:
                var transferType = (WsgpTransferType)GetSelectedDocumentStep().GetMode();
                // Page 2 shows "Start..." only in Bind mode, matching the submission that
                // RunAction starts there.
                if (transferType != WsgpTransferType.Bind)
                    return buttonText;
                buttonText = "Start...";
                return buttonText;
            case 3:
                return buttonText;
            case 4:
                return buttonText;
            case 5:
                return buttonText;
            case 9:

                return buttonText;
            case 10:
                return buttonText;
            case 11:
                return buttonText;
            case 6:
                return buttonText;
            case 7:
                return buttonText;
            case 8:
                return buttonText;
            case 12:
                WsgpTransferType transType3 = (WsgpTransferType)this.GetSelectedDocumentStep().GetMode();
                buttonText = "Pokračovat...";
                // Page 12 shows its own text only in Results mode, where RunAction saves the
                // report.
                if (transType3 == WsgpTransferType.Results)
                {
                    buttonText = "Připojit...";
                }
                return buttonText;
            case 13:
                return buttonText;
        }
    }

    /// <summary>
    /// The answer depends only on the mode, not on the page shown: it is true for Bind and false
    /// for every other mode.
    /// </summary>
    private bool IsDetailPage()
    {
        WsgpTransferType transferType = (WsgpTransferType)this.GetSelectedDocumentStep().GetMode();
        if (WsgpTransferType.Bind == transferType)
        {
            return true;
        }
        return false;
    }
    #endregion
}
