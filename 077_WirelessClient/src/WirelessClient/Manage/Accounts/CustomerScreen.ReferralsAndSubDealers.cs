/*
 * Fills the customer screen's referral lists and handles its sub-dealer store grid, SSN and tax ID
 * masking, ZIP lookup, marketing tab and the save-and-close flow. Tab changes drive the lazy
 * loads: InitMarketing runs on tab 1, and LoadPreCash and LoadDistricts run on tab 2.
 * LoadDistricts builds the store table once and calls LoadSubDealer, whose reply in
 * onLoadSubDealer ticks the stored stores. CheckSubDealersSave blocks on a server duplicate check
 * through the _isChecked and _hasDublicates flags, which onCheckSubDealers sets. SaveSubDealer
 * rewrites the customer's assignments in one batch. The SSN and tax ID handlers share ssnOriginal
 * and use each box's Tag as a one-shot flag.
 */
using System;
using System.Threading;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using MelreVex.Business;
using MelreVex.Manage;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common.Forms;
using WirelessClient.Manage.Products;
using ValnoLia.Client.Modules.ProductFeatures;
using Infragistics.Win.UltraWinCalcManager;
using ValnoLia.Modules.Contract.ProductFeatures;

namespace WirelessClient.Manage.Accounts
{
	/// <summary>
	/// Summary description for CustomerScreen.
	/// </summary>
	public sealed partial class CustomerScreen
	{
		/// <summary>
		/// Loads referrals in-process by reflection: it resolves the facade type by its
		/// assembly-qualified name, creates an instance and invokes its parameterless GetReferrals.
		/// Any failure is only logged, including a type that cannot be resolved (null Type), a
		/// result that is not a DataSet, or a missing table.
		/// </summary>
		private void LoadReferrals()
		{
			try
			{
				dataset.referrals.Clear();

				Type t = Type.GetType("ValnoLia.Client.Referral.Facade, ValnoLia.Client.Referral");
				object instance = Activator.CreateInstance(t);

                DataSet theData = t.GetMethod("GetReferrals").Invoke(instance, null) as DataSet;

				// Only the first returned table is merged into the screen's referrals table, which
				// keeps that table's existing schema.
				dataset.referrals.Merge(theData.Tables[0]);
				//Load Referrals into the combobox.
				cbxReferral.DataSource = dataset.referrals;
				cbxReferral.DisplayMember = "Name";
				cbxReferral.ValueMember = "ID";
				cbxReferral.SelectedIndex = 0;

				// Both combos use the same table as DataSource, so within the form's binding
				// context they share one position, and selecting in one moves the other.
				cbxReferral2.DataSource = dataset.referrals;
				cbxReferral2.DisplayMember = "Name";
				cbxReferral2.ValueMember = "ID";
				cbxReferral2.SelectedIndex = 0;

				btnSaveAndClose.Enabled = btnAction.Enabled = _allowChangeData;

				// With mode 1, the ReferralID stored in updatedRow picks the entry in whichever
				// combo belongs to the checked account type.
				if (mode == 1)
				{
					//Load the ReferralID 
					XMLDataRow row = new XMLDataRow(updatedRow);
					//Get the Referral value
					ComboBox UIComboBox = this.rbtnBusinessAccount.Checked ? cbxReferral2 : cbxReferral;
					// An empty ReferralID selects the item whose text is exactly "None". If there
					// is no such item, FindStringExact returns -1 and the selection is cleared.
					if (row.getValueAtColumn("ReferralID").Length == 0)
					{
						UIComboBox.SelectedIndex = UIComboBox.FindStringExact("None");
					}
					else
					{
						// A non-numeric ID makes int.Parse throw, which is logged and leaves the
						// first entry selected. Rows.Find searches by the table's primary key, and
						// an unknown ID also leaves the first entry.
						int referral = int.Parse(row.getValueAtColumn("ReferralID"));
						DataRow drCurrRow = dataset.referrals.Rows.Find(referral);
						if (drCurrRow != null)
						{
							// The entry is selected by its Name text, so when two referrals share
							// a name the first one in the list wins.
							string sReferral = (string)drCurrRow["Name"];
							//Select the Customer referral
							UIComboBox.SelectedIndex = UIComboBox.FindStringExact(sReferral);
						}
					}
				}
			}
			catch (Exception e)
			{
				ApplicationClient.WriteExceptionToLog(e);
			}
			// Runs after the try block in every case, including after a logged failure.
			pageControl.DeattachControls();
			pageControl.AttachControls();
		}

		/// <summary>
		/// Server-reply version of LoadReferrals. The XML in the response's Data is read into a
		/// temporary DataSet and merged into the whole screen dataset, and then the same binding
		/// and selection steps run. When TryResponse rejects the reply, nothing is cleared or
		/// bound, but the page control is still detached and attached again.
		/// </summary>
		private void onLoadReferralsResponse(string response)
		{
			if (this.TryResponse(response))
			{
				try
				{
					dataset.referrals.Clear();

					wscommon.ResponseMessage responseMessage =
						wscommon.ResponseMessage.RestoreObject(response);
					using (DataSet theData = new DataSet())
					{
						theData.ReadXml(new StringReader(responseMessage.Data));
						WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(
							dataset, theData
						);
					}

					//Load Referrals into the combobox.
					cbxReferral.DataSource = dataset.referrals;
					cbxReferral.DisplayMember = "Name";
					cbxReferral.ValueMember = "ID";
					cbxReferral.SelectedIndex = 0;

					cbxReferral2.DataSource = dataset.referrals;
					cbxReferral2.DisplayMember = "Name";
					cbxReferral2.ValueMember = "ID";
					cbxReferral2.SelectedIndex = 0;

					btnSaveAndClose.Enabled = btnAction.Enabled = _allowChangeData;

					if (mode == 1)
					{
						//Load the ReferralID 
						XMLDataRow row = new XMLDataRow(updatedRow);
						//Get the Referral value
						ComboBox UIComboBox = this.rbtnBusinessAccount.Checked ? cbxReferral2 : cbxReferral;
						if (row.getValueAtColumn("ReferralID").Length == 0)
						{
							UIComboBox.SelectedIndex = UIComboBox.FindStringExact("None");
						}
						else
						{
							int referral = int.Parse(row.getValueAtColumn("ReferralID"));
							DataRow drCurrRow = dataset.referrals.Rows.Find(referral);
							if (drCurrRow != null)
							{
								string sReferral = (string)drCurrRow["Name"];
								//Select the Customer referral
								UIComboBox.SelectedIndex = UIComboBox.FindStringExact(sReferral);
							}
						}
					}
				}
				catch (Exception e)
				{
					ApplicationClient.WriteExceptionToLog(e);
				}
			}
			pageControl.DeattachControls();
			pageControl.AttachControls();

		}


		/// <summary>
		/// For the SSN and tax ID boxes, when visible, returns the value with every dash removed,
		/// e.g. "123-45-6789" becomes "123456789". ResetPromptChar first undoes the '*' prompt that
		/// the Leave handlers set. Every other control gets the fixed text "All right!".
		/// </summary>
		protected override string OnCheckControl(Control control)
		{
			if (control == txtSSN && txtSSN.Visible)
			{
				txtSSN.ResetPromptChar();
				string ssn = txtSSN.Value.ToString();
				string[] array = ssn.Split('-');
				ssn = String.Empty;
				foreach (string localString in array)
					ssn += localString;
				return ssn;
			}
			else if (control == txtTaxID && txtTaxID.Visible)
			{
				txtTaxID.ResetPromptChar();
				string ssn = txtTaxID.Value.ToString();
				string[] array = ssn.Split('-');
				ssn = String.Empty;
				foreach (string localString in array)
					ssn += localString;
				return ssn;
			}
			return "All right!";
		}

		/// <summary>
		/// Returns false only when the control sits directly in gbxPersonal or gbxBusiness and that
		/// box is not the one for the checked account type. Parents are compared by Name. Example:
		/// a text box in gbxBusiness while rbtnPersonalAccount is checked gives false. Controls
		/// with any other parent give true.
		/// </summary>
		protected override bool OnCkeckControlBelongToActiveGroup(Control control)
		{
			if (control.Parent != null && (control.Parent.Name == gbxPersonal.Name || control.Parent.Name == gbxBusiness.Name)) // Not good. what we can do with it.
				if (control.Parent.Name != (rbtnPersonalAccount.Checked ? gbxPersonal.Name : gbxBusiness.Name))
					return false;

			return true;
		}

        private void buttonDebug_Click(object sender, EventArgs e)
		{
            LoadDistricts();

		}

		/// <summary>
		/// Does nothing unless the database info flag IsUseSubDealerInvoice is set. The store table
		/// is built only while districts is null, so later calls return at once. The table is
		/// rebuilt only after onLoadSubDealer resets districts.
		/// </summary>
		private void LoadDistricts()
		{
			// The cast expects a non-null boolean in the first row of ww_DBInfo.
			if (!(bool)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsUseSubDealerInvoice"])
				return;

			if (districts == null)
			{
				districts = new DataTable();
				districts.Columns.Add("Selected", typeof(bool));
				districts.Columns.Add("Store", typeof(string));
				districts.Columns.Add("StoreID", typeof(int));
				districts.Columns.Add("District", typeof(string));
				districts.Columns.Add("DistrictID", typeof(int));
				MelreVex.Wireless.Business.LocationItem[] locationItems = ValnoLia.Documents.UI.Dictionaries.DictionarySource.GetLocationList();
				foreach (MelreVex.Wireless.Business.LocationItem locationItem in locationItems)
				{
					// Only active locations with LocationTypeID 4 become rows. Each row's district
					// is the location whose ID equals the store's ParentID, and when no location
					// matches, both district columns get DBNull.
					if (locationItem.Active && locationItem.LocationTypeID == 4)
					{//STORE
						MelreVex.Wireless.Business.LocationItem locationItemDistrict = GetDistrict(locationItems, locationItem.ParentID);
						districts.Rows.Add(false, locationItem.DisplayName, locationItem.ID,
							locationItemDistrict == null ? (object)DBNull.Value : locationItemDistrict.DisplayName,
							locationItemDistrict == null ? (object)DBNull.Value : locationItemDistrict.ID);
					}
				}

				// The grid must be bound before the column settings below, because the band and
				// its columns come from the bound table.
				gridDistricts.DataSource = districts;
				ValnoLia.Documents.UI.Core.FormBase.SetGridStyle(gridDistricts);

				// Selected is shown as a full editor in a narrow column with a blank header.
				// Clicking a name selects the row instead of entering edit mode. The ID columns
				// are hidden but still read when saving and loading.
				gridDistricts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
				UltraGridColumn columnSelected = gridDistricts.DisplayLayout.Bands[0].Columns["Selected"];
				columnSelected.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
				columnSelected.Header.Caption = "";
				columnSelected.MaxWidth = 40;
				gridDistricts.DisplayLayout.Bands[0].Columns["Store"].CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
				gridDistricts.DisplayLayout.Bands[0].Columns["District"].CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
				gridDistricts.DisplayLayout.Bands[0].Columns["StoreID"].Hidden = true;
				gridDistricts.DisplayLayout.Bands[0].Columns["DistrictID"].Hidden = true;
				gridDistricts.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
				// Stored assignments are requested only when the table is first built, so they are
				// ticked once per build.
				LoadSubDealer();
			}
		}
		/// <summary>
		/// Tab index 1 starts the marketing setup, which runs only once. Index 2 loads pre-cash
		/// and, when sub-dealer invoicing is on, the store grid.
		/// </summary>
		private void TabControl_ActiveTabChanged(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs e)
		{
			if (TabControl.ActiveTab.Index == 1)
				InitMarketing();
			else if (TabControl.ActiveTab.Index == 2)
				LoadPreCash();

			if ((bool)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsUseSubDealerInvoice"] && TabControl.ActiveTab.Index == 2)
			{
				LoadDistricts();
			}
		}
		/// <summary>
		/// Save sudealers assignment
		/// </summary>
		private void SaveSubDealer()
		{
			// Returns without sending when sub-dealer invoicing is off, when the grid has no rows
			// (never loaded, or unbound after a failed load), or when customerID is not an
			// integer.
			if (!(bool)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsUseSubDealerInvoice"])
				return;
			try
			{
				if (gridDistricts.Rows.Count == 0)
					return;
				int customerKey;
				if (!int.TryParse(customerID, out customerKey))
					return;
				wscommon.RequestMessage request = new wscommon.RequestMessage("sp_execute", "sp_executesql");

				// The batch always deletes all of this customer's rows, then inserts one row per
				// ticked store only when the sub-dealer box is checked. Example: customer 12 with
				// stores 3 and 7 ticked gives one delete and inserts (12, 3) and (12, 7). With the
				// box unchecked, the batch only deletes.
				string statement = string.Empty;
				statement += string.Format("delete from customer_SubDealerLocation where CustomerId = {0};\n", customerKey);
				if (checkBoxSubDealer.Checked)
					foreach (UltraGridRow row in gridDistricts.Rows)
					{
						if ((bool)row.Cells["Selected"].Value)
						{
							string assignment = string.Format("insert into customer_SubDealerLocation (CustomerId, LocationId) values ({0}, {1}); \n", customerKey, (int)row.Cells["StoreID"].Value);
							statement += assignment;
						}
					}
				request.addParameter("stmt", statement);
				// Sent asynchronously. onSaveSubDealer has an empty body, so the reply is not
				// examined.
				SendRequest(new onResponseFunctionPointer(onSaveSubDealer), request.ToString());
			}
			catch (Exception ex)
			{
				// Errors while building the batch, such as a non-boolean Selected cell, are logged
				// and shown to the user.
				ApplicationClient.WriteExceptionToLog(ex);
				MessageBox.Show(ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		public void onSaveSubDealer(string response)
		{
		}
		/// <summary>
		/// Requests the locationId values stored for this customer. A missing or non-numeric
		/// customerID sends nothing, so every store stays unticked.
		/// </summary>
		private void LoadSubDealer()
		{
			if (!(bool)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsUseSubDealerInvoice"])
				return;
			if (customerID == null || customerID.Length == 0)
				return;
			int customerKey;
			if (!int.TryParse(customerID, out customerKey))
				return;
			wscommon.SelectMessage request = new wscommon.SelectMessage("Customer_SubdealerLocation");
			string where = string.Format("CustomerId={0};", customerKey);
			request.Select = "locationId";
			request.Where = where;
			SendRequest(new onResponseFunctionPointer(onLoadSubDealer), request.ToString());
		}
		/// <summary>
		/// Ticks each grid row whose StoreID equals a returned locationId. IDs with no grid row,
		/// for example inactive stores, are skipped. When TryResponse rejects the reply, the grid
		/// is left as it is.
		/// </summary>
		public void onLoadSubDealer(string response)
		{
			if (this.TryResponse(response))
				try
				{
					wscommon.ResponseMessage responseMessage = wscommon.ResponseMessage.RestoreObject(response);
					DataSet ds = new DataSet();
					ds.ReadXml(new StringReader(responseMessage.Data));
					foreach (DataRow row in ds.Tables[0].Rows)
					{
						int storeId = (int)row["locationId"];
						foreach (UltraGridRow ur in gridDistricts.Rows)
						{
							if ((int)ur.Cells["StoreID"].Value == storeId)
							{
								ur.Cells["Selected"].Value = true;
							}
						}
					}
				}
				catch (Exception e)
				{
					ApplicationClient.WriteExceptionToLog(e);
					// Unbind the grid so a later save leaves the stored assignments untouched
					// and the next tab activation loads them again.
					gridDistricts.DataSource = null;
					districts = null;
				}
		}
		/// <summary>
		/// Returns true without asking the server when sub-dealer invoicing is off, the box is
		/// unchecked, or no store is ticked. Otherwise it sends the ticked StoreIDs as a list such
		/// as "3, 7", plus CustomerID when there is one. It then waits for onCheckSubDealers and
		/// returns true only if no duplicates were reported.
		/// </summary>
		private bool CheckSubDealersSave()
		{
			if (!(bool)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsUseSubDealerInvoice"])
				return true;
			string stores = string.Empty;

			if (checkBoxSubDealer.Checked)
				foreach (UltraGridRow row in gridDistricts.Rows)
				{
					if ((bool)row.Cells["Selected"].Value)
					{
						if (stores.Length > 0) stores += ", ";
						stores += row.Cells["StoreID"].Value.ToString();
					}
				}
			if (stores.Length == 0)
				return true;

			wscommon.RequestMessage request = new wscommon.RequestMessage("sp_execute", "spSDICheckForDublicates");
			request.addParameter("Stores", stores);
			if (!string.IsNullOrEmpty(customerID))
				request.addParameter("CustomerID", customerID);
			request.addReturnTable("dublicates");

			// Both flags are reset before sending, so values left over from an earlier check
			// cannot end the wait early or decide the result.
			_isChecked = false;
			_hasDublicates = false;
			SendRequest(new onResponseFunctionPointer(onCheckSubDealers), request.ToString());

			// Sleeps 10 ms and pumps the message loop until onCheckSubDealers sets _isChecked. The
			// UI stays responsive while the caller is held.
			do
			{
				System.Threading.Thread.Sleep(10);
				System.Windows.Forms.Application.DoEvents();
			}
			while
				(_isChecked == false);

			return !_hasDublicates;
		}
		/// <summary>
		/// Every returned row adds one line to a warning text. With no rows, the check passes.
		/// Otherwise the warning is shown and _hasDublicates is set. The finally block always sets
		/// _isChecked, so a rejected or unreadable reply also ends the wait, with _hasDublicates
		/// still false.
		/// </summary>
		public void onCheckSubDealers(string response)
		{
			try
			{
				if (this.TryResponse(response))
				{
					wscommon.ResponseMessage responseMessage = wscommon.ResponseMessage.RestoreObject(response);
					using (DataSet theData = new DataSet())
					{
						theData.ReadXml(new StringReader(responseMessage.Data));
						string dubMess = string.Empty;
						foreach (DataRow drCurrRow in theData.Tables[0].Rows)
						{
							// The placeholders are out of order on purpose: DisplayName ({1})
							// fills the store slot and CompanyName ({0}) fills the customer slot.
							// Convert.ToString turns DBNull into an empty string.
							dubMess += string.Format("Store '{1}' is already assigned to customer '{0}'\n",
								Convert.ToString(drCurrRow["CompanyName"]), Convert.ToString(drCurrRow["DisplayName"]))
								;
						}
						if (dubMess.Length == 0)
						{
							_hasDublicates = false;
							_isChecked = true;

							return;
						}

						System.Windows.Forms.MessageBox.Show(this, ResManager.GetString(ResourceMessage.SUBDEALER_ASSIGNMENT_EXIST, dubMess), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

						_hasDublicates = true;
						_isChecked = true;
					}
				}
			}
			catch
			{
			}
			finally
			{
				_isChecked = true;
			}
		}
		/// <summary>
		/// Linear search returning the first location with the given ID, or null. It does not check
		/// the match's type or whether it is active.
		/// </summary>
		private MelreVex.Wireless.Business.LocationItem GetDistrict(MelreVex.Wireless.Business.LocationItem[] locations, int id)
		{
			foreach (MelreVex.Wireless.Business.LocationItem locationTemp in locations)
			{
				if (locationTemp.ID == id)
				{
					return locationTemp;
				}
			}

			return null;
		}

		private void checkBoxSubDealer_CheckedChanged(object sender, EventArgs e)
		{
			// Only enables the grid. The save and check methods separately ignore all ticks while
			// the box is unchecked.
			gridDistricts.Enabled = checkBoxSubDealer.Checked;
		}

		/// <summary>
		/// For "select", GetPriceProfile returns an id and a name. A negative id keeps the current
		/// choice; otherwise the id goes into Tag and the name into the text. For "delete", access
		/// is refused unless ItemPermission("M021A005") returns Accessible.None; otherwise Tag
		/// becomes -1 and the text is cleared. Other keys do nothing.
		/// </summary>
		private void textEditorPriceProfileChooser_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			switch (e.Button.Key)
			{
				case "select":
					{
						string profileName = string.Empty;
						int profileId = ClientLibraryLinker.Projects32Linker.GetPriceProfile(out profileName);
						if (profileId >= 0)
						{
							textEditorPriceProfileChooser.Tag = profileId;
							textEditorPriceProfileChooser.Text = profileName;
						}
						break;
					}
				case "delete":
					{
						if (ApplicationClient.ItemPermission("M021A005") != wscommon.Accessible.None)
						{
							MessageBox.Show(ResManager.GetString(ResourceMessage.ACCESS_DENIED), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
						textEditorPriceProfileChooser.Tag = -1;
						textEditorPriceProfileChooser.Text = "";
						break;
					}
			}
		}

		#region SSN
		/// <summary>
		/// Tag works as a one-shot flag. txtSSN_Leave sets it before assigning the masked value, so
		/// the change that assignment raises skips this block and only clears Tag. Only other
		/// changes store the dash-free value in ssnOriginal.
		/// </summary>
		private void txtSSN_ValueChanged(object sender, EventArgs e)
		{
			if (txtSSN.Tag == null)
			{
				txtSSN.ResetPromptChar();
				string ssn = txtSSN.Value.ToString();
				string[] array = ssn.Split('-');
				ssn = string.Empty;
				foreach (string localString in array)
					ssn += localString;
				ssnOriginal = ssn;
			}
			txtSSN.Tag = null;
		}

		/// <summary>
		/// Same as the SSN handler. The tax ID writes the same ssnOriginal field, so whichever box
		/// changed last wins.
		/// </summary>
		private void txtTaxID_ValueChanged(object sender, EventArgs e)
		{
			if (txtTaxID.Tag == null)
			{
				txtTaxID.ResetPromptChar();
				string ssn = txtTaxID.Value.ToString();
				string[] array = ssn.Split('-');
				ssn = string.Empty;
				foreach (string localString in array)
					ssn += localString;
				ssnOriginal = ssn;
			}
			txtTaxID.Tag = null;
		}

		private void txtAddressCity_TextChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// The wait cursor is set for every call, but the lookup starts only for exactly five
		/// characters. CallService runs on a new thread, and a 10-second Windows Forms timer aborts
		/// it. The zip text is written in finally whatever the length.
		/// </summary>
		private void OnStartSearchZipData(String zipCode)
		{
			try
			{
				Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				if (zipCode.Length == 5)
				{
					try
					{
						entry = new ThreadStart(CallService);
						// The thread field is overwritten on each search, so a timer tick aborts
						// the most recent lookup thread.
						thread = new Thread(entry);
						thread.Start();

						System.Windows.Forms.Timer time = new System.Windows.Forms.Timer();
						time.Interval = 10000;
						time.Tick += new EventHandler(timer_Tick);
						time.Start();
					}
					catch (Exception ex)
					{
						ApplicationClient.WriteExceptionToLog(ex);
					}
				}
			}
			finally
			{
				txtAddressZip.Text = zipCode;
			}
		}

		/// <summary>
		/// Runs on the worker thread. Control reads and writes go through Invoke. The zip is read
		/// only when the UI thread handles the Invoke, which is after OnStartSearchZipData has
		/// written txtAddressZip.
		/// </summary>
		void CallService()
		{
			try
			{
				string zipCode = null;
				this.Invoke((MethodInvoker)delegate { zipCode = txtAddressZip.Text; });
				QUAVIRA.WhitePages.ZipData data = QUAVIRA.WhitePages.ZipDataService.GetZipDataOnZipCode(zipCode);
				this.Invoke((MethodInvoker)delegate
				{
					if (data != null)
					{
						txtAddressCity.Text = data.CITY;
						// FindString matches by prefix. When no state matches, it returns -1 and
						// the selection is cleared.
						this.cbxAddressState.SelectedIndex = this.cbxAddressState.FindString(data.ABBR);
					}

					Cursor.Current = System.Windows.Forms.Cursors.Default;
				});
			}
			catch (InvalidOperationException)
			{
				// The screen was closed during the lookup.
			}
		}

		/// <summary>
		/// Stops its own timer, so each timer fires at most once.
		/// </summary>
		void timer_Tick(object sender, EventArgs e)
		{
			thread.Abort();
			((System.Windows.Forms.Timer)sender).Stop();
			Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Starts the address search with the phone value. The label is shown only while the phone
		/// box has focus.
		/// </summary>
		private void lblStartPhoneSearchFirst_Click(object sender, EventArgs e)
		{
			OnStartAddressSearch(txtPrimaryPhoneSearch.Value.ToString());
		}

		private void txtPrimaryPhoneSearch_Enter(object sender, EventArgs e)
		{
			lblStartPhoneSearchFirst.Visible = true;
		}

		private void txtPrimaryPhoneSearch_Leave(object sender, EventArgs e)
		{
			lblStartPhoneSearchFirst.Visible = false;
		}

		/// <summary>
		/// Runs on every visibility change, including hiding. With mode 0, it resets the account
		/// type to personal and focuses the phone search box.
		/// </summary>
		private void CustomerScreen_VisibleChanged(object sender, EventArgs e)
		{
			if (mode == 0)
			{
				rbtnPersonalAccount.Checked = true;
				this.txtPrimaryPhoneSearch.Focus();
			}
		}

		private void txtFax_MaskChanged(object sender, Infragistics.Win.UltraWinMaskedEdit.MaskChangedEventArgs e)
		{

		}
		/// <summary>
		/// When ItemPermission(signatureShowFullSSN) is None, a numeric value goes to SetSSN and
		/// ssnOriginal is then put back as the value. Otherwise '*', '-' and '_' are removed, the
		/// digits are left-padded to nine, and only the last four are shown. Example: "123-45-6789"
		/// gives ssnOriginal "123456789" and display "***-**-6789". Tag is set first so
		/// txtSSN_ValueChanged does not overwrite ssnOriginal with the mask.
		/// </summary>
		private void txtSSN_Leave(object sender, EventArgs e)
		{
			if (ApplicationClient.ItemPermission(signatureShowFullSSN) == wscommon.Accessible.None)
			{
				long ssnLong;
				if (long.TryParse(txtSSN.Value.ToString(), out ssnLong))
				{
					SetSSN(ssnLong);
					txtSSN.Value = ssnOriginal;
				}
			}
			else
			{
				try
				{
					ssnOriginal = txtSSN.Text.Replace("*", "").Replace("-", "").Replace("_", "").PadLeft(9, '0');
				}
				catch { }
				txtSSN.Tag = txtSSN;
				txtSSN.PromptChar = '*';
				txtSSN.Value = "***-**-" + ssnOriginal.Substring(5).PadLeft(4, '0');
			}
		}
		/// <summary>
		/// Same flow as txtSSN_Leave, but it parses an int and uses the tax ID mask. Example:
		/// "12-3456789" gives "123456789" and display "**-***6789".
		/// </summary>
		private void txtTaxID_Leave(object sender, EventArgs e)
		{
			if (ApplicationClient.ItemPermission(signatureShowFullSSN) == wscommon.Accessible.None)
			{
				int taxID;
				if (int.TryParse(txtTaxID.Value.ToString(), out taxID))
				{
					SetSSN(taxID);
					txtTaxID.Value = ssnOriginal;
				}
			}
			else
			{
				try
				{
					ssnOriginal = txtTaxID.Text.Replace("*", "").Replace("-", "").Replace("_", "").PadLeft(9, '0');
				}
				catch { }
				txtTaxID.Tag = txtTaxID;
				txtTaxID.PromptChar = '*';
				txtTaxID.Value = "**-***" + ssnOriginal.Substring(5).PadLeft(4, '0');
			}
        }
        #endregion

		#region menu button event handlers
		/// <summary>
		/// Represents the default for accepting checks.
		/// </summary>
		/// <returns></returns>
		private static string DefaultConfigAcceptCheck()
		{
			// Returns the configured value, or an empty string when it is null. The parameter is
			// read twice, and a non-string value makes the cast throw.
			return (string)(MelreVex.Wireless.Client.Config.GetConfigurationParameter("Customer.DefaultAcceptChecks") == null ? string.Empty : MelreVex.Wireless.Client.Config.GetConfigurationParameter("Customer.DefaultAcceptChecks"));
		}

		/// <summary>
		/// Represents the default credit limit.
		/// </summary>
		/// <returns></returns>
		private static decimal DefaultConfigCredilLimit()
		{
			decimal txtCreditLimtDefault;
			// A missing (null) or non-numeric setting gives zero. Example: "500" gives 500m,
			// parsed with the current culture.
			if (decimal.TryParse((String)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Customer.DefaultAccountLimit"), out txtCreditLimtDefault))
				return txtCreditLimtDefault;
			return decimal.Zero;
		}

		/// <summary>
		/// Represents the maximum credit limit allowed.
		/// </summary>
		/// <returns></returns>
		private static decimal MaximumConfigCreditLimit()
		{
			decimal txtCreditLimtMaximun;
			// Same parsing as the default limit, so a missing or non-numeric setting also gives
			// zero.
			if (decimal.TryParse((String)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Customer.MaximumAccountLimit"), out txtCreditLimtMaximun))
				return txtCreditLimtMaximun;
			return decimal.Zero;
		}

		/// <summary>
		/// Enables or disables the credti text box.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chbCreditLimetDefault_CheckedChanged(object sender, EventArgs e)
		{
			// A checked default box means the configured default applies, so manual entry is
			// disabled.
			txtCreditLimit.Enabled = !chbCreditLimetDefault.Checked;
		}
		#endregion

		#region Marketing functions

        /// <summary>
        /// The flag is set before any work, so later calls return at once even if this one stopped
        /// partway. The carrier list is a blank item with a null value, then each active carrier by
        /// Identity, then "Other" as -2. _carrierID -1 selects Other when other-carrier text
        /// exists, and blank otherwise. The customer's product features are loaded with -1 when
        /// customerID is not numeric.
        /// </summary>
        private void InitMarketing()
		{
			if (isMarketingInitialized == true)
				return;

			isMarketingInitialized = true;

			_dict = new MelreVex.Wireless.Business2.ServicePlanManagements.CarrierDictionary();

			comboEditorCarriers.Items.Add(null, string.Empty); //Add empty string
			foreach (MelreVex.Wireless.Business2.ServicePlanManagements.Carrier carrier in _dict.Carriers.AllActive)
			{
				comboEditorCarriers.Items.Add(carrier.Identity, carrier.Name);
			}
			comboEditorCarriers.Items.Add(-2, GetLocalizedString("comboEditorCarriers_Other"));

			if (_carrierID == -1)
			{
				if (textEditorOtherCarrier.Text.Trim() != string.Empty)
				{
					comboEditorCarriers.Value = (-2);
				}
				else
				{
   					comboEditorCarriers.Value = null;
				}
			}
			else
			{
				comboEditorCarriers.Value = _carrierID;
			}

			//Load features 
			int customerKey;
			CustomerProductFeaturesSchema schema = new ProductFeaturesManager().LoadCustomerFeatures(int.TryParse(customerID, out customerKey) ? customerKey : -1);
			
			gridFeatureCategories.DataSource = schema;

			
		}

		private void comboEditorCarriers_ValueChanged(object sender, EventArgs e)
		{
			// The 'is int' test makes the blank item's null value, as well as every real carrier,
			// disable the other-carrier text.
			if (comboEditorCarriers.Value is int && (int)comboEditorCarriers.Value == -2)
			{
				textEditorOtherCarrier.Enabled = true;
			}
			else
			{
				textEditorOtherCarrier.Enabled = false;
			}
		}




		private void optionSetKids_ValueChanged(object sender, EventArgs e)
		{
			if (optionSetKids.Value == null)
				return;

			// A null value returns early and leaves the editor as it is. Otherwise the kids count
			// is editable only for option value 2.
			editorKidsCount.Enabled = (int)optionSetKids.Value == 2;
		}
		#endregion


		#region OtherInfoFeatures
		private void gridFeatureCategories_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			// The designer's empty source has no bands of its own; the customer's features come later.
			if (e.Layout.Bands.Count < 2)
				return;
			// Column headers are hidden in both bands. Only the checkbox columns, IsSelected and
			// IsActive, are editable; they are moved first and set to 20 wide. The ID columns are
			// hidden.
			e.Layout.Bands[0].ColHeadersVisible = false;
			e.Layout.Bands[1].ColHeadersVisible = false;

			FormatColumn(e.Layout, 0, "Id", false, false);
			FormatColumn(e.Layout, 0, "Name", false, true);
			FormatColumn(e.Layout, 0, "IsSelected", true, true);
			FormatColumn(e.Layout, 1, "FeatureId", false, false);
			FormatColumn(e.Layout, 1, "FeatureName", false, true);
			FormatColumn(e.Layout, 1, "CategoryId", false, false);
			FormatColumn(e.Layout, 1, "IsActive", true, true);
			FormatColumn(e.Layout, 1, "CustomerId", false, false);

			e.Layout.Bands[0].Columns["IsSelected"].Header.VisiblePosition = 0;
			e.Layout.Bands[0].Columns["IsSelected"].Width = 20;
			e.Layout.Bands[1].Columns["IsActive"].Header.VisiblePosition = 0;
			e.Layout.Bands[1].Columns["IsActive"].Width = 20;
		}

		private void FormatColumn(UltraGridLayout layout, int bandId, string columnName, bool IsEditable, bool IsVisible)
		{
			// Non-editable columns are Disabled rather than read-only. A missing column name
			// throws.
			layout.Bands[bandId].Columns[columnName].CellActivation = IsEditable ? Activation.AllowEdit : Activation.Disabled;
			layout.Bands[bandId].Columns[columnName].Hidden = !IsVisible;
		}

		#endregion

		private void sbxCustomerPhone_SelectButtonClickedEvent()
		{
			// Opens the product manager as a modal select dialog limited to the cellphone system
			// category. The chosen product is reported back through pm_OnSelectProductEvent.
			MelreVex.Manage.Product.ProductManager pm = new MelreVex.Manage.Product.ProductManager(applicationClient);
			pm.OnSelectProductEvent += new OnSelectProductDelegate(pm_OnSelectProductEvent);
			pm.EnableSelect();
			pm.Initialize(null);
			pm.SetSystemCategory(ProductSystemCategories.Cellphone_Value, false);
			DoModal(pm);
		}

		private void pm_OnSelectProductEvent(Ps_ProductsItem product)
		{
			// Stores the product's short description as text and its ID as value. The free-text
			// phone editor stays disabled until sbxCustomerPhone_ResetValueEvent enables it again.
			sbxCustomerPhone.Text = product.ShortDescription;
			sbxCustomerPhone.Value = product.ID;
			textEditorCustomerPhone.Enabled = false;
		}

		private void sbxCustomerPhone_ResetValueEvent()
		{
			textEditorCustomerPhone.Enabled = true;
		}

		private void btnSaveAndClose_Click(object sender, EventArgs e)
		{
			// The closing handlers are detached so they do not run while SaveData(true, false)
			// proceeds. They are attached again only when it returns false.
			this.FormClosing -= new FormClosingEventHandler(CustomerScreen_FormClosing);
			this.FormClosed -= new FormClosedEventHandler(CustomerScreen_FormClosed);

			//acts the same as Save and Close
			if (!SaveData(true, false))
			{
				this.FormClosing += new FormClosingEventHandler(CustomerScreen_FormClosing);
				this.FormClosed += new FormClosedEventHandler(CustomerScreen_FormClosed);
			}
		}

		private void CustomerScreen_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Asks only when ItemPermission(signatureModifyAccount) is None and the page has
			// changes. Cancel keeps the form open. Yes saves, and a failed save re-attaches the
			// handlers and cancels the close. No falls through and closes without saving.
			if (ApplicationClient.ItemPermission(signatureModifyAccount) == wscommon.Accessible.None && pageControl.HasChanged)
			{
				DialogResult result = MessageBox.Show(ResManager.GetString(ResourceMessage.CONFIRM_CANCEL_CHANGES), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				if (result != DialogResult.Cancel)
				{
					if (result == DialogResult.Yes)
					{
						this.FormClosing -= new FormClosingEventHandler(CustomerScreen_FormClosing);
						this.FormClosed -= new FormClosedEventHandler(CustomerScreen_FormClosed);

						//acts the same as Save and Close
						if (!SaveData(true, false))
						{
							this.FormClosing += new FormClosingEventHandler(CustomerScreen_FormClosing);
							this.FormClosed += new FormClosedEventHandler(CustomerScreen_FormClosed);
							e.Cancel = true;
						}
						return;
					}
				}
				else
				{
					e.Cancel = true;
					return;
				}
			}
			// Reached after No, and whenever no prompt was needed.
			e.Cancel = false;
		}
	}
}
