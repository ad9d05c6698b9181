using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Globalization;
using PrineZo.CuzkUcet;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

public sealed partial class MainForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Turns the server reply into one overall status and lists each server message. A null reply
    /// is logged and counts as Error. A reply with no message array counts as Success and logs
    /// nothing.
    /// </summary>
    private ResultStatus ProcessPasswordResponse(ZmenHesloResponseType A_0)
    {
        if (A_0 == null)
        {
              this.AddListItem(this.listBox03, string.Format(Localizer.vx(-826644975), new object[0]));
              return ResultStatus.Error;
        }
        if (A_0.vysledek == null)
        {
              return ResultStatus.Success;
        }
        // The overall status is worked out before logging, from the most severe level among the
        // messages.
        ResultStatus type = this.GetWorstSeverity(A_0.vysledek);
        this.AddListItem(this.listBox03, string.Format(Localizer.vx(-826646132), new object[0]));
        this.AddListItem(this.listBox03, string.Format(Localizer.vx(-826628901), new object[0]));
        foreach (ZpravaServeruType serverovaZprava in A_0.vysledek)
        {
            // The code and level are padded to 20 characters so the message texts line up in the
            // list box.
            this.AddListItem(this.listBox03, string.Format(Localizer.vx(-826634973), TextHelpers.PadWithChar(string.Format(Localizer.vx(-826628776), serverovaZprava.kod, serverovaZprava.uroven.ToString()), 20, ' '), serverovaZprava.Value));
        }
        return type;
    }

    private void ChangePassword(string A_0, string A_1, bool A_2)
    {
        ucetClient ucetClient = new ucetClient();
        try
        {
            try
            {
                this.Enabled = false;
                this.UseWaitCursor = true;
                this.Cursor = Cursors.WaitCursor;
                // The delegate is created once and cached in the field, so repeated password
                // changes assign the same callback instance.
                if (remoteCertCallback04 == null)
                    remoteCertCallback04 = new RemoteCertificateValidationCallback(AcceptValidCertificatesFourth);
                RemoteCertificateValidationCallback callback = remoteCertCallback04;
                // This sets a process-wide static on ServicePointManager. It affects every later
                // HTTPS request in the application, not only this client.
                ServicePointManager.ServerCertificateValidationCallback = callback;
                // The credentials are the current, still-valid ones read from the form. The new
                // password travels only in the request body, so these two lines must not use the
                // new value.
                ucetClient.ClientCredentials.UserName.UserName = this.GetUserName();
                ucetClient.ClientCredentials.UserName.Password = this.GetPassword();
                // The endpoint is rebuilt with a URI from the settings store. The identity and
                // headers of the configured endpoint are carried over so that only the address
                // changes.
                ucetClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(SettingsStore.GetDefaultSectionName()), ucetClient.Endpoint.Address.Identity, ucetClient.Endpoint.Address.Headers);
                // The proxy settings are applied after the address is replaced and before the
                // first call opens the channel. Changing the binding after the channel opens would
                // have no effect.
                ucetClient.Endpoint.Binding = this.ApplyProxy(ucetClient.Endpoint.Binding);
                ZmenHesloRequestType input = new ZmenHesloRequestType()
                {
                    noveHeslo = A_1
                };
                ResultStatus type1 = this.ProcessPasswordResponse(ucetClient.zmenHeslo(input));
                // Warning counts as success here. The new password is stored whenever the server
                // did not report an error, even if it attached warnings.
                if (type1 == ResultStatus.Success || type1 == ResultStatus.Warning)
                {
                    // The password box, the settings store and the saved config are all updated
                    // only after the server accepted the change. Writing them earlier would leave
                    // the locally stored password different from the server's if the call failed.
                    this.passwordBox.Text = A_1;
                    SettingsStore.SetSecondaryDecoded(A_1);
                    SettingsStore.SaveConfig();
                }
                // The summary is written only when the caller asks for it. It clears the message
                // list first, so any server messages logged just above are replaced by the
                // summary.
                if (A_2)
                {
                    this.listBox03.Items.Clear();
                    this.AddListItem(this.listBox03, string.Format(string.Empty, new object[0]));
                    this.AddListItem(this.listBox03, string.Format(Localizer.vx(-826646079), new object[0]));
                    this.AddListItem(this.listBox03, string.Format(Localizer.vx(-826628901), new object[0]));
                    ListBox listBox = this.listBox03;
                    string m;
                    // Every status other than Success and Warning, including Error, falls to the
                    // default message.
                    switch (type1)
                    {
                        case ResultStatus.Warning:
                              m = Localizer.vx(-826646158);
                            break;
                        case ResultStatus.Success:
                              m = Localizer.vx(-826646297);
                            break;
                        default:
                              m = Localizer.vx(-826646055);
                            break;
                    }
                    string A_1_1 = string.Format(m, new object[0]);
                    this.AddListItem(listBox, A_1_1);
                }
            }
            catch (TimeoutException ex)
            {
                  // A faulted WCF channel cannot be closed cleanly, so it is aborted before the
                  // exception is passed on to the caller.
                  ucetClient.Abort();
                  throw ex;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                  ucetClient.Abort();
                  throw ex;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                  ucetClient.Abort();
                  throw ex;
            }
            finally
            {
                  // Close is attempted only on an opened channel. After Abort the state is Closed
                  // or Faulted, so this is skipped.
                  if (ucetClient.State == System.ServiceModel.CommunicationState.Opened)
                        ucetClient.Close();
                  // The form is re-enabled and the cursor restored whether the call succeeded or
                  // threw. Without this an exception would leave the window disabled.
                  this.Enabled = true;
                  this.UseWaitCursor = false;
                  this.Cursor = Cursors.Default;
            }
        }
        finally
        {
            ((IDisposable)ucetClient).Dispose();
        }
    }

    /// <summary>
    /// Items carry a numeric id (1 or 2). The first one is selected by default.
    /// </summary>
    private void PopulateCategoryOptions()
    {
        this.comboBox24.Items.Clear();
        this.comboBox24.Items.Add(new MainForm.LanguageOption(Localizer.vx(-826646508), 1));
        this.comboBox24.Items.Add(new MainForm.LanguageOption(Localizer.vx(-826646427), 2));
        this.comboBox24.SelectedIndex = 0;
    }

    /// <summary>
    /// Holds the same two options as PopulateSecondaryOptions but in the opposite order. This makes
    /// the default selections of the two combos differ.
    /// </summary>
    private void PopulatePrimaryOptions()
    {
        this.comboBox13.Items.Clear();
        this.comboBox13.Items.Add(new MainForm.ComboOption(Localizer.vx(-826646403), Localizer.vx(-826620713)));
        this.comboBox13.Items.Add(new MainForm.ComboOption(Localizer.vx(-826646445), Localizer.vx(-826626403)));
        this.comboBox13.SelectedIndex = 0;
    }

    private void PopulateSecondaryOptions()
    {
        this.comboBox14.Items.Clear();
        this.comboBox14.Items.Add(new MainForm.ComboOption(Localizer.vx(-826646445), Localizer.vx(-826626403)));
        this.comboBox14.Items.Add(new MainForm.ComboOption(Localizer.vx(-826646403), Localizer.vx(-826620713)));
        this.comboBox14.SelectedIndex = 0;
    }

    /// <summary>
    /// Selects the first item whose key equals the given value. If no item matches, or the value is
    /// null and no key is null, the first item is selected.
    /// </summary>
    private void SelectOptionByKey(System.Windows.Forms.ComboBox A_0, string A_1)
    {
        int num1 = 0;
        int index = 0;
        // Every item in the combo must be a ComboOption. Any other item type makes this cast
        // throw.
        foreach (MainForm.ComboOption option in A_0.Items)
        {
            if (option.GetKey() == A_1)
            {
                num1 = index;
                break;
            }
            ++index;
        }
        A_0.SelectedIndex = num1;
    }

    /// <summary>
    /// Rebuilds the list with two options and selects the first one, so the combo always has a
    /// selection afterwards.
    /// </summary>
    private void PopulateTitleOptions(System.Windows.Forms.ComboBox A_0)
    {
        A_0.Items.Clear();
        A_0.Items.Add(new MainForm.ComboOption(Localizer.vx(-826645593), Localizer.vx(-826620713)));
        A_0.Items.Add(new MainForm.ComboOption(Localizer.vx(-826645624), Localizer.vx(-826626403)));
        A_0.SelectedIndex = 0;
    }

    private void SelectTitleOption(System.Windows.Forms.ComboBox A_0, string A_1)
    {
        int num1 = 0;
        int index = 0;
        foreach (MainForm.ComboOption option in A_0.Items)
        {
            if (option.GetKey() == A_1)
            {
                num1 = index;
                break;
            }
            ++index;
        }
        A_0.SelectedIndex = num1;
    }

    private void PopulateRegionOptions(System.Windows.Forms.ComboBox A_0)
    {
        A_0.Items.Clear();
        A_0.Items.Add(new MainForm.ComboOption(Localizer.vx(-826645523), Localizer.vx(-826627644)));
        A_0.Items.Add(new MainForm.ComboOption(Localizer.vx(-826645560), Localizer.vx(-826645721)));
        A_0.SelectedIndex = 0;
    }

    private void SelectStatusOption(System.Windows.Forms.ComboBox A_0, string A_1)
    {
        int num1 = 0;
        int index = 0;
        foreach (MainForm.ComboOption option in A_0.Items)
        {
            if (option.GetKey() == A_1)
            {
                num1 = index;
                break;
            }
            ++index;
        }
        A_0.SelectedIndex = num1;
    }

    /// <summary>
    /// Two of these options share a key, so a key lookup on this combo always lands on the first of
    /// them.
    /// </summary>
    private void PopulateContactOptions(System.Windows.Forms.ComboBox A_0)
    {
        A_0.Items.Clear();
        A_0.Items.Add(new MainForm.ComboOption(Localizer.vx(-826645713), Localizer.vx(-826626403)));
        A_0.Items.Add(new MainForm.ComboOption(Localizer.vx(-826645736), Localizer.vx(-826620713)));
        A_0.Items.Add(new MainForm.ComboOption(Localizer.vx(-826645648), Localizer.vx(-826626403)));
        A_0.Items.Add(new MainForm.ComboOption(Localizer.vx(-826645681), Localizer.vx(-826645832)));
        A_0.Items.Add(new MainForm.ComboOption(Localizer.vx(-826645888), Localizer.vx(-826645819)));
        A_0.SelectedIndex = 0;
    }

    private void SelectSuffixOption(System.Windows.Forms.ComboBox A_0, string A_1)
    {
        int num1 = 0;
        int index = 0;
        foreach (MainForm.ComboOption option in A_0.Items)
        {
            if (option.GetKey() == A_1)
            {
                num1 = index;
                break;
            }
            ++index;
        }
        A_0.SelectedIndex = num1;
    }

    private void FillFormFromRecord(ConfigBundle A_0)
    {
        // The secondary part goes to comboBox13 and the first block of fields. The primary part
        // goes to comboBox14 and the second block. BuildRecordFromForm reverses this mapping, so
        // both methods must change together.
        this.SelectOptionByKey(this.comboBox13, A_0.GetSecondaryConfig().GetPart().GetCategory());
        // The category key decides which concrete type the part holds. The cast that follows
        // relies on that, and a mismatch would give a null reference.
        if (A_0.GetSecondaryConfig().GetPart().GetCategory() == Localizer.vx(-826626403))
        {
            PersonName personName = A_0.GetSecondaryConfig().GetPart() as PersonName;
            this.textBox42.Text = personName.GetAlias();
            this.textBox41.Text = personName.GetFirstName();
            this.textBox40.Text = personName.GetLastName();
            this.textBox39.Text = personName.GetNickname();
            // ParseExact throws if the stored date text does not match this format exactly. It
            // uses the same format string that BuildRecordFromForm writes with, so a form round
            // trip reads back cleanly.
            this.dateTimePicker01.Value = DateTime.ParseExact(personName.GetSuffix(), Localizer.vx(-826625037), CultureInfo.InvariantCulture);
            this.textBox45.Text = personName.GetPrefix();
            this.textBox47.Text = personName.GetRegion();
            this.textBox46.Text = personName.GetReference();
            this.textBox52.Text = personName.GetCode();
            this.textBox51.Text = personName.GetTitle();
            this.SelectTitleOption(this.comboBox15, personName.GetAuthor());
            this.textBox84.Text = personName.GetPath();
            this.textBox50.Text = personName.GetNotes();
            this.textBox49.Text = personName.GetStatus();
            this.textBox48.Text = personName.GetOwner();
            this.SelectSuffixOption(this.comboBox16, personName.GetDate());
        }
        else
        {
            LabeledCommand command = A_0.GetSecondaryConfig().GetPart() as LabeledCommand;
            this.textBox55.Text = command.GetTitle2();
            this.textBox54.Text = command.GetCommand();
            this.textBox53.Text = command.GetArgument();
            this.textBox101.Text = command.GetRegion();
            this.textBox100.Text = command.GetReference();
            this.textBox60.Text = command.GetCode();
            this.textBox59.Text = command.GetTitle();
            this.SelectTitleOption(this.comboBox18, command.GetAuthor());
            this.textBox85.Text = command.GetPath();
            this.textBox58.Text = command.GetNotes();
            this.textBox57.Text = command.GetStatus();
            this.textBox56.Text = command.GetOwner();
            this.SelectSuffixOption(this.comboBox17, command.GetDate());
        }
        // The primary part is filled from the second field block, mirroring how
        // BuildRecordFromForm builds SummaryNode from these controls.
        this.SelectOptionByKey(this.comboBox14, A_0.GetPrimaryConfig().GetPart().GetCategory());
        if (A_0.GetPrimaryConfig().GetPart().GetCategory() == Localizer.vx(-826626403))
        {
            PersonName personName = A_0.GetPrimaryConfig().GetPart() as PersonName;
            this.textBox72.Text = personName.GetAlias();
            this.textBox71.Text = personName.GetFirstName();
            this.textBox70.Text = personName.GetLastName();
            this.textBox69.Text = personName.GetNickname();
            this.dateTimePicker02.Value = DateTime.ParseExact(personName.GetSuffix(), Localizer.vx(-826625037), CultureInfo.InvariantCulture);
            this.textBox68.Text = personName.GetPrefix();
            this.textBox67.Text = personName.GetRegion();
            this.textBox66.Text = personName.GetReference();
            this.textBox65.Text = personName.GetCode();
            this.textBox64.Text = personName.GetTitle();
            this.SelectTitleOption(this.comboBox20, personName.GetAuthor());
            this.textBox86.Text = personName.GetPath();
            this.textBox63.Text = personName.GetNotes();
            this.textBox62.Text = personName.GetStatus();
            this.textBox61.Text = personName.GetOwner();
            this.SelectSuffixOption(this.comboBox19, personName.GetDate());
        }
        else
        {
            LabeledCommand command = A_0.GetPrimaryConfig().GetPart() as LabeledCommand;
            this.textBox75.Text = command.GetTitle2();
            this.textBox74.Text = command.GetCommand();
            this.textBox73.Text = command.GetArgument();
            this.textBox103.Text = command.GetRegion();
            this.textBox102.Text = command.GetReference();
            this.textBox80.Text = command.GetCode();
            this.textBox79.Text = command.GetTitle();
            this.SelectTitleOption(this.comboBox22, command.GetAuthor());
            this.textBox87.Text = command.GetPath();
            this.textBox78.Text = command.GetNotes();
            this.textBox77.Text = command.GetStatus();
            this.textBox76.Text = command.GetOwner();
            this.SelectSuffixOption(this.comboBox21, command.GetDate());
        }
        this.SelectStatusOption(this.comboBox23, A_0.GetTertiaryConfig().kt());
        this.textBox81.Text = A_0.GetTertiaryConfig().ku();
        this.textBox82.Text = A_0.GetTertiaryConfig().kv();
        this.textBox83.Text = A_0.GetTertiaryConfig().kw();
    }

    /// <summary>
    /// Reads both field blocks back into records. The category combo for each block chooses between
    /// PersonName and LabeledCommand. The first block becomes the SummaryExporter and the second
    /// becomes the SummaryNode.
    /// </summary>
    private ConfigBundle BuildRecordFromForm()
    {
        DateTime dateTime;
        RecordBase A_1 = null;
        if ((this.comboBox13.SelectedItem as MainForm.ComboOption).GetKey() == Localizer.vx(-826626403))
        {
            string A_1_1 = this.textBox42.Text;
            string A_1_2 = this.textBox41.Text;
            string A_1_3 = this.textBox40.Text;
            string A_1_4 = this.textBox39.Text;
            dateTime = this.dateTimePicker01.Value;
            // The date is written as text in the same format that FillFormFromRecord parses with.
            string A_7 = dateTime.ToString(Localizer.vx(-826625037));
            string A_8 = this.textBox45.Text;
            string A_9 = this.textBox52.Text;
            string A_10 = this.textBox51.Text;
            string A_11_1 = (this.comboBox15.SelectedItem as MainForm.ComboOption).GetKey();
            string A_12 = this.textBox84.Text;
            string A_13 = this.textBox50.Text;
            string A_14 = this.textBox49.Text;
            string A_15 = this.textBox48.Text;
            string A_16_1 = (this.comboBox16.SelectedItem as MainForm.ComboOption).GetKey();
            string A_17 = this.textBox47.Text;
            string A_18 = this.textBox46.Text;
            // The constructor takes the region and reference fields last, even though the form
            // shows them between other fields.
            A_1 = new PersonName(A_1_1, A_1_2, A_1_3, A_1_4, A_7, A_8, A_9, A_10, A_11_1, A_12, A_13, A_14, A_15, A_16_1, A_17, A_18);
        }
        else
            A_1 = new LabeledCommand(this.textBox55.Text, this.textBox54.Text, this.textBox53.Text, this.textBox60.Text, this.textBox59.Text, (this.comboBox18.SelectedItem as MainForm.ComboOption).GetKey(), this.textBox85.Text, this.textBox58.Text, this.textBox57.Text, this.textBox56.Text, (this.comboBox17.SelectedItem as MainForm.ComboOption).GetKey(), this.textBox101.Text, this.textBox100.Text);
        SummaryExporter A_0 = new SummaryExporter(A_1);
        RecordBase A_1_1_1 = null;
        if ((this.comboBox14.SelectedItem as MainForm.ComboOption).GetKey() == Localizer.vx(-826626403))
        {
            string A_2_1 = this.textBox72.Text;
            string A_2_2 = this.textBox71.Text;
            string A_2_3 = this.textBox70.Text;
            string A_2_4 = this.textBox69.Text;
            dateTime = this.dateTimePicker02.Value;
            string A_7 = dateTime.ToString(Localizer.vx(-826625037));
            string A_8 = this.textBox68.Text;
            string A_9 = this.textBox65.Text;
            string A_10 = this.textBox64.Text;
            string A_11 = (this.comboBox20.SelectedItem as MainForm.ComboOption).GetKey();
            string A_12 = this.textBox86.Text;
            string A_13 = this.textBox63.Text;
            string A_14 = this.textBox62.Text;
            string A_15 = this.textBox61.Text;
            string A_16 = (this.comboBox19.SelectedItem as MainForm.ComboOption).GetKey();
            string A_17 = this.textBox67.Text;
            string A_18 = this.textBox66.Text;
            A_1_1_1 = new PersonName(A_2_1, A_2_2, A_2_3, A_2_4, A_7, A_8, A_9, A_10, A_11, A_12, A_13, A_14, A_15, A_16, A_17, A_18);
        }
        else
            A_1_1_1 = new LabeledCommand(this.textBox75.Text, this.textBox74.Text, this.textBox73.Text, this.textBox80.Text, this.textBox79.Text, (this.comboBox22.SelectedItem as MainForm.ComboOption).GetKey(), this.textBox87.Text, this.textBox78.Text, this.textBox77.Text, this.textBox76.Text, (this.comboBox21.SelectedItem as MainForm.ComboOption).GetKey(), this.textBox103.Text, this.textBox102.Text);
        SummaryNode A_5 = new SummaryNode(A_1_1_1);
        ContactInfo A_6 = new ContactInfo((this.comboBox23.SelectedItem as MainForm.ComboOption).GetKey(), this.textBox81.Text, this.textBox82.Text, this.textBox83.Text);
        // The argument order is node, exporter, contact. FillFormFromRecord reads these back as
        // the primary, secondary and tertiary parts.
        return new ConfigBundle(A_5, A_0, A_6);
    }

    private void OnBrowseOpenClick(object sender, EventArgs e)
    {
        try
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = Localizer.vx(-826645811);
                openFileDialog.FilterIndex = 1;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                    this.textBox88.Text = openFileDialog.FileName;
            }
        }
        catch (AppException ex)
        {
            // Application errors and unexpected errors go to separate handlers. The order of the
            // catch clauses matters, because the general Exception clause would otherwise swallow
            // AppException.
            this.errorHandler.HandleAppException(ex, true);
        }
        catch (Exception ex)
        {
            this.errorHandler.HandleException(ex, true);
        }
    }

    private void OnBrowseSaveClick(object sender, EventArgs e)
    {
        try
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                MainForm.ActionStep step = this.GetSelectedSettingsStep();
                // Save mode 6 uses the same filter as the open dialog. Every other mode uses the
                // other filter and title.
                saveFileDialog.Filter = step.GetMode() != 6 ? Localizer.vx(-826613699) : Localizer.vx(-826645811);
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.Title = step.GetMode() != 6 ? Localizer.vx(-826645899) : Localizer.vx(-826638940);
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    this.textBox89.Text = saveFileDialog.FileName;
            }
        }
        catch (AppException ex)
        {
            this.errorHandler.HandleAppException(ex, true);
        }
        catch (Exception ex)
        {
            this.errorHandler.HandleException(ex, true);
        }
    }

    private bool IsValidIdentificationNumber(string A_0)
    {
        // Only lengths 9 and 10 can pass. A 9-character value is accepted with no further check,
        // not even that it is all digits. A null argument throws on Length.
        if (A_0.Length != 9 && A_0.Length != 10)
            return false;
        // A 10-character value passes only if it reads as a whole number divisible by 11. For
        // example, 7801011235 leaves remainder 0 when divided by 11 and passes, while 7801011234
        // leaves remainder 10 and fails, and so does text that is not a number.
        long number;
        if (A_0.Length == 10 && (!long.TryParse(A_0, out number) || number % 11L != 0L))
            return false;
        return true;
    }

    private bool IsValidPostalCode(string A_0)
    {
        // Exactly five characters, and every one must be a digit.
        if (A_0.Length != 5)
            return false;
        // char.IsDigit also accepts Unicode decimal digits from other scripts, not only 0 to 9.
        return A_0.All<char>(new Func<char, bool>(char.IsDigit));
    }

    private bool IsValidNumericUpTo8(string A_0)
    {
        // An empty string passes: it is no longer than 8 characters and contains no non-digit.
        if (A_0.Length > 8)
            return false;
        return A_0.All<char>(new Func<char, bool>(char.IsDigit));
    }

    /// <summary>
    /// Same rule as the other three callbacks: true only when there are no SSL policy errors.
    /// </summary>
    private static bool AcceptValidCertificatesFirst(object A_0, X509Certificate A_1, X509Chain A_2, SslPolicyErrors A_3)
    {
        return A_3 == SslPolicyErrors.None;
    }

    private static bool AcceptValidCertificatesSecond(object A_0, X509Certificate A_1, X509Chain A_2, SslPolicyErrors A_3)
    {
        return A_3 == SslPolicyErrors.None;
    }

    private static bool AcceptValidCertificatesThird(object A_0, X509Certificate A_1, X509Chain A_2, SslPolicyErrors A_3)
    {
        return A_3 == SslPolicyErrors.None;
    }

    /// <summary>
    /// Accepts the server certificate only when SslPolicyErrors reports no problems at all. Any
    /// name mismatch, untrusted chain or missing certificate makes the handshake fail.
    /// </summary>
    private static bool AcceptValidCertificatesFourth(object A_0, X509Certificate A_1, X509Chain A_2, SslPolicyErrors A_3)
    {
        return A_3 == SslPolicyErrors.None;
    }

    internal sealed class ActionItem
    {
        private SortableRank source;

        public ActionItem(SortableRank A_1)
        {
            this.source = A_1;
        }

        public string GetSourceText()
        {
            return this.source.GetTag();
        }

        public int GetSourceCount()
        {
            return this.source.GetRank();
        }

        public int GetSourceIndex()
        {
            return this.source.GetWeight();
        }

        public SortableRank GetSource()
        {
            return this.source;
        }

        public override string ToString()
        {
            return string.Format(Localizer.vx(-826632910), this.source.GetTag());
        }
    }

    internal sealed class KindOption
    {
        private string name;
        private int count;

        public KindOption(string A_1, int A_2)
        {
            this.name = A_1;
            this.count = A_2;
        }

        public string GetName()
        {
            return this.name;
        }

        public void SetName(string A_1)
        {
            this.name = A_1;
        }

        public int GetCount()
        {
            return this.count;
        }

        public void SetCount(int A_1)
        {
            this.count = A_1;
        }

        public override string ToString()
        {
            return string.Format(Localizer.vx(-826632910), this.name);
        }
    }

    /// <summary>
    /// Mode decides dialog behaviour elsewhere, for example 6 in OnBrowseSaveClick. A slot holding
    /// -1 marks it as empty.
    /// </summary>
    internal sealed class ActionStep
    {
        private int Mode;
        private string Title;
        private bool Enabled;
        private int[] Slots;
        private System.Drawing.Color Color = Colors.Available;

        public ActionStep(int A_1, string A_2, bool A_3, int[] A_4, System.Drawing.Color A_5)
        {
            this.Mode = A_1;
            this.Title = A_2;
            this.Enabled = A_3;
            this.Slots = A_4;
            this.Color = A_5;
        }

        public int GetMode()
        {
            return this.Mode;
        }

        public void SetMode(int A_1)
        {
            this.Mode = A_1;
        }

        public string GetTitle()
        {
            return this.Title;
        }

        public void SetTitle(string A_1)
        {
            this.Title = A_1;
        }

        public bool IsEnabled()
        {
            return this.Enabled;
        }

        public void SetEnabled(bool A_1)
        {
            this.Enabled = A_1;
        }

        public int[] GetSlots()
        {
            return this.Slots;
        }

        public void SetSlots(int[] A_1)
        {
            this.Slots = A_1;
        }

        public System.Drawing.Color GetColor()
        {
            return this.Color;
        }

        public void SetColor(System.Drawing.Color A_1)
        {
            this.Color = A_1;
        }

        /// <summary>
        /// Returns the first slot value that is not -1 after position A_1. If there is none, it
        /// returns A_1 itself, which is a position rather than a slot value.
        /// </summary>
        public int FindNextFilled(int A_1)
        {
            for (int index = A_1 + 1; index < this.Slots.Length; ++index)
            {
                if (this.Slots[index] != -1)
                    return this.Slots[index];
            }
            return A_1;
        }

        /// <summary>
        /// Counts the filled slots (those not -1) after position A_1. A start position at or beyond
        /// the last slot gives 0.
        /// </summary>
        public int CountFilled(int A_1)
        {
            int num1 = 0;
            for (int index = A_1 + 1; index < this.Slots.Length; ++index)
            {
                if (this.Slots[index] != -1)
                    ++num1;
            }
            return num1;
        }
    }

    private sealed class RecordCheck
    {
        public ResultState Target;

        /// <summary>
        /// Matches only when the value equals the target's timestamp. Target must be set first, or
        /// this throws.
        /// </summary>
        public bool MatchesValue(long A_0)
        {
            return A_0 == this.Target.GetTimestamp();
        }
    }

    internal sealed class LanguageOption
    {
        private string label;
        private int id;

        public LanguageOption(string A_1, int A_2)
        {
            this.label = A_1;
            this.id = A_2;
        }

        public string GetLabel()
        {
            return this.label;
        }

        public void SetLabel(string A_1)
        {
            this.label = A_1;
        }

        public int GetId()
        {
            return this.id;
        }

        public void SetId(int A_1)
        {
            this.id = A_1;
        }

        public override string ToString()
        {
            return string.Format(Localizer.vx(-826632910), this.label);
        }
    }

    internal sealed class LevelOption
    {
        private string caption;
        private int code;

        public LevelOption(string A_1, int A_2)
        {
            this.caption = A_1;
            this.code = A_2;
        }

        public string GetCaption()
        {
            return this.caption;
        }

        public void SetCaption(string A_1)
        {
            this.caption = A_1;
        }

        public int GetCode()
        {
            return this.code;
        }

        public void SetCode(int A_1)
        {
            this.code = A_1;
        }

        public override string ToString()
        {
            return string.Format(Localizer.vx(-826632910), this.caption);
        }
    }

    internal sealed class CadastralArea
    {
        private int index;
        private SortableRank item;

        public CadastralArea(int A_1, SortableRank A_2)
        {
            this.index = A_1;
            this.item = A_2;
        }

        public int GetIndex()
        {
            return this.index;
        }

        public void SetIndex(int A_1)
        {
            this.index = A_1;
        }

        public SortableRank GetItem()
        {
            return this.item;
        }

        public void SetItem(SortableRank A_1)
        {
            this.item = A_1;
        }

        /// <summary>
        /// The index is padded to six characters so that names line up in lists.
        /// </summary>
        public override string ToString()
        {
            return string.Format(Localizer.vx(-826615052), TextHelpers.PadWithChar(this.index.ToString(), 6, ' '), this.item.GetTag());
        }
    }

    internal sealed class CodeOption
    {
        private string description;
        private int level;

        public CodeOption(string A_1, int A_2)
        {
            this.description = A_1;
            this.level = A_2;
        }

        public string GetDescription()
        {
            return this.description;
        }

        public void SetDescription(string A_1)
        {
            this.description = A_1;
        }

        public int GetLevel()
        {
            return this.level;
        }

        public void SetLevel(int A_1)
        {
            this.level = A_1;
        }

        public override string ToString()
        {
            return string.Format(Localizer.vx(-826632910), this.description);
        }
    }

    internal sealed partial class ComboOption
    {
        private string display;
        private string key;

        public ComboOption(string A_1, string A_2)
        {
            this.display = A_1;
            this.key = A_2;
        }

        public string GetDisplay()
        {
            return this.display;
        }

        public void SetDisplay(string A_1)
        {
            this.display = A_1;
        }

        public string GetKey()
        {
            return this.key;
        }

        public void SetKey(string A_1)
        {
            this.key = A_1;
        }
    }
}
