/*
 * Changes the account password through a remote service client and reports the server's messages
 * in listBox03. It also loads a two-part record plus contact data into the settings controls and
 * builds it back, runs file dialogs, and checks identifiers and codes. ChangePassword sends the
 * request and passes the reply to ProcessPasswordResponse, which returns the worst message
 * severity; only Success or Warning stores the new password. FillFormFromRecord and
 * BuildRecordFromForm are mirror images: a category key decides whether a person field set or a
 * command field set is used. The combo boxes must be populated before any Select method runs,
 * because those methods pick from the items already present.
 */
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
    /// A null reply writes one line and gives Error. A reply whose vysledek list is null counts as
    /// Success and writes nothing. Otherwise a header is written, then one line per server message,
    /// and the worst severity is returned.
    /// </summary>
    private ResultStatus ProcessPasswordResponse(ZmenHesloResponseType response)
    {
        if (response == null)
        {
              this.AddListItem(this.listBox03, string.Format(Localizer.vx(-826644975), new object[0]));
              return ResultStatus.Error;
        }
        if (response.vysledek == null)
        {
              return ResultStatus.Success;
        }
        // The severity is taken from the whole list before any line is written, so the returned
        // status does not depend on the output loop.
        ResultStatus status = this.GetWorstSeverity(response.vysledek);
        this.AddListItem(this.listBox03, string.Format(Localizer.vx(-826646132), new object[0]));
        this.AddListItem(this.listBox03, string.Format(Localizer.vx(-826628901), new object[0]));
        foreach (ZpravaServeruType serverovaZprava in response.vysledek)
        {
            // The kod and uroven of each message are joined and padded to 20 characters with
            // spaces, so the message texts start in the same column on every row.
            this.AddListItem(this.listBox03, string.Format(Localizer.vx(-826634973), TextHelpers.PadWithChar(string.Format(Localizer.vx(-826628776), serverovaZprava.kod, serverovaZprava.uroven.ToString()), 20, ' '), serverovaZprava.Value));
        }
        return status;
    }

    /// <summary>
    /// Runs synchronously on the UI thread. It logs in with GetUserName and GetPassword and sends
    /// newPassword as the new value. Timeout, fault and communication errors abort the client and
    /// are thrown again to the caller. The UI is restored and the client is disposed in every case.
    /// </summary>
    private void ChangePassword(string currentPassword, string newPassword, bool writeSummary)
    {
        ucetClient ucetClient = new ucetClient();
        try
        {
            try
            {
                // Disabling the form stops a second request from being started while this call
                // blocks. The inner finally turns it back on, even when the call throws.
                this.Enabled = false;
                this.UseWaitCursor = true;
                this.Cursor = Cursors.WaitCursor;
                // The delegate is created once and kept in remoteCertCallback04, so later calls
                // reuse the same instance.
                if (remoteCertCallback04 == null)
                    remoteCertCallback04 = new RemoteCertificateValidationCallback(AcceptValidCertificatesFourth);
                // ServicePointManager applies this callback to the whole process, so it also
                // decides certificate checks for other HTTPS requests made afterwards, not only
                // for this client.
                ServicePointManager.ServerCertificateValidationCallback = remoteCertCallback04;
                ucetClient.ClientCredentials.UserName.UserName = this.GetUserName();
                ucetClient.ClientCredentials.UserName.Password = this.GetPassword();
                // Only the URI is replaced, with the value from SettingsStore. The endpoint's
                // configured identity and headers are carried over.
                ucetClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(SettingsStore.GetCadastreAccountUrl()), ucetClient.Endpoint.Address.Identity, ucetClient.Endpoint.Address.Headers);
                // ApplyProxy may return a different binding, which is why its result is assigned
                // back to the endpoint.
                ucetClient.Endpoint.Binding = this.ApplyProxy(ucetClient.Endpoint.Binding);
                ZmenHesloRequestType input = new ZmenHesloRequestType()
                {
                    noveHeslo = newPassword
                };
                ResultStatus status = this.ProcessPasswordResponse(ucetClient.zmenHeslo(input));
                // A Warning result still counts as an accepted change. The password box, the
                // stored setting and the saved config are all updated. SetPassword must come
                // before SaveConfig, or the file would be written with the old password.
                if (status == ResultStatus.Success || status == ResultStatus.Warning)
                {
                    this.passwordBox.Text = newPassword;
                    SettingsStore.SetPassword(newPassword);
                    SettingsStore.SaveConfig();
                }
                // Clearing listBox03 here removes the per-message lines that
                // ProcessPasswordResponse has just written, so only this summary is left on
                // screen.
                if (writeSummary)
                {
                    this.listBox03.Items.Clear();
                    this.AddListItem(this.listBox03, string.Empty);
                    this.AddListItem(this.listBox03, string.Format(Localizer.vx(-826646079), new object[0]));
                    this.AddListItem(this.listBox03, string.Format(Localizer.vx(-826628901), new object[0]));
                    string m;
                    // Warning and Success each get their own text. Any other status, such as
                    // Error, falls into the default text.
                    switch (status)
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
                    this.AddListItem(this.listBox03, string.Format(m, new object[0]));
                }
            }
            catch (TimeoutException ex)
            {
                  // The channel is aborted rather than closed because it may be faulted. After
                  // Abort its state is no longer Opened, so the finally below skips Close.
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
                  // Close is attempted only on an open channel. Created, faulted or already closed
                  // clients go straight to Dispose in the outer finally.
                  if (ucetClient.State == System.ServiceModel.CommunicationState.Opened)
                        ucetClient.Close();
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
    /// Fills comboBox24 with two LanguageOption items carrying ids 1 and 2 and selects the first
    /// one.
    /// </summary>
    private void PopulateCategoryOptions()
    {
        this.comboBox24.Items.Clear();
        this.comboBox24.Items.Add(new MainForm.LanguageOption(Localizer.vx(-826646508), 1));
        this.comboBox24.Items.Add(new MainForm.LanguageOption(Localizer.vx(-826646427), 2));
        this.comboBox24.SelectedIndex = 0;
    }

    /// <summary>
    /// comboBox13 gets the same two keyed items as comboBox14, but in the opposite order. So by
    /// default comboBox13 selects the key from Localizer.vx(-826620713), while comboBox14 selects
    /// the one from Localizer.vx(-826626403).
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
    /// Does a linear search with ordinal, case-sensitive string equality, and the first match wins.
    /// A key that is not found selects index 0 rather than clearing the selection. An empty combo
    /// throws when index 0 is assigned, and an item that is not a ComboOption throws at the foreach
    /// cast.
    /// </summary>
    private void SelectOptionByKey(System.Windows.Forms.ComboBox combo, string key)
    {
        int selected = 0;
        int index = 0;
        foreach (MainForm.ComboOption option in combo.Items)
        {
            if (option.GetKey() == key)
            {
                selected = index;
                break;
            }
            ++index;
        }
        combo.SelectedIndex = selected;
    }

    /// <summary>
    /// Uses the same two keys as the category lists but different display texts. Keys read from a
    /// record through SelectTitleOption are therefore matched against those two values.
    /// </summary>
    private void PopulateTitleOptions(System.Windows.Forms.ComboBox combo)
    {
        combo.Items.Clear();
        combo.Items.Add(new MainForm.ComboOption(Localizer.vx(-826645593), Localizer.vx(-826620713)));
        combo.Items.Add(new MainForm.ComboOption(Localizer.vx(-826645624), Localizer.vx(-826626403)));
        combo.SelectedIndex = 0;
    }

    /// <summary>
    /// Works the same way as SelectOptionByKey: first match by exact key, otherwise index 0.
    /// </summary>
    private void SelectTitleOption(System.Windows.Forms.ComboBox combo, string key)
    {
        int selected = 0;
        int index = 0;
        foreach (MainForm.ComboOption option in combo.Items)
        {
            if (option.GetKey() == key)
            {
                selected = index;
                break;
            }
            ++index;
        }
        combo.SelectedIndex = selected;
    }

    /// <summary>
    /// Holds two items with their own pair of keys. The first one is selected by default.
    /// </summary>
    private void PopulateRegionOptions(System.Windows.Forms.ComboBox combo)
    {
        combo.Items.Clear();
        combo.Items.Add(new MainForm.ComboOption(Localizer.vx(-826645523), Localizer.vx(-826627644)));
        combo.Items.Add(new MainForm.ComboOption(Localizer.vx(-826645560), Localizer.vx(-826645721)));
        combo.SelectedIndex = 0;
    }

    /// <summary>
    /// Works the same way as SelectOptionByKey: an unknown key falls back to the first item.
    /// </summary>
    private void SelectStatusOption(System.Windows.Forms.ComboBox combo, string key)
    {
        int selected = 0;
        int index = 0;
        foreach (MainForm.ComboOption option in combo.Items)
        {
            if (option.GetKey() == key)
            {
                selected = index;
                break;
            }
            ++index;
        }
        combo.SelectedIndex = selected;
    }

    /// <summary>
    /// Holds five items, and the first and third share the key from Localizer.vx(-826626403). Since
    /// the Select methods stop at the first match, selecting that key always lands on index 0 and
    /// never on index 2.
    /// </summary>
    private void PopulateContactOptions(System.Windows.Forms.ComboBox combo)
    {
        combo.Items.Clear();
        combo.Items.Add(new MainForm.ComboOption(Localizer.vx(-826645713), Localizer.vx(-826626403)));
        combo.Items.Add(new MainForm.ComboOption(Localizer.vx(-826645736), Localizer.vx(-826620713)));
        combo.Items.Add(new MainForm.ComboOption(Localizer.vx(-826645648), Localizer.vx(-826626403)));
        combo.Items.Add(new MainForm.ComboOption(Localizer.vx(-826645681), Localizer.vx(-826645832)));
        combo.Items.Add(new MainForm.ComboOption(Localizer.vx(-826645888), Localizer.vx(-826645819)));
        combo.SelectedIndex = 0;
    }

    /// <summary>
    /// Works the same way as SelectOptionByKey: an unknown key falls back to the first item.
    /// </summary>
    private void SelectSuffixOption(System.Windows.Forms.ComboBox combo, string key)
    {
        int selected = 0;
        int index = 0;
        foreach (MainForm.ComboOption option in combo.Items)
        {
            if (option.GetKey() == key)
            {
                selected = index;
                break;
            }
            ++index;
        }
        combo.SelectedIndex = selected;
    }

    /// <summary>
    /// The secondary part fills comboBox13 and the first field set, the primary part fills
    /// comboBox14 and the second set, and the tertiary data fills comboBox23 and three text boxes.
    /// Each part must really be a PersonName when its category equals the key from
    /// Localizer.vx(-826626403), and a LabeledCommand otherwise. If not, the as cast yields null
    /// and the next member call throws.
    /// </summary>
    private void FillFormFromRecord(ConfigBundle bundle)
    {
        this.SelectOptionByKey(this.comboBox13, bundle.GetSecondaryConfig().GetPart().GetCategory());
        if (bundle.GetSecondaryConfig().GetPart().GetCategory() == Localizer.vx(-826626403))
        {
            PersonName personName = bundle.GetSecondaryConfig().GetPart() as PersonName;
            this.textBox42.Text = personName.GetAlias();
            this.textBox41.Text = personName.GetFirstName();
            this.textBox40.Text = personName.GetLastName();
            this.textBox39.Text = personName.GetNickname();
            // ParseExact with the invariant culture needs the suffix to match the format from
            // Localizer.vx(-826625037) exactly. Any other text throws FormatException and leaves
            // the rest of the form unfilled.
            this.dateTimePicker01.Value = DateTime.ParseExact(personName.GetSuffix(), Localizer.vx(-826625037), CultureInfo.InvariantCulture);
            this.textBox45.Text = personName.GetPrefix();
            this.textBox47.Text = personName.GetRegion();
            this.textBox46.Text = personName.GetReference();
            this.textBox52.Text = personName.GetCode();
            this.textBox51.Text = personName.GetTitle();
            // An author key that is not among comboBox15's items leaves the first title option
            // selected.
            this.SelectTitleOption(this.comboBox15, personName.GetAuthor());
            this.textBox84.Text = personName.GetPath();
            this.textBox50.Text = personName.GetNotes();
            this.textBox49.Text = personName.GetStatus();
            this.textBox48.Text = personName.GetOwner();
            this.SelectSuffixOption(this.comboBox16, personName.GetDate());
        }
        else
        {
            // Command parts have no date field, so the date picker keeps whatever value it had
            // before.
            LabeledCommand command = bundle.GetSecondaryConfig().GetPart() as LabeledCommand;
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
        // Repeats the secondary logic for the primary part, targeting the second set of controls.
        this.SelectOptionByKey(this.comboBox14, bundle.GetPrimaryConfig().GetPart().GetCategory());
        if (bundle.GetPrimaryConfig().GetPart().GetCategory() == Localizer.vx(-826626403))
        {
            PersonName personName = bundle.GetPrimaryConfig().GetPart() as PersonName;
            this.textBox72.Text = personName.GetAlias();
            this.textBox71.Text = personName.GetFirstName();
            this.textBox70.Text = personName.GetLastName();
            this.textBox69.Text = personName.GetNickname();
            // The same exact-format rule as for dateTimePicker01 applies here.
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
            LabeledCommand command = bundle.GetPrimaryConfig().GetPart() as LabeledCommand;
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
        // The tertiary values fill controls directly with no category branch. GetFirst is looked
        // up as a key in comboBox23, with a fallback to the first item.
        this.SelectStatusOption(this.comboBox23, bundle.GetTertiaryConfig().GetFirst());
        this.textBox81.Text = bundle.GetTertiaryConfig().GetSecond();
        this.textBox82.Text = bundle.GetTertiaryConfig().GetThird();
        this.textBox83.Text = bundle.GetTertiaryConfig().GetFourth();
    }

    /// <summary>
    /// The selection in comboBox13 decides the type of the secondary part, which is wrapped in a
    /// SummaryExporter. comboBox14 does the same for the primary part, which is wrapped in a
    /// SummaryNode. Every combo read here must have a selected item, or the as cast gives null and
    /// GetKey throws.
    /// </summary>
    private ConfigBundle BuildRecordFromForm()
    {
        RecordBase secondaryPart = null;
        if ((this.comboBox13.SelectedItem as MainForm.ComboOption).GetKey() == Localizer.vx(-826626403))
        {
            // The date is written as text in the same format that FillFormFromRecord parses with.
            // The constructor takes the region and reference fields last, even though the form
            // shows them between other fields.
            secondaryPart = new PersonName(this.textBox42.Text, this.textBox41.Text, this.textBox40.Text, this.textBox39.Text, this.dateTimePicker01.Value.ToString(Localizer.vx(-826625037)), this.textBox45.Text, this.textBox52.Text, this.textBox51.Text, (this.comboBox15.SelectedItem as MainForm.ComboOption).GetKey(), this.textBox84.Text, this.textBox50.Text, this.textBox49.Text, this.textBox48.Text, (this.comboBox16.SelectedItem as MainForm.ComboOption).GetKey(), this.textBox47.Text, this.textBox46.Text);
        }
        else
            secondaryPart = new LabeledCommand(this.textBox55.Text, this.textBox54.Text, this.textBox53.Text, this.textBox60.Text, this.textBox59.Text, (this.comboBox18.SelectedItem as MainForm.ComboOption).GetKey(), this.textBox85.Text, this.textBox58.Text, this.textBox57.Text, this.textBox56.Text, (this.comboBox17.SelectedItem as MainForm.ComboOption).GetKey(), this.textBox101.Text, this.textBox100.Text);
        // The exporter is built from the secondary part, so the secondary data ends up as the
        // second constructor argument of the bundle.
        SummaryExporter exporter = new SummaryExporter(secondaryPart);
        RecordBase primaryPart = null;
        if ((this.comboBox14.SelectedItem as MainForm.ComboOption).GetKey() == Localizer.vx(-826626403))
        {
            primaryPart = new PersonName(this.textBox72.Text, this.textBox71.Text, this.textBox70.Text, this.textBox69.Text, this.dateTimePicker02.Value.ToString(Localizer.vx(-826625037)), this.textBox68.Text, this.textBox65.Text, this.textBox64.Text, (this.comboBox20.SelectedItem as MainForm.ComboOption).GetKey(), this.textBox86.Text, this.textBox63.Text, this.textBox62.Text, this.textBox61.Text, (this.comboBox19.SelectedItem as MainForm.ComboOption).GetKey(), this.textBox67.Text, this.textBox66.Text);
        }
        else
            primaryPart = new LabeledCommand(this.textBox75.Text, this.textBox74.Text, this.textBox73.Text, this.textBox80.Text, this.textBox79.Text, (this.comboBox22.SelectedItem as MainForm.ComboOption).GetKey(), this.textBox87.Text, this.textBox78.Text, this.textBox77.Text, this.textBox76.Text, (this.comboBox21.SelectedItem as MainForm.ComboOption).GetKey(), this.textBox103.Text, this.textBox102.Text);
        // The node is built from the primary part and becomes the first constructor argument of
        // ConfigBundle.
        SummaryNode node = new SummaryNode(primaryPart);
        // The contact data comes from comboBox23's key plus three text boxes, in the same order
        // FillFormFromRecord reads them.
        ContactInfo contact = new ContactInfo((this.comboBox23.SelectedItem as MainForm.ComboOption).GetKey(), this.textBox81.Text, this.textBox82.Text, this.textBox83.Text);
        return new ConfigBundle(node, exporter, contact);
    }

    /// <summary>
    /// The chosen path is written to textBox88 only when the dialog returns OK, so cancelling keeps
    /// the previous text. AppException is caught before Exception so that it goes to its own
    /// handler.
    /// </summary>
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
            this.errorHandler.HandleAppException(ex, true);
        }
        catch (Exception ex)
        {
            this.errorHandler.HandleException(ex, true);
        }
    }

    /// <summary>
    /// When the selected step's mode is 6, the dialog uses the same filter as the open dialog plus
    /// its own title. Any other mode gets the other filter and title. A path is written to
    /// textBox89 only on OK.
    /// </summary>
    private void OnBrowseSaveClick(object sender, EventArgs e)
    {
        try
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                MainForm.ActionStep step = this.GetSelectedSettingsStep();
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

    /// <summary>
    /// Only 10-character values are parsed. A 9-character value passes whatever its characters, so
    /// 12345678X is accepted. A null value throws at the Length check.
    /// </summary>
    private bool IsValidIdentificationNumber(string value)
    {
        if (value.Length != 9 && value.Length != 10)
            return false;
        // A 10-character value passes only if it reads as a whole number divisible by 11. For
        // example, 7801011235 leaves remainder 0 when divided by 11 and passes, while 7801011234
        // leaves remainder 10 and fails, and so does text that is not a number.
        long number;
        if (value.Length == 10 && (!long.TryParse(value, out number) || number % 11L != 0L))
            return false;
        return true;
    }

    /// <summary>
    /// Exactly five characters, all digits, are required; 12000 passes and 1200A fails.
    /// char.IsDigit accepts any Unicode decimal digit, not only 0 to 9.
    /// </summary>
    private bool IsValidPostalCode(string value)
    {
        if (value.Length != 5)
            return false;
        return value.All(char.IsDigit);
    }

    /// <summary>
    /// Empty text passes, because All returns true on an empty sequence. Nine digits or any
    /// non-digit character fail.
    /// </summary>
    private bool IsValidNumericUpTo8(string value)
    {
        if (value.Length > 8)
            return false;
        return value.All(char.IsDigit);
    }

    /// <summary>
    /// Accepts a server certificate only when the platform reported no SSL policy errors. The other
    /// three callbacks below have identical bodies.
    /// </summary>
    private static bool AcceptValidCertificatesFirst(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
    {
        return errors == SslPolicyErrors.None;
    }

    private static bool AcceptValidCertificatesSecond(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
    {
        return errors == SslPolicyErrors.None;
    }

    private static bool AcceptValidCertificatesThird(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
    {
        return errors == SslPolicyErrors.None;
    }

    /// <summary>
    /// This is the callback that ChangePassword installs through remoteCertCallback04.
    /// </summary>
    private static bool AcceptValidCertificatesFourth(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
    {
        return errors == SslPolicyErrors.None;
    }

    /// <summary>
    /// Wraps a SortableRank for display in a list. GetSourceCount returns the rank and
    /// GetSourceIndex returns the weight, so the getter names do not match the values underneath.
    /// </summary>
    internal sealed class ActionItem
    {
        private SortableRank source;

        public ActionItem(SortableRank source)
        {
            this.source = source;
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

        /// <summary>
        /// List and combo controls show an item through ToString, so this format decides the
        /// visible text.
        /// </summary>
        public override string ToString()
        {
            return string.Format(Localizer.vx(-826632910), this.source.GetTag());
        }
    }

    /// <summary>
    /// A mutable name and count pair. Only the name appears in its ToString text.
    /// </summary>
    internal sealed class KindOption
    {
        private string name;
        private int count;

        public KindOption(string name, int count)
        {
            this.name = name;
            this.count = count;
        }

        public string GetName()
        {
            return this.name;
        }

        public void SetName(string name)
        {
            this.name = name;
        }

        public int GetCount()
        {
            return this.count;
        }

        public void SetCount(int count)
        {
            this.count = count;
        }

        public override string ToString()
        {
            return string.Format(Localizer.vx(-826632910), this.name);
        }
    }

    /// <summary>
    /// Describes one selectable step: a mode number, a title, an enabled flag, a slot array in
    /// which -1 marks an empty slot, and a color. The array reference is stored as given, so later
    /// changes made through the caller's array are visible here.
    /// </summary>
    internal sealed class ActionStep
    {
        private int Mode;
        private string Title;
        private bool Enabled;
        private int[] Slots;
        /// <summary>
        /// This initial color is always overwritten by the constructor, so it only matters for code
        /// that reads the field before construction ends.
        /// </summary>
        private System.Drawing.Color Color = Colors.Available;

        public ActionStep(int mode, string title, bool enabled, int[] slots, System.Drawing.Color color)
        {
            this.Mode = mode;
            this.Title = title;
            this.Enabled = enabled;
            this.Slots = slots;
            this.Color = color;
        }

        public int GetMode()
        {
            return this.Mode;
        }

        public void SetMode(int mode)
        {
            this.Mode = mode;
        }

        public string GetTitle()
        {
            return this.Title;
        }

        public void SetTitle(string title)
        {
            this.Title = title;
        }

        public bool IsEnabled()
        {
            return this.Enabled;
        }

        public void SetEnabled(bool enabled)
        {
            this.Enabled = enabled;
        }

        public int[] GetSlots()
        {
            return this.Slots;
        }

        public void SetSlots(int[] slots)
        {
            this.Slots = slots;
        }

        public System.Drawing.Color GetColor()
        {
            return this.Color;
        }

        public void SetColor(System.Drawing.Color color)
        {
            this.Color = color;
        }

        /// <summary>
        /// Returns the first slot value that is not -1 after the given position. If there is none, it
        /// returns the position itself, which is a position rather than a slot value.
        /// </summary>
        public int FindNextFilled(int position)
        {
            // With Slots {4, -1, 7, -1}, FindNextFilled(0) skips index 1 and returns 7 from index
            // 2. FindNextFilled(2) finds nothing and returns 2. A position of -1 starts the search
            // at index 0.
            for (int index = position + 1; index < this.Slots.Length; ++index)
            {
                if (this.Slots[index] != -1)
                    return this.Slots[index];
            }
            return position;
        }

        /// <summary>
        /// Counts the filled slots (those not -1) after the given position. A start position at or beyond
        /// the last slot gives 0.
        /// </summary>
        public int CountFilled(int position)
        {
            // With Slots {4, -1, 7, -1}, CountFilled(0) gives 1, and CountFilled(-1) counts the
            // whole array and gives 2.
            int count = 0;
            for (int index = position + 1; index < this.Slots.Length; ++index)
            {
                if (this.Slots[index] != -1)
                    ++count;
            }
            return count;
        }
    }

    private sealed class RecordCheck
    {
        public ResultState Target;

        /// <summary>
        /// Matches only when the value equals the target's id. Target must be set first, or
        /// this throws.
        /// </summary>
        public bool MatchesValue(long value)
        {
            return value == this.Target.GetId();
        }
    }

    /// <summary>
    /// PopulateCategoryOptions creates these with ids 1 and 2; the label is the visible text.
    /// </summary>
    internal sealed class LanguageOption
    {
        private string label;
        private int id;

        public LanguageOption(string label, int id)
        {
            this.label = label;
            this.id = id;
        }

        public string GetLabel()
        {
            return this.label;
        }

        public void SetLabel(string label)
        {
            this.label = label;
        }

        public int GetId()
        {
            return this.id;
        }

        public void SetId(int id)
        {
            this.id = id;
        }

        public override string ToString()
        {
            return string.Format(Localizer.vx(-826632910), this.label);
        }
    }

    /// <summary>
    /// Pairs a caption with an integer code. Only the caption is shown through ToString.
    /// </summary>
    internal sealed class LevelOption
    {
        private string caption;
        private int code;

        public LevelOption(string caption, int code)
        {
            this.caption = caption;
            this.code = code;
        }

        public string GetCaption()
        {
            return this.caption;
        }

        public void SetCaption(string caption)
        {
            this.caption = caption;
        }

        public int GetCode()
        {
            return this.code;
        }

        public void SetCode(int code)
        {
            this.code = code;
        }

        public override string ToString()
        {
            return string.Format(Localizer.vx(-826632910), this.caption);
        }
    }

    /// <summary>
    /// ToString pads the index to six characters with spaces through PadWithChar before the tag, so
    /// tags line up across rows. For example, index 42 takes up six characters.
    /// </summary>
    internal sealed class CadastralArea
    {
        private int index;
        private SortableRank item;

        public CadastralArea(int index, SortableRank item)
        {
            this.index = index;
            this.item = item;
        }

        public int GetIndex()
        {
            return this.index;
        }

        public void SetIndex(int index)
        {
            this.index = index;
        }

        public SortableRank GetItem()
        {
            return this.item;
        }

        public void SetItem(SortableRank item)
        {
            this.item = item;
        }

        public override string ToString()
        {
            return string.Format(Localizer.vx(-826615052), TextHelpers.PadWithChar(this.index.ToString(), 6, ' '), this.item.GetTag());
        }
    }

    /// <summary>
    /// Pairs a description with a level. Only the description is shown through ToString.
    /// </summary>
    internal sealed class CodeOption
    {
        private string description;
        private int level;

        public CodeOption(string description, int level)
        {
            this.description = description;
            this.level = level;
        }

        public string GetDescription()
        {
            return this.description;
        }

        public void SetDescription(string description)
        {
            this.description = description;
        }

        public int GetLevel()
        {
            return this.level;
        }

        public void SetLevel(int level)
        {
            this.level = level;
        }

        public override string ToString()
        {
            return string.Format(Localizer.vx(-826632910), this.description);
        }
    }

    internal sealed partial class ComboOption
    {
        /// <summary>
        /// The key is the value that every Select method and BuildRecordFromForm compare, using
        /// exact string equality. Two options may share a key, and then only the first of them can
        /// be selected by key.
        /// </summary>
        private string display;
        private string key;

        public ComboOption(string display, string key)
        {
            this.display = display;
            this.key = key;
        }

        public string GetDisplay()
        {
            return this.display;
        }

        public void SetDisplay(string display)
        {
            this.display = display;
        }

        public string GetKey()
        {
            return this.key;
        }

        public void SetKey(string key)
        {
            this.key = key;
        }
    }
}
