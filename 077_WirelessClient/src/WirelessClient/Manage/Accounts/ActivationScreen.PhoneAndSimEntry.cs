using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using WirelessClient.Manage.Products;
using WirelessClient.Manage.Inventory;

using WW.Common.Data;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.UIP;
using MelreVex.Wireless.Business2.ServicePlanManagements;

namespace WirelessClient.Manage.Accounts
{
	/// <summary>
	/// The phone (ESN) and SIM entry of the activation screen: the inventory look-ups of the
	/// typed serials, the customer-owned equipment flags and the plan's combo selections.
	/// </summary>
	public partial class ActivationScreen
	{
		/// <summary>
		/// How the activation was processed: entered by hand or through a carrier interface.
		/// </summary>
		public enum ProcessingType
		{
			Manually = 0,
			ViaInterface = 1
		}

		#region Customer equipment flags

		/// <summary>
		/// True when the phone is the customer's own (not sold from stock).
		/// </summary>
		public bool IsCustomerCellPhone
		{
			get { return _isCustomerCellPhone; }
		}

		/// <summary>
		/// True when the SIM card is the customer's own (not sold from stock).
		/// </summary>
		public bool IsCustomerSimCard
		{
			get { return _isCustomerSimCard; }
		}

		/// <summary>
		/// Marks the phone as the customer's own or as stock; the "Customer Phone" label shows
		/// the state.
		/// </summary>
		private void SetCustomerCellPhone(bool isCustomer)
		{
			_isCustomerCellPhone = isCustomer;
			_lblCustomerPhone.Visible = isCustomer;
		}

		/// <summary>
		/// Marks the SIM card as the customer's own or as stock; the "Customer SIM" label shows
		/// the state.
		/// </summary>
		private void SetCustomerSimCard(bool isCustomer)
		{
			_isCustomerSimCard = isCustomer;
			_lblCustomerSIMCard.Visible = isCustomer;
		}

		/// <summary>
		/// Drops the phone entered so far: its serial and the stock product taken for it.
		/// </summary>
		private void ResetCellPhone()
		{
			oESN = new SerialItem();
			m_EsnMinPrice = null;
			sESN = string.Empty;
			txtESN.Text = string.Empty;
			txtESN.Tag = null;
			txtESN.Modified = false;
			txtPhoneModel.Text = string.Empty;
			bESN_Edited = false;
		}

		/// <summary>
		/// Drops the SIM card entered so far: its serial and the stock product taken for it.
		/// </summary>
		private void ResetSimCard()
		{
			oSIM = new SerialItem();
			m_EsnSimMinPrice = null;
			sSIM = string.Empty;
			txtSim.Text = string.Empty;
			txtSim.Tag = null;
			txtSim.Modified = false;
			bSIM_Edited = false;
		}

		#endregion

		#region Plan selections

		/// <summary>
		/// Identity of the chosen service plan; 0 while none is chosen.
		/// </summary>
		public int SelectedServicePlanID
		{
			get { return iPlanID; }
		}

		/// <summary>
		/// Selects the combo item whose value has the given identity. The selection stays as it
		/// is when no item has it.
		/// </summary>
		private void SetCombo(UltraComboEditor combo, int identity)
		{
			UltraComboBoxHelper.SetCombo(combo, identity, "Identity");
		}

		/// <summary>
		/// Fills the dealer code combo with the carrier's active dealer codes, after an empty
		/// first entry that stands for "not selected".
		/// </summary>
		private void FillDealerCodesForCarrier(int carrierID)
		{
			comboBox_DealerCode.Items.Clear();
			Carrier carrier = CarrierDictionary.GetCarrierByID(carrierID);
			if (carrier == null)
			{
				InitEmptyDealerCode();
				return;
			}
			UltraComboBoxHelper.FillCombo(comboBox_DealerCode, carrier.DealerCodes.AllActive,
				ValueListHelper.AdditionalElementType.Null);
			UltraComboBoxHelper.SetNullSelected(comboBox_DealerCode);
		}

		/// <summary>
		/// A new activation goes on only when the typed phone and SIM serials have been looked up
		/// in the inventory; an edited serial that was not looked up yet is looked up now and the
		/// activation waits for it.
		/// </summary>
		private bool CheckInputData()
		{
			if (txtESN.Text.Trim().Length > 0 && bESN_Edited)
			{
				checkESNIneventoryStatus();
				txtESN.Focus();
				return false;
			}
			if (txtSim.Text.Trim().Length > 0 && bSIM_Edited)
			{
				checkSimIneventoryStatus(false);
				txtSim.Focus();
				return false;
			}
			return true;
		}

		#endregion

		#region ESN entry

		private void txtESN_TextChanged(object sender, EventArgs e)
		{
			bESN_Edited = true;
			var validator = dv.GetValidator(txtESN);
			if (validator != null)
			{
				validator.Data = txtESN.Text;
			}
		}

		private void txtESN_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
			{
				ESNCheckInput();
			}
		}

		private void txtESN_Leave(object sender, EventArgs e)
		{
			ESNCheckInput();
		}

		/// <summary>
		/// Looks the typed phone serial up when it was edited; an emptied serial drops the phone.
		/// _beginESNCheckInput is set while this runs and _ESNChecked once the look-up has been
		/// answered (or when none was needed), which InitializeActivation waits for.
		/// </summary>
		private void ESNCheckInput()
		{
			_beginESNCheckInput = true;
			try
			{
				bool edited = bESN_Edited || txtESN.Modified;
				if (txtESN.Text.Trim().Length > 0 && edited)
				{
					checkESNIneventoryStatus();
				}
				else
				{
					if (txtESN.Text.Trim().Length == 0 && edited)
					{
						oESN = new SerialItem();
						txtPhoneModel.Text = string.Empty;
						txtESN.Tag = null;
						txtESN.Modified = false;
						bESN_Edited = false;
						SetCustomerCellPhone(false);
						lblInventoryStatusImage.ImageIndex = -1;
						lblInventoryStatusImage.Visible = false;
					}
					_ESNChecked = true;
				}
			}
			finally
			{
				_beginESNCheckInput = false;
			}
		}

		/// <summary>
		/// Looks the phone serial up among the in-stock phones of the default store.
		/// </summary>
		private void checkESNIneventoryStatus()
		{
			SendESNLookup(0, false);
		}

		/// <summary>
		/// Looks the serial picked for the given product up (sESN, or the typed serial).
		/// </summary>
		private void checkESNIneventoryStatus(int productID)
		{
			SendESNLookup(productID, false);
		}

		/// <summary>
		/// Looks the phone serial up (sESN, or the typed serial); with inThisThread the request
		/// goes to the server on the calling thread.
		/// </summary>
		private void checkESNIneventoryStatus(bool inThisThread)
		{
			SendESNLookup(0, inThisThread);
		}

		private void SendESNLookup(int productID, bool inThisThread)
		{
			bESN_Edited = false;
			_ESNChecked = false;
			string serial = (string.Empty != sESN) ? sESN : txtESN.Text;
			wscommon.SelectMessage select = new wscommon.SelectMessage("vw_SerialItemInventoryLookup");
			select.Where = BuildSerialLookupWhere(serial, ProductSystemCategories.Cellphone_Value, productID);
			if (!SendRequest(new onResponseFunctionPointer(onCheckESNIneventoryStatus), select.ToString(), inThisThread))
			{
				// No answer will come; waiting callers are released.
				_ESNChecked = true;
			}
		}

		/// <summary>
		/// In-stock items of the given system category at the default store; single quotes in the
		/// serial are doubled so that it stays one string literal.
		/// </summary>
		private string BuildSerialLookupWhere(string serial, int systemCategory, int productID)
		{
			string where = " StoreID=" + applicationClient.MyPermissionManager.DEFAULT_STORE.ToString()
				+ " AND Serial1='" + serial.Replace("'", "''") + "' AND InventoryStatus='I' AND SystemCategory=" + systemCategory.ToString();
			if (productID > 0)
			{
				where += " AND ProductID=" + productID.ToString();
			}
			return where;
		}

		private void onCheckESNIneventoryStatus(string response)
		{
			try
			{
				if (!TryResponse(response))
				{
					return;
				}
				wscommon.ResponseMessage message = wscommon.ResponseMessage.RestoreObject(response);
				this.dataset.vw_SerialItemInventoryLookup.DefaultView.RowFilter = string.Empty;
				this.dataset.vw_SerialItemInventoryLookup.Clear();
				using (DataSet set = new DataSet())
				{
					set.ReadXml(new System.IO.StringReader(message.Data));
					CDataSetUtils.MergeColumnDataTypeAware(dataset, set);
				}

				if (1 < this.dataset.vw_SerialItemInventoryLookup.Rows.Count)
				{
					// Several stock items carry the serial: staff picks one. Only one selector is
					// open at a time.
					lock (this)
					{
						if (bEsnMultiply)
						{
							return;
						}
						bEsnMultiply = true;
					}
					this.Show();
					SerialProductSelector sp = new SerialProductSelector(this.applicationClient, new DataView(this.dataset.vw_SerialItemInventoryLookup.Copy()));
					sp.OnSelectSerialProductEvent += new MelreVex.Business.OnSelectSerialProductDelegate(this.OnMultipleESNSelectResponse);
					sp.SelectCanceled += new EventHandler(screenESN_SelectCanceled);
					sp.Closed += new EventHandler(screenESN_Closed);
					this.DoModal(sp);
				}
				else if (1 == this.dataset.vw_SerialItemInventoryLookup.Rows.Count)
				{
					DataRow row = this.dataset.vw_SerialItemInventoryLookup.Rows[0];
					string serial = (string.Empty != sESN) ? sESN : txtESN.Text;
					if (IsSerialInRegister(Convert.ToInt32(row["ProductID"]), serial))
					{
						ResetCellPhone();
						lblInventoryStatusImage.ImageIndex = -1;
						return;
					}
					SetStockPhone(row, serial);
				}
				else
				{
					string serial = (string.Empty != sESN) ? sESN : txtESN.Text;
					if (this.processingData.LogFaultSearch)
					{
						string searchString = string.Format(FAULT_SEARCH_FORMAT, serial, "ESN");
						ValnoLia.Client.Modules.BillPayment.FrmWizard.Log(
							this.processingData.ServiceCode,
							string.Empty,
							0,
							0,
							string.Empty,
							2,
							searchString);
					}
					// Not in stock: the phone is taken as the customer's own.
					sESN = string.Empty;
					oESN = new SerialItem();
					txtESN.Text = serial;
					txtESN.Tag = serial;
					txtESN.Modified = false;
					bESN_Edited = false;
					txtPhoneModel.Text = string.Empty;
					SetCustomerCellPhone(true);
					lblInventoryStatusImage.ImageIndex = 0;
					lblInventoryStatusImage.Visible = true;
				}
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
			}
			finally
			{
				_ESNChecked = true;
			}
		}

		/// <summary>
		/// True (and the user is told) when the serial of that product is already in the open
		/// sale.
		/// </summary>
		private bool IsSerialInRegister(int productID, string serial)
		{
			if (_documentCashRegister == null)
			{
				return false;
			}
			foreach (string item in _documentCashRegister.GetSerialItemsInRegister(productID))
			{
				if (item == serial)
				{
					this.Show();
					MessageBox.Show(ResManager.GetString(ResourceMessage.ItemIsAlreadyRegistered, item), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Takes the stock phone of the look-up row; a SIM linked to it in the inventory comes
		/// into the SIM field and is looked up as well.
		/// </summary>
		private void SetStockPhone(DataRow row, string serial)
		{
			sESN = string.Empty;
			oESN.ProductID = Convert.ToInt32(row["ProductID"]);
			oESN.ShortDescription = row["ShortDescription"].ToString();
			oESN.SalePrice = row["SalePrice"].ToString();
			oESN.TaxCode = row["TaxCode"].ToString();
			oESN.SystemCategory = row["SystemCategory"].ToString();
			oESN.ProductCost = row["ProductCost"];
			if (row.Table.Columns.Contains("Serial2"))
			{
				oESN.Serial2 = row["Serial2"].ToString();
			}
			m_EsnMinPrice = row["MinSalePrice"];

			txtESN.Text = serial;
			txtESN.Tag = serial;
			txtESN.Modified = false;
			bESN_Edited = false;
			txtPhoneModel.Text = oESN.ShortDescription.ToString();
			SetCustomerCellPhone(false);
			lblInventoryStatusImage.ImageIndex = 1;
			lblInventoryStatusImage.Visible = true;

			var phone = TransportFacade.GetProductDescriptionInStock((int)oESN.ProductID, serial, applicationClient.MyPermissionManager.DEFAULT_STORE);
			if (phone != null && phone.LinkedSIMProductId != null && !string.IsNullOrEmpty(phone.LinkedSIMSerial))
			{
				_productsLinked = true;
				sSIM = phone.LinkedSIMSerial;
				checkSimIneventoryStatus((int)phone.LinkedSIMProductId);
			}
			else
			{
				txtMobilePhone.Focus();
			}
		}

		private void screenESN_Closed(object sender, EventArgs e)
		{
			SerialProductSelector sel = (SerialProductSelector)sender;
			sel.OnSelectSerialProductEvent -= new MelreVex.Business.OnSelectSerialProductDelegate(this.OnMultipleESNSelectResponse);
			sel.SelectCanceled -= new EventHandler(screenESN_SelectCanceled);
			sel.Closed -= new EventHandler(screenESN_Closed);
			bEsnMultiply = false;
		}

		private void screenESN_SelectCanceled(object sender, EventArgs e)
		{
			this.BeginInvoke(new ThreadStart(SetInputESNState));
		}

		/// <summary>
		/// Back to the last accepted phone serial after the selector was cancelled.
		/// </summary>
		private void SetInputESNState()
		{
			txtESN.Focus();
			sESN = string.Empty;
			if (txtESN.Tag != null)
				txtESN.Text = (string)txtESN.Tag;
			txtESN.SelectAll();
			txtESN.Modified = false;
			bESN_Edited = false;
			bEsnMultiply = false;
		}

		/// <summary>
		/// The stock item chosen among several with the same phone serial.
		/// </summary>
		private void OnMultipleESNSelectResponse(DataRow drSerialProduct)
		{
			bEsnMultiply = false;
			string serial = drSerialProduct["Serial1"].ToString();
			if (IsSerialInRegister(Convert.ToInt32(drSerialProduct["ProductID"]), serial))
			{
				ResetCellPhone();
				lblInventoryStatusImage.ImageIndex = -1;
				return;
			}
			dataset.vw_SerialItemInventoryLookup.DefaultView.RowFilter = "ProductID = " + drSerialProduct["ProductID"].ToString();
			SetStockPhone(drSerialProduct, serial);

			// A SIM serial handed over with the phone is checked once the phone is settled.
			if (string.Empty != sExternalSim)
			{
				sSIM = sExternalSim;
				sExternalSim = string.Empty;
				checkSimIneventoryStatus(false);
			}
		}

		/// <summary>
		/// The in-stock phones of the default store with the given serial, asked from the server
		/// and waited for (the message loop keeps running meanwhile). None when the request
		/// cannot be sent.
		/// </summary>
		private WirelessDataSet.vw_SerialItemInventoryLookupRow[] FindCellPhone(string serial)
		{
			WirelessDataSet found = new WirelessDataSet();
			bool answered = false;
			onResponseFunctionPointer callback = delegate(string response)
			{
				try
				{
					if (TryResponse(response))
					{
						wscommon.ResponseMessage message = wscommon.ResponseMessage.RestoreObject(response);
						using (DataSet set = new DataSet())
						{
							set.ReadXml(new System.IO.StringReader(message.Data));
							CDataSetUtils.MergeColumnDataTypeAware(found, set);
						}
					}
				}
				catch (Exception ex)
				{
					ApplicationClient.WriteExceptionToLog(ex);
				}
				finally
				{
					answered = true;
				}
			};
			wscommon.SelectMessage select = new wscommon.SelectMessage("vw_SerialItemInventoryLookup");
			select.Where = BuildSerialLookupWhere(serial ?? string.Empty, ProductSystemCategories.Cellphone_Value, 0);
			if (SendRequest(callback, select.ToString()))
			{
				while (!answered)
				{
					Application.DoEvents();
					Thread.Sleep(70);
				}
			}
			return found.vw_SerialItemInventoryLookup.Rows.Cast<WirelessDataSet.vw_SerialItemInventoryLookupRow>().ToArray();
		}

		#endregion

		#region SIM entry

		private void txtSim_TextChanged(object sender, EventArgs e)
		{
			bSIM_Edited = true;
			var validator = dv.GetValidator(txtSim);
			if (validator != null)
			{
				validator.Data = txtSim.Text;
			}
		}

		private void txtSim_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
			{
				SimCheckInput();
			}
		}

		private void txtSim_Leave(object sender, EventArgs e)
		{
			SimCheckInput();
		}

		/// <summary>
		/// Looks the typed SIM serial up when it was edited; an emptied serial drops the SIM.
		/// _completeInit is set once the look-up has been answered, or at once when none is sent.
		/// </summary>
		private void SimCheckInput()
		{
			bool edited = bSIM_Edited || txtSim.Modified;
			if (txtSim.Text.Trim().Length > 0 && edited)
			{
				checkSimIneventoryStatus(false);
				return;
			}
			if (txtSim.Text.Trim().Length == 0 && edited)
			{
				oSIM = new SerialItem();
				txtSim.Tag = null;
				txtSim.Modified = false;
				bSIM_Edited = false;
				SetCustomerSimCard(false);
				lblInventoryStatusImage2.ImageIndex = -1;
				lblInventoryStatusImage2.Visible = false;
			}
			_completeInit = true;
		}

		/// <summary>
		/// Looks the serial picked for the given SIM product up (sSIM, or the typed serial).
		/// </summary>
		private void checkSimIneventoryStatus(int productID)
		{
			SendSimLookup(productID, false);
		}

		/// <summary>
		/// Looks the SIM serial up (sSIM, or the typed serial) among the in-stock SIM cards; with
		/// inThisThread the request goes to the server on the calling thread.
		/// </summary>
		private void checkSimIneventoryStatus(bool inThisThread)
		{
			SendSimLookup(0, inThisThread);
		}

		private void SendSimLookup(int productID, bool inThisThread)
		{
			bSIM_Edited = false;
			_completeInit = false;
			string serial = (string.Empty != sSIM) ? sSIM : txtSim.Text;
			wscommon.SelectMessage select = new wscommon.SelectMessage("vw_SerialItemInventoryLookup");
			select.Where = BuildSerialLookupWhere(serial, ProductSystemCategories.SimCard_Value, productID);
			if (!SendRequest(new onResponseFunctionPointer(onCheckSimIneventoryStatus), select.ToString(), inThisThread))
			{
				// No answer will come; waiting callers are released.
				_completeInit = true;
			}
		}

		/// <summary>
		/// Before a stock SIM is taken: a stock phone linked to another SIM is unlinked from it,
		/// so the chosen SIM goes with the phone. False when the unlink failed.
		/// </summary>
		private bool UpdateLinkedESN()
		{
			if (!_productsLinked || IsCustomerCellPhone || oESN.ProductID == null || Convert.ToInt32(oESN.ProductID) <= 0)
			{
				return true;
			}
			string phoneSerial = (string.Empty != sESN) ? sESN : txtESN.Text;
			string newSim = (string.Empty != sSIM) ? sSIM : txtSim.Text;
			try
			{
				var linked = TransportFacade.GetProductManager().ServiceOperation(
					o => o.GetLinkedSIM(Convert.ToInt32(oESN.ProductID), phoneSerial));
				if (linked == null || string.IsNullOrEmpty(linked.Serial) || linked.Serial == newSim)
				{
					return true;
				}
				// oSIM still holds the SIM product taken with the phone's link.
				TransportFacade.GetProductManager().ServiceOperation(
					o => o.UnlinkSIM2(Convert.ToInt32(oSIM.ProductID), linked.Serial));
				_productsLinked = false;
				return true;
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
				return false;
			}
		}

		#endregion
	}
}
