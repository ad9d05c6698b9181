/*
 * Drives a settings wizard and looks up parcels through the cadastre search client. The wizard
 * shows one tab page at a time by moving that page's controls into panel04, and a stack of visited
 * page numbers (settingsHistory) records the path taken. Each Next click first commits the page on
 * top of that stack with TryCommitStep, then asks ComputeNextStep for the next page from the
 * selected ActionStep. FindParcelId and TryLoadParcel each send a single najdiParcelu query, by
 * parcel fields or by id, and both encode missing fields with the same 0 and -1 values.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using PrineZo.CuzkVyhledat;

public sealed partial class MainForm : Form
{
	/// <summary>
	/// Resolves the service's parcel id. A nonzero id is returned straight away.
	/// Otherwise the service is searched by cadastral area code and stem number, plus the
	/// subdivision when there is one, and the first entry whose fields all match is used. The
	/// method returns 0 when nothing matches. Timeout, fault and communication errors abort the
	/// client and are rethrown.
	/// </summary>
	private long FindParcelId(ResultState parcel)
	{
		NajdiParceluRequestType najdiParceluRequestType;
		// A nonzero id is taken as one found earlier, so the network call is skipped.
		if (parcel.GetId() != 0L)
		{
			return parcel.GetId();
		}
		NajdiParceluResponseType najdiParceluResponseType;
		// The request's ItemsElementName and Items arrays are parallel: each position pairs a
		// field kind with its string value, so both arrays must keep the same length and order.
		using (vyhledatClient vyhledatClient = new vyhledatClient())
		{
			ResultStatus resultStatus;
			try
			{
				vyhledatClient.ClientCredentials.UserName.UserName = GetUserName();
				vyhledatClient.ClientCredentials.UserName.Password = GetPassword();
				vyhledatClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(SettingsStore.GetCadastreSearchUrl()), vyhledatClient.Endpoint.Address.Identity, vyhledatClient.Endpoint.Address.Headers);
				vyhledatClient.Endpoint.Binding = ApplyProxy(vyhledatClient.Endpoint.Binding);
				najdiParceluRequestType = new NajdiParceluRequestType();
				najdiParceluResponseType = null;
				// An offset of 0 means the parcel has no subdivision, so only two fields are sent.
				// For example, rank 123, number 45 and offset 0 give Items {"123", "45"}, while
				// offset 2 gives {"123", "45", "2"}.
				if (parcel.GetOffset() == 0)
				{
					najdiParceluRequestType.ItemsElementName = new ItemsChoiceType[]
					{
						ItemsChoiceType.katastrUzemiKod,
						ItemsChoiceType.kmenoveCislo
					};
					najdiParceluRequestType.Items = new string[]
					{
						parcel.GetRank().ToString(),
						parcel.GetNumber().ToString()
					};
				}
				else
				{
					najdiParceluRequestType.ItemsElementName = new ItemsChoiceType[]
					{
						ItemsChoiceType.katastrUzemiKod,
						ItemsChoiceType.kmenoveCislo,
						ItemsChoiceType.poddeleni
					};
					najdiParceluRequestType.Items = new string[]
					{
						parcel.GetRank().ToString(),
						parcel.GetNumber().ToString(),
						parcel.GetOffset().ToString()
					};
				}
				najdiParceluResponseType = vyhledatClient.najdiParcelu(najdiParceluRequestType);
				// A status other than Success aborts the lookup with an exception that names the
				// parcel and the status.
				resultStatus = this.GetOverallStatus(najdiParceluResponseType.vysledek);
				if (resultStatus != ResultStatus.Success)
				{
					throw new FailedStatusSource(ErrorCode.eErrorResultSearching, string.Format(Messages.ResourceString16(), parcel.BuildDescription(), resultStatus.ToString()));
				}
				ParcelaType[] parcelaList = najdiParceluResponseType.ParcelaList;
				for (int i = 0; i < parcelaList.Length; i++)
				{
					ParcelaType parcelaType = parcelaList[i];
					// Every field must match. The sentinels map to a null service field: offset 0
					// expects no subdivision, repeat 0 expects no dil, pending id -1 expects no
					// typZE and index -1 expects no katuzePuv. TryLoadParcel turns empty fields
					// back into these same values, so a parcel it loads matches itself here.
					if (((parcelaType.parcelaType == ParcelaTypeType.PKN) ? Localizer.vx(-826634612) : Localizer.vx(-826634548)) == parcel.GetLabel() && ((parcelaType.druhCislovaniPar == DruhCislovaniParType.Item2) ? 2 : 1) == parcel.GetMode() && parcelaType.kmenoveCislo == parcel.GetNumber().ToString() && parcelaType.poddeleniCisla == ((parcel.GetOffset() == 0) ? null : parcel.GetOffset().ToString()) && parcelaType.dil == ((parcel.GetRepeat() == 0) ? null : parcel.GetRepeat().ToString()) && parcelaType.typZE == ((parcel.GetPendingId() == -1) ? null : parcel.GetPendingId().ToString()) && parcelaType.katuzeKod == parcel.GetRank().ToString() && parcelaType.katuzePuv == ((parcel.GetIndex() == -1) ? null : parcel.GetIndex().ToString()))
					{
						return Convert.ToInt64(parcelaType.idParcely);
					}
				}
			}
			catch (TimeoutException ex)
			{
				// Abort is used instead of Close on a faulted channel. The finally block below
				// then sees a state other than Opened and skips Close.
				vyhledatClient.Abort();
				throw ex;
			}
			catch (System.ServiceModel.FaultException ex2)
			{
				vyhledatClient.Abort();
				throw ex2;
			}
			catch (System.ServiceModel.CommunicationException ex3)
			{
				vyhledatClient.Abort();
				throw ex3;
			}
			finally
			{
				if (vyhledatClient.State == System.ServiceModel.CommunicationState.Opened)
				{
					vyhledatClient.Close();
				}
			}
			// Reached only when the query succeeded but no returned entry matched every field.
			return 0L;
		}
	}

	/// <summary>
	/// Loads the parcel with the given service id into a new ResultState. Only the first returned
	/// entry is used, and the method returns false when the list is empty. Number and cadastral
	/// area code are converted with Convert.ToInt32. A FormatException from that conversion is not
	/// one of the caught types, so it passes to the caller after the finally block has run. Empty
	/// optional fields become 0 (offset, repeat) or -1 (pending id, index).
	/// </summary>
	private bool TryLoadParcel(long parcelId, out ResultState parcel)
	{
		parcel = new ResultState();
		vyhledatClient vyhledatClient = new vyhledatClient();
		try
		{
			vyhledatClient.ClientCredentials.UserName.UserName = GetUserName();
			vyhledatClient.ClientCredentials.UserName.Password = GetPassword();
			vyhledatClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(SettingsStore.GetCadastreSearchUrl()), vyhledatClient.Endpoint.Address.Identity, vyhledatClient.Endpoint.Address.Headers);
			vyhledatClient.Endpoint.Binding = ApplyProxy(vyhledatClient.Endpoint.Binding);
			NajdiParceluRequestType najdiParceluRequestType = new NajdiParceluRequestType();
			NajdiParceluResponseType najdiParceluResponseType = null;
			najdiParceluRequestType.ItemsElementName = new ItemsChoiceType[]
			{
				ItemsChoiceType.parcelaId
			};
			najdiParceluRequestType.Items = new string[]
			{
				parcelId.ToString()
			};
			najdiParceluResponseType = vyhledatClient.najdiParcelu(najdiParceluRequestType);
			ResultStatus resultStatus = this.GetOverallStatus(najdiParceluResponseType.vysledek);
			if (resultStatus != ResultStatus.Success)
			{
				throw new FailedStatusSource(ErrorCode.eErrorResultSearching, string.Format(Messages.ResourceString17(), parcelId, resultStatus.ToString()));
			}
			ParcelaType[] parcelaList = najdiParceluResponseType.ParcelaList;
			for (int i = 0; i < parcelaList.Length; i++)
			{
				ParcelaType parcelaType = parcelaList[i];
				parcel.SetLabel(((parcelaType.parcelaType == ParcelaTypeType.PKN) ? Localizer.vx(-826634612) : Localizer.vx(-826634548)));
				// Numbering kind Item2 is stored as mode 2, and every other kind as mode 1, the
				// same mapping FindParcelId compares against.
				parcel.SetMode(((parcelaType.druhCislovaniPar == DruhCislovaniParType.Item2) ? 2 : 1));
				parcel.SetNumber(Convert.ToInt32(parcelaType.kmenoveCislo));
				parcel.SetOffset(((parcelaType.poddeleniCisla == null || parcelaType.poddeleniCisla.Length == 0) ? 0 : Convert.ToInt32(parcelaType.poddeleniCisla)));
				parcel.SetRepeat(((parcelaType.dil == null || parcelaType.dil.Length == 0) ? 0 : Convert.ToInt32(parcelaType.dil)));
				parcel.SetPendingId(((parcelaType.typZE == null || parcelaType.typZE.Length == 0) ? -1 : Convert.ToInt32(parcelaType.typZE)));
				parcel.SetRank(Convert.ToInt32(parcelaType.katuzeKod));
				parcel.SetIndex(((parcelaType.katuzePuv == null || parcelaType.katuzePuv.Length == 0) ? -1 : Convert.ToInt32(parcelaType.katuzePuv)));
				// Returning inside the loop means any later entries are ignored.
				return true;
			}
		}
		catch (TimeoutException ex)
		{
			vyhledatClient.Abort();
			throw ex;
		}
		catch (System.ServiceModel.FaultException ex2)
		{
			vyhledatClient.Abort();
			throw ex2;
		}
		catch (System.ServiceModel.CommunicationException ex3)
		{
			vyhledatClient.Abort();
			throw ex3;
		}
		finally
		{
			if (vyhledatClient.State == System.ServiceModel.CommunicationState.Opened)
			{
				vyhledatClient.Close();
			}
			if (vyhledatClient != null)
			{
				((IDisposable)vyhledatClient).Dispose();
			}
		}
		return false;
	}

	/// <summary>
	/// Sets up the wizard's first page and loads the stored settings into its fields. tabControl01
	/// is taken out of the panel, so its pages are only reached by moving their controls.
	/// SwitchTabPage is called with -1 because no page has controls in the panel yet, which skips
	/// the move-back loop.
	/// </summary>
	private void InitializeSettingsWizard()
	{
		panel04.Controls.Remove(tabControl01);
		this.SwitchTabPage(-1, 0);
		// Page 0 is the root of the history, so Back never pops past it in normal use.
		this.settingsHistory.Push(0);
		this.FillActionList();
		// The stored login and password go into both the page 1 boxes and the page 2 boxes, so
		// either page starts with the current values.
		textBox23.Text = primaryInputBox.Text = SettingsStore.GetLogin();
		passwordBox.Text = (textBox22.Text = SettingsStore.GetPassword());
		certificatePathDefaultBox.Text = SettingsStore.GetCertificatePath();
		certificatePasswordDefaultBox.Text = SettingsStore.GetCertificatePassword();
		checkBox11.Checked = SettingsStore.GetCertificatePasswordSaved();
		this.PopulatePrimaryOptions();
		this.PopulateSecondaryOptions();
		this.PopulateTitleOptions(comboBox15);
		this.PopulateTitleOptions(comboBox18);
		this.PopulateTitleOptions(comboBox20);
		this.PopulateTitleOptions(comboBox22);
		this.PopulateContactOptions(comboBox16);
		this.PopulateContactOptions(comboBox17);
		this.PopulateContactOptions(comboBox19);
		this.PopulateContactOptions(comboBox21);
		this.PopulateRegionOptions(comboBox23);
		this.PopulateCategoryOptions();
		// Runs after all the combo boxes are populated, so their items already exist when the
		// stored bundle is written into the form.
		this.FillFormFromRecord(SettingsStore.LoadBundle());
	}

	/// <summary>
	/// Rebuilds the list of available actions and keeps the earlier selection. With several
	/// selected indices, the last one enumerated is kept.
	/// </summary>
	private void FillActionList()
	{
		int selected = -1;
		IEnumerator enumerator = this.listView03.SelectedIndices.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				selected = (int)enumerator.Current;
			}
		}
		finally
		{
			IDisposable disposable = enumerator as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
		// Each step gets a 15-slot page array, one slot per tab page. A slot holds its own page
		// number or -1. Every step includes page 0 and final page 14. For example, the fourth step
		// lists pages 0, 5, 6, 7, 8, 9, 11 and 14, and the fifth and sixth steps both use page 4.
		this.settingsSteps.Clear();
		this.settingsSteps.Add(new MainForm.ActionStep(1, Localizer.vx(-826644029), false, new int[]
		{
			0,
			1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			14
		}, Colors.Available));
		this.settingsSteps.Add(new MainForm.ActionStep(2, Localizer.vx(-826644110), false, new int[]
		{
			0,
			-1,
			2,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			14
		}, Colors.Available));
		this.settingsSteps.Add(new MainForm.ActionStep(4, Localizer.vx(-826644335), false, new int[]
		{
			0,
			-1,
			-1,
			3,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			14
		}, Colors.Highlighted));
		this.settingsSteps.Add(new MainForm.ActionStep(5, Localizer.vx(-826644225), false, new int[]
		{
			0,
			-1,
			-1,
			-1,
			-1,
			5,
			6,
			7,
			8,
			9,
			-1,
			11,
			-1,
			-1,
			14
		}, Colors.Highlighted));
		this.settingsSteps.Add(new MainForm.ActionStep(6, Localizer.vx(-826644378), false, new int[]
		{
			0,
			-1,
			-1,
			-1,
			4,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			14
		}, Colors.Highlighted));
		this.settingsSteps.Add(new MainForm.ActionStep(7, Localizer.vx(-826643541), false, new int[]
		{
			0,
			-1,
			-1,
			-1,
			4,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			-1,
			14
		}, Colors.Highlighted));
		// List items are added in the same order as settingsSteps, so a ListView index can be used
		// directly as an index into settingsSteps.
		this.listView03.Items.Clear();
		for (int i = 0; i < this.settingsSteps.Count; i++)
		{
			ListViewItem listViewItem = new ListViewItem(this.settingsSteps[i].GetTitle());
			listViewItem.ForeColor = this.settingsSteps[i].GetColor();
			this.listView03.Items.Add(listViewItem);
		}
		// Keeps the restored selection visible while the list does not have focus.
		this.listView03.HideSelection = false;
		if (selected >= 0)
		{
			this.listView03.Items[selected].Selected = true;
		}
	}

	/// <summary>
	/// Throws unless exactly one action is selected. Callers on later pages rely on the selection
	/// made on page 0 still being in place.
	/// </summary>
	private MainForm.ActionStep GetSelectedSettingsStep()
	{
		if (this.listView03.SelectedItems.Count != 1)
		{
			throw new FailedStatusSource(ErrorCode.eErrorBadFormatData, string.Format(Messages.ResourceString19(), new object[0]));
		}
		return this.settingsSteps[this.listView03.SelectedIndices[0]];
	}

	/// <summary>
	/// Returns the wizard to page 0 from page current and resets the history to the single root
	/// entry. It also restores the page-0 button states: button07 is hidden and gets its default
	/// text, and button06 is enabled again.
	/// </summary>
	private void ReturnToStart(int current)
	{
		this.SwitchTabPage(current, 0);
		this.settingsHistory.Clear();
		this.settingsHistory.Push(0);
		this.button07.Text = Localizer.vx(-826616268);
		this.button07.Visible = false;
		this.button06.Enabled = true;
	}

	/// <summary>
	/// Moves the panel's controls back into tab page <paramref name="from"/>, then moves the
	/// controls of page <paramref name="to"/> into the panel. Both loops run backwards, because
	/// removing a control shifts the indices of the ones after it.
	/// </summary>
	private void SwitchTabPage(int from, int to)
	{
		if (from > -1)
		{
			for (int i = this.panel04.Controls.Count - 1; i >= 0; i--)
			{
				Control control = this.panel04.Controls[i];
				this.panel04.Controls.Remove(control);
				this.tabControl01.TabPages[from].Controls.Add(control);
			}
		}
		// The count is read before the loop because each Remove shrinks the collection.
		int count = this.tabControl01.TabPages[to].Controls.Count;
		if (this.tabControl01.TabPages[to].Tag != null)
		{
			this.settingsHeaderBox.Text = this.tabControl01.TabPages[to].Tag.ToString();
		}
		// The hint is set before ApplyStepUi so that pages 2 and 4 can replace it with their own
		// button text.
		this.button06.Text = this.GetStepHint(to);
		for (int j = count - 1; j >= 0; j--)
		{
			Control control2 = this.tabControl01.TabPages[to].Controls[j];
			this.tabControl01.TabPages[to].Controls.Remove(control2);
			this.panel04.Controls.Add(control2);
		}
		this.ApplyStepUi(to);
	}

	// Next click.
	private void OnNextClick(object sender, EventArgs e)
	{
		try
		{
			string message = string.Empty;
			// False with an empty message blocks the move silently. False with a message shows that
			// message.
			if (this.TryCommitStep(out message))
			{
				int next = this.ComputeNextStep();
				if (next < this.tabControl01.TabCount)
				{
					// Peek still returns the page being left, because the new page is pushed only
					// after the switch.
					this.SwitchTabPage(this.settingsHistory.Peek(), next);
					this.settingsHistory.Push(next);
					this.button08.Enabled = true;
					MainForm.ActionStep step = this.GetSelectedSettingsStep();
					// On the last tab page, or when CountFilled reports nothing for the new page,
					// the wizard is treated as finished. Next and Back are disabled, then hidden
					// by copying Enabled into Visible, and button07 gets the text that
					// OnCancelClick checks.
					if (next == this.tabControl01.TabCount - 1 || step.CountFilled(next) == 0)
					{
						this.button06.Enabled = false;
						this.button08.Enabled = false;
						this.button07.Text = Messages.ResourceString1();
						this.button08.Visible = this.button08.Enabled;
						this.button06.Visible = this.button06.Enabled;
					}
					else if (next > 0)
					{
						this.button07.Visible = true;
					}
					this.OnSettingsStepChanged(next);
					return;
				}
			}
			else if (message.Length > 0)
			{
				MessageBox.Show(message, Localizer.vx(-826627781), MessageBoxButtons.OK);
			}
		}
		catch (AppException appException)
		{
			errorHandler.HandleAppException(appException, true);
		}
		catch (Exception ex)
		{
			errorHandler.HandleException(ex, true);
		}
	}

	// Previous click.
	private void OnBackClick(object sender, EventArgs e)
	{
		try
		{
			if (this.HasPreviousStep())
			{
				// If the popped page was the only entry, nothing is shown and the history stays
				// empty. In that state TryCommitStep returns false with no message, so Next does
				// nothing. Back is disabled on page 0, which keeps this from happening in normal
				// use.
				int current = this.settingsHistory.Pop();
				if (this.settingsHistory.Count > 0)
				{
					int previous = this.settingsHistory.Peek();
					this.SwitchTabPage(current, previous);
					this.button06.Enabled = true;
					if (previous == 0)
					{
						// Back is disabled again on returning to page 0, because that page is the
						// root of the history.
						this.button08.Enabled = false;
					}
				}
			}
		}
		catch (AppException appException)
		{
			errorHandler.HandleAppException(appException, true);
		}
		catch (Exception ex)
		{
			errorHandler.HandleException(ex, true);
		}
	}

	private void OnCancelClick(object sender, EventArgs e)
	{
		try
		{
			// No confirmation is asked when button07 shows one of the two end texts, such as the
			// one set when the wizard finishes. Otherwise answering No keeps the wizard where it
			// is.
			if (this.button07.Text != Messages.ResourceString1() && this.button07.Text != Messages.ResourceString33() && MessageBox.Show(string.Format(Messages.ResourceString30(), Environment.NewLine), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
			{
				return;
			}
			this.ReturnToStart(this.settingsHistory.Peek());
		}
		catch (AppException appException)
		{
			errorHandler.HandleAppException(appException, true);
		}
		catch (Exception ex)
		{
			errorHandler.HandleException(ex, true);
		}
	}

	/// <summary>
	/// The Peek result is discarded. The method returns true whenever that call returns.
	/// </summary>
	private bool HasPreviousStep()
	{
		this.settingsHistory.Peek();
		return true;
	}

	/// <summary>
	/// Validates and applies the page on top of the history, which is the page being left. False
	/// with a message blocks the move and shows the message. Pages that catch their own errors
	/// still return true, so a failed save, import or export lets the wizard go on, and the result
	/// text in listBox03 reports the outcome.
	/// </summary>
	private bool TryCommitStep(out string message)
	{
		message = string.Empty;
		if (this.settingsHistory.Count == 0)
		{
			return false;
		}
		switch (this.settingsHistory.Peek())
		{
		case 0:
		{
			if (this.listView03.SelectedItems.Count != 1)
			{
				message = string.Format(Messages.ResourceString19(), new object[0]);
				return false;
			}
			// Actions drawn in the Unavailable color can be seen but not started.
			if (this.listView03.SelectedItems[0].ForeColor == Colors.Unavailable)
			{
				message = string.Format(Messages.ResourceString6(), new object[0]);
				return false;
			}
			this.button07.Visible = true;
			this.button08.Enabled = true;
			MainForm.ActionStep step = this.GetSelectedSettingsStep();
			if (step.GetMode() != 3)
			{
				break;
			}
			// Changes the password to a second value and then back to the current one.
			this.ChangePassword(this.GetPassword(), Localizer.vx(-826643576), false);
			this.ChangePassword(Localizer.vx(-826643576), this.GetPassword(), true);
			break;
		}
		case 1:
			SettingsStore.SetLogin(this.primaryInputBox.Text);
			SettingsStore.SetPassword(this.passwordBox.Text);
			SettingsStore.SaveConfig();
			this.RefreshTitle();
			this.RebuildReport();
			this.listBox03.Items.Clear();
			this.AddListItem(this.listBox03, string.Format(Localizer.vx(-826643488), new object[0]));
			break;
		// The login and current password boxes must be filled, and the new password must be typed
		// twice the same. Errors from ChangePassword are handled here, so the move still goes
		// ahead.
		case 2:
			try
			{
				if (this.textBox23.Text.Length == 0)
				{
					message = Localizer.vx(-826643653);
					return false;
				}
				if (this.textBox22.Text.Length == 0)
				{
					message = Localizer.vx(-826643638);
					return false;
				}
				if (this.textBox25.Text.Length == 0)
				{
					message = Localizer.vx(-826643823);
					return false;
				}
				if (this.textBox25.Text != this.textBox24.Text)
				{
					message = Localizer.vx(-826643758);
					return false;
				}
				this.ChangePassword(this.GetPassword(), this.textBox25.Text, true);
			}
			catch (AppException appException)
			{
				errorHandler.HandleAppException(appException, true);
			}
			catch (Exception ex)
			{
				errorHandler.HandleException(ex, true);
			}
			break;
		case 3:
			if (string.IsNullOrEmpty(this.certificatePathDefaultBox.Text))
			{
				message = Localizer.vx(-826643909);
				return false;
			}
			SettingsStore.SetCertificatePath(this.certificatePathDefaultBox.Text);
			// The certificate password is stored only when the check box is on. Otherwise it is cleared.
			SettingsStore.SetCertificatePassword(this.checkBox11.Checked ? this.certificatePasswordDefaultBox.Text : string.Empty);
			SettingsStore.SetCertificatePasswordSaved(this.checkBox11.Checked);
			SettingsStore.SaveConfig();
			this.RebuildReport();
			this.listBox03.Items.Clear();
			this.AddListItem(this.listBox03, string.Format(Localizer.vx(-826645078), new object[0]));
			break;
		// Importing goes in this order: parse the file, store the current form as a bundle, then
		// write the parsed bundle into the form. If the file is missing, the move is blocked. If
		// parsing throws, nothing is saved, the form is unchanged and the failure text is listed.
		case 6:
		{
			bool imported = false;
			try
			{
				if (!File.Exists(this.textBox88.Text))
				{
					message = Localizer.vx(-826644993);
					return false;
				}
				ConfigBundle bundle = ConfigBundle.ParseFile(this.textBox88.Text);
				SettingsStore.SaveBundle(this.BuildRecordFromForm());
				SettingsStore.SaveConfig();
				this.FillFormFromRecord(bundle);
				imported = true;
				this.RebuildReport();
			}
			catch (AppException appException)
			{
				errorHandler.HandleAppException(appException, true);
			}
			catch (Exception ex2)
			{
				errorHandler.HandleException(ex2, true);
			}
			this.listBox03.Items.Clear();
			this.AddListItem(this.listBox03, imported ? string.Format(Localizer.vx(-826645167), new object[0]) : string.Format(Localizer.vx(-826645232), new object[0]));
			break;
		}
		// Pages 8 and 11 share checks: two fields are required, and the number, identification
		// number and postal code are checked only when filled. Page 11 also saves the bundle.
		case 8:
			if (string.IsNullOrEmpty(this.textBox41.Text))
			{
				message = Localizer.vx(-826645354);
				return false;
			}
			if (string.IsNullOrEmpty(this.textBox40.Text))
			{
				message = Localizer.vx(-826645261);
				return false;
			}
			if (!string.IsNullOrEmpty(this.textBox47.Text) && !this.IsValidNumber(this.textBox47.Text))
			{
				message = Localizer.vx(-826645460);
				return false;
			}
			if (!string.IsNullOrEmpty(this.textBox45.Text) && !this.IsValidIdentificationNumber(this.textBox45.Text))
			{
				message = Localizer.vx(-826645487);
				return false;
			}
			if (!string.IsNullOrEmpty(this.textBox48.Text) && !this.IsValidPostalCode(this.textBox48.Text))
			{
				message = Localizer.vx(-826645422);
				return false;
			}
			break;
		// Pages 9 and 12 share checks. The second required field must also pass
		// IsValidNumericUpTo8. Page 12 also saves the bundle.
		case 9:
			if (string.IsNullOrEmpty(this.textBox55.Text))
			{
				message = Localizer.vx(-826644605);
				return false;
			}
			if (string.IsNullOrEmpty(this.textBox54.Text))
			{
				message = Localizer.vx(-826644512);
				return false;
			}
			if (!string.IsNullOrEmpty(this.textBox101.Text) && !this.IsValidNumber(this.textBox101.Text))
			{
				message = Localizer.vx(-826645460);
				return false;
			}
			if (!string.IsNullOrEmpty(this.textBox56.Text) && !this.IsValidPostalCode(this.textBox56.Text))
			{
				message = Localizer.vx(-826645422);
				return false;
			}
			if (!string.IsNullOrEmpty(this.textBox54.Text) && !this.IsValidNumericUpTo8(this.textBox54.Text))
			{
				message = Localizer.vx(-826644529);
				return false;
			}
			break;
		case 11:
			if (string.IsNullOrEmpty(this.textBox71.Text))
			{
				message = Localizer.vx(-826645354);
				return false;
			}
			if (string.IsNullOrEmpty(this.textBox70.Text))
			{
				message = Localizer.vx(-826645261);
				return false;
			}
			if (!string.IsNullOrEmpty(this.textBox67.Text) && !this.IsValidNumber(this.textBox67.Text))
			{
				message = Localizer.vx(-826645460);
				return false;
			}
			if (!string.IsNullOrEmpty(this.textBox68.Text) && !this.IsValidIdentificationNumber(this.textBox68.Text))
			{
				message = Localizer.vx(-826645487);
				return false;
			}
			if (!string.IsNullOrEmpty(this.textBox61.Text) && !this.IsValidPostalCode(this.textBox61.Text))
			{
				message = Localizer.vx(-826645422);
				return false;
			}
			SettingsStore.SaveBundle(this.BuildRecordFromForm());
			SettingsStore.SaveConfig();
			this.RebuildReport();
			this.listBox03.Items.Clear();
			this.AddListItem(this.listBox03, string.Format(Localizer.vx(-826644736), new object[0]));
			break;
		case 12:
			if (string.IsNullOrEmpty(this.textBox75.Text))
			{
				message = Localizer.vx(-826644605);
				return false;
			}
			if (string.IsNullOrEmpty(this.textBox74.Text))
			{
				message = Localizer.vx(-826644512);
				return false;
			}
			if (!string.IsNullOrEmpty(this.textBox103.Text) && !this.IsValidNumber(this.textBox103.Text))
			{
				message = Localizer.vx(-826645460);
				return false;
			}
			if (!string.IsNullOrEmpty(this.textBox76.Text) && !this.IsValidPostalCode(this.textBox76.Text))
			{
				message = Localizer.vx(-826645422);
				return false;
			}
			if (!string.IsNullOrEmpty(this.textBox74.Text) && !this.IsValidNumericUpTo8(this.textBox74.Text))
			{
				message = Localizer.vx(-826644529);
				return false;
			}
			SettingsStore.SaveBundle(this.BuildRecordFromForm());
			SettingsStore.SaveConfig();
			this.RebuildReport();
			this.listBox03.Items.Clear();
			this.AddListItem(this.listBox03, string.Format(Localizer.vx(-826644736), new object[0]));
			break;
		// Exports one XML part of the current form to the path in textBox89. Mode 6 selects the
		// primary XML and other modes the secondary XML, matching the header chosen in
		// ApplyStepUi. Clearing XmlResolver stops external resources from being fetched while the
		// XML is loaded. The file is written in the encoding named by the XML declaration, or in a
		// default encoding when there is no declaration.
		case 4:
		{
			bool exported = false;
			try
			{
				if (string.IsNullOrEmpty(this.textBox89.Text))
				{
					message = Localizer.vx(-826644651);
					return false;
				}
				MainForm.ActionStep step = this.GetSelectedSettingsStep();
				ConfigBundle record = this.BuildRecordFromForm();
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml((step.GetMode() == 6) ? record.GetPrimaryXml() : record.GetSecondaryXml());
				XmlDeclaration xmlDeclaration = null;
				if (xmlDocument.HasChildNodes)
				{
					xmlDeclaration = xmlDocument.FirstChild as XmlDeclaration;
				}
				XmlTextWriter xmlTextWriter = new XmlTextWriter(this.textBox89.Text, Encoding.GetEncoding((xmlDeclaration == null) ? Localizer.vx(-826632991) : xmlDeclaration.Encoding));
				if (xmlTextWriter != null)
				{
					// Formatting.None writes the content without adding indentation.
					xmlTextWriter.Formatting = Formatting.None;
					xmlDocument.WriteContentTo(xmlTextWriter);
					xmlTextWriter.Close();
					exported = true;
				}
			}
			catch (AppException appException)
			{
				errorHandler.HandleAppException(appException, true);
			}
			catch (Exception ex3)
			{
				errorHandler.HandleException(ex3, true);
			}
			this.listBox03.Items.Clear();
			this.AddListItem(this.listBox03, exported ? string.Format(Localizer.vx(-826644748), new object[0]) : string.Format(Localizer.vx(-826644857), new object[0]));
			break;
		}
		// These pages have nothing to check or save. Page 14 is not listed either, so it also
		// reaches the final return true.
		case 5:
		case 7:
		case 10:
		case 13:
			break;
		}
		return true;
	}

	// This method determines the sequence in which the individual pages will take place.
	private int ComputeNextStep()
	{
		// FindNextFilled is asked for the page after the current one in the selected step's page
		// array.
		int current = this.settingsHistory.Peek();
		MainForm.ActionStep step = this.GetSelectedSettingsStep();
		int next = step.FindNextFilled(current);

		// Only steps in mode 5 vary their route by form choices, and at most one adjustment is
		// made per call. Page 8 or page 9 is skipped depending on the key chosen in comboBox13.
		// Page 6 is skipped for language id 1. Page 7 jumps straight to 14 for language id 2. For
		// example, leaving page 5 with language id 1 first gives 6, which is skipped, and the page
		// after 6 is then used without checking it again.
		if (step.GetMode() == 5)
		{
			if (next == 8 && (this.comboBox13.SelectedItem as MainForm.ComboOption).GetKey() == Localizer.vx(-826620713))
			{
				next = step.FindNextFilled(next);
			}
			else if (next == 9 && (this.comboBox13.SelectedItem as MainForm.ComboOption).GetKey() == Localizer.vx(-826626403))
			{
				next = step.FindNextFilled(next);
			}
			else if (next == 6 && (this.comboBox24.SelectedItem as MainForm.LanguageOption).GetId() == 1)
			{
				next = step.FindNextFilled(next);
			}
			else if (next == 7 && (this.comboBox24.SelectedItem as MainForm.LanguageOption).GetId() == 2)
			{
				next = 14;
			}
		}
		return next;
	}

	/// <summary>
	/// Ignores its argument and returns the same text for every page.
	/// </summary>
	private string GetStepHint(int step)
	{
		return Localizer.vx(-826610605);
	}

	/// <summary>
	/// Adjusts the buttons and fields for the page just shown. Page 0 restores its start-page
	/// buttons. Page 2 clears both new-password boxes so that earlier input is not reused. Page 4
	/// sets the header and button text for export. Every other page keeps the header and hint set
	/// by SwitchTabPage.
	/// </summary>
	private void ApplyStepUi(int page)
	{
		if (page != 0)
		{
			switch (page)
			{
			case 2:
				this.button06.Text = Messages.ResourceString4();
				this.textBox25.Text = string.Empty;
				this.textBox24.Text = string.Empty;
				break;
			case 4:
			{
				MainForm.ActionStep step = this.GetSelectedSettingsStep();
				this.settingsHeaderBox.Text = ((step.GetMode() == 6) ? Localizer.vx(-826609557) : Localizer.vx(-826644955));
				this.button06.Text = Messages.ResourceString24();
				break;
			}
			case 1:
			case 3:
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
			case 10:
			case 11:
			case 12:
			case 13:
			case 14:
				break;
			}
			return;
		}
		this.button07.Visible = false;
		this.button08.Visible = true;
		this.button06.Visible = true;
		this.button08.Enabled = false;
	}

	/// <summary>
	/// No step has any handling, so calling this has no effect.
	/// </summary>
	private void OnSettingsStepChanged(int step)
	{
		switch (step)
		{
		case 0:
			break;
		}
	}

	private void AddListItem(ListBox listBox, string text)
	{
		listBox.Items.Add(text);
	}

	/// <summary>
	/// Returns the most severe level found among the server messages. Null or empty input gives
	/// Success. An Error is never lowered by a later warning. For example, warning, error and then
	/// warning give Warning, then Error, and the result stays Error.
	/// </summary>
	private ResultStatus GetWorstSeverity(PrineZo.CuzkUcet.ZpravaServeruType[] messages)
	{
		if (messages == null || messages.Length == 0)
		{
			return ResultStatus.Success;
		}
		ResultStatus result = ResultStatus.Success;
		for (int i = 0; i < messages.Length; i++)
		{
			PrineZo.CuzkUcet.ZpravaServeruType zpravaServeruType = messages[i];
			if (zpravaServeruType.uroven == PrineZo.CuzkUcet.ZpravaServeruTypeType.VAROVANI && result != ResultStatus.Error)
			{
				result = ResultStatus.Warning;
			}
			else if (zpravaServeruType.uroven == PrineZo.CuzkUcet.ZpravaServeruTypeType.CHYBA)
			{
				result = ResultStatus.Error;
			}
		}
		return result;
	}
}
