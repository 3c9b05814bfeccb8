/*
 * Holds the activation form's outward members: the cancel handler, a set of events with their
 * Raise methods, customer and billing properties backed by the form's controls, and builders that
 * turn the screen's current state into receipt rows and delimited strings. The receipt-row
 * properties each return a new, unattached sl_SaleReceiptItems row, or null when that item does
 * not apply. GetActivationSpecialInstructionsString and ProductActivation both draw on the
 * plan-option helpers, which read the selected rows of dtActivationPlanOptions. SavePlanCode sends
 * a request and then pumps messages until onSavePlanCodeResponse records the outcome in
 * _savedplancode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using MelreVex;
using MelreVex.Business;
using ValnoLia.Client.CreditChecks;
using MelreVex.Wireless;
using MelreVex.Wireless.Business2;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Products;
using MelreVex.Wireless.Contract.ServicePlanManagements;
using MelreVex.Wireless.Contracts.CommissionTools;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.UIP;
using BusinessBase;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using NorneMex;
using WirelessClient;
using WirelessClient.CommonLibrary;
using WirelessClient.Manage.Inventory;
using WirelessClient.UIProcess;
using WW.Controls;
using wscommon;

namespace WirelessClient.Manage.Accounts
{
	public partial class ActivationScreen : WirelessBaseForm, IActivation
	{
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Controls are released before the form closes.
			FreeControls();
			base.Close();
		}

		public event OnPlanUpgradeCompleletedDelegate OnPlanUpgradeCompleletedEvent;

		/// <summary>
		/// DynamicInvoke passes the arguments boxed and by position, so their order and types must
		/// match the delegate's parameter list. With no subscriber, nothing is raised.
		/// </summary>
		public void RaiseOnPlanUpgradeCompleletedEvent(long iLineNumber, int ActivationDetailID, int storeID, int servicePlanID, DateTime changeDate, string planDescription, int contractTermID, int contractTypeID, int commissionItemID)
		{
			if (this.OnPlanUpgradeCompleletedEvent != null)
			{
				this.OnPlanUpgradeCompleletedEvent.DynamicInvoke(new object[]
				{
					iLineNumber,
					ActivationDetailID,
					storeID,
					servicePlanID,
					changeDate,
					planDescription,
					contractTermID,
					contractTypeID,
					commissionItemID
				});
			}
		}

		public event OnPlanUpgradeRecordUpdatedDelegate OnPlanUpgradeRecordUpdatedEvent;

		public void RaiseOnPlanUpgradeRecordUpdatedEvent(long iLineNumber, int ActivationDetailID, int storeID, int servicePlanID, DateTime changeDate, string planDescription, int contractTermID, int contractTypeID, int commissionItemID)
		{
			if (this.OnPlanUpgradeRecordUpdatedEvent != null)
			{
				this.OnPlanUpgradeRecordUpdatedEvent.DynamicInvoke(new object[]
				{
					iLineNumber,
					ActivationDetailID,
					storeID,
					servicePlanID,
					changeDate,
					planDescription,
					contractTermID,
					contractTypeID,
					commissionItemID
				});
			}
		}

		public event OnESNExchangeCompleletedDelegate OnESNExchangeCompleletedEvent;

		/// <summary>
		/// Fires OnActivationProcessedEvent(true) before the exchange handlers run, and only when
		/// an exchange handler is subscribed.
		/// </summary>
		public void RaiseOnESNExchangeCompleletedEvent(long iLineNumber, int ID, string sESN, string sPhoneModel, object dtChangeDate, string sNotes, int StoreID)
		{
			if (this.OnESNExchangeCompleletedEvent != null)
			{
				this.RaiseOnActivationProcessedEvent(true);
				this.OnESNExchangeCompleletedEvent.DynamicInvoke(new object[]
				{
					iLineNumber,
					ID,
					sESN,
					sPhoneModel,
					dtChangeDate,
					sNotes,
					StoreID
				});
			}
		}

		public event OnESNHistocialRecordUpdatedDelegate OnESNHistocialRecordUpdatedEvent;

		/// <summary>
		/// Like the exchange variant, this first reports the activation as processed, but only when
		/// a history subscriber exists.
		/// </summary>
		public void RaiseOnESNHistocialRecordUpdatedEvent(long iLineNumber, int ID, string sESN, string sPhoneModel, object dtChangeDate, string sNotes, int StoreID)
		{
			if (this.OnESNHistocialRecordUpdatedEvent != null)
			{
				this.RaiseOnActivationProcessedEvent(true);
				this.OnESNHistocialRecordUpdatedEvent.DynamicInvoke(new object[]
				{
					iLineNumber,
					ID,
					sESN,
					sPhoneModel,
					dtChangeDate,
					sNotes,
					StoreID
				});
			}
		}

		public event OnSIMExchangeCompleletedDelegate OnSIMExchangeCompleletedEvent;

		public void RaiseOnSIMExchangeCompleletedEvent(long iLineNumber, int ID, string sSIM, object dtChangeDate, string sNotes, int StoreID)
		{
			if (this.OnSIMExchangeCompleletedEvent != null)
			{
				this.OnSIMExchangeCompleletedEvent.DynamicInvoke(new object[]
				{
					iLineNumber,
					ID,
					sSIM,
					dtChangeDate,
					sNotes,
					StoreID
				});
			}
		}

		public event OnSIMHistocialRecordUpdatedDelegate OnSIMHistocialRecordUpdatedEvent;

		public void RaiseOnSIMHistocialRecordUpdatedEvent(long iLineNumber, int ID, string sSIM, object dtChangeDate, string sNotes, int StoreID)
		{
			if (this.OnSIMHistocialRecordUpdatedEvent != null)
			{
				this.OnSIMHistocialRecordUpdatedEvent.DynamicInvoke(new object[]
				{
					iLineNumber,
					ID,
					sSIM,
					dtChangeDate,
					sNotes,
					StoreID
				});
			}
		}

		public event OnCellPhoneExchangeCompleletedDelegate OnCellPhoneExchangeCompleletedEvent;

		public void RaiseOnCellPhoneExchangeCompleletedEvent(long iLineNumber, int ID, string sPhoneNumber, object dtChangeDate, string sNotes, int StoreID)
		{
			if (this.OnCellPhoneExchangeCompleletedEvent != null)
			{
				this.OnCellPhoneExchangeCompleletedEvent.DynamicInvoke(new object[]
				{
					iLineNumber,
					ID,
					sPhoneNumber,
					dtChangeDate,
					sNotes,
					StoreID
				});
			}
		}

		public event OnCellPhoneHistocialRecordUpdatedDelegate OnCellPhoneHistocialRecordUpdatedEvent;

		public void RaiseOnCellPhoneHistocialRecordUpdatedEvent(long iLineNumber, int ID, string sPhoneNumber, object dtChangeDate, string sNotes, int StoreID)
		{
			if (this.OnCellPhoneHistocialRecordUpdatedEvent != null)
			{
				this.OnCellPhoneHistocialRecordUpdatedEvent.DynamicInvoke(new object[]
				{
					iLineNumber,
					ID,
					sPhoneNumber,
					dtChangeDate,
					sNotes,
					StoreID
				});
			}
		}

		public event OnActivationProcessedDelegate OnActivationProcessedEvent;

		/// <summary>
		/// The ESN raise methods call this, so its subscribers run before the ESN handlers do.
		/// </summary>
		public void RaiseOnActivationProcessedEvent(bool bStatus)
		{
			if (this.OnActivationProcessedEvent != null)
			{
				this.OnActivationProcessedEvent.DynamicInvoke(new object[]
				{
					bStatus
				});
			}
		}

		public long CustomerID
		{
			get
			{
				return this.lCustomerID;
			}
			set
			{
				this.lCustomerID = value;
			}
		}

		public string CustomerName
		{
			get
			{
				return this.sCustomerName;
			}
			// Also rebuilds the form title from the name and the activation type. Any failure
			// while formatting the localized text is swallowed, and the name is stored regardless.
			set
			{
				this.sCustomerName = value;
				try
				{
					base.Text = string.Format(base.GetLocalizedString("OneForTwoWords"), value, (this.CurrentActivationType == ActivationScreen.ActivationType.Activation) ? base.GetLocalizedString("ActivationWord") : base.GetLocalizedString("RenewalWord"));
				}
				catch
				{
				}
			}
		}

		public ActivationScreen.ActivationType CurrentActivationType
		{
			get
			{
				return this._activationType;
			}
			// The title shows the activation word only for ActivationType.Activation. Every other
			// type shows the renewal word.
			set
			{
				this._activationType = value;
				try
				{
					base.Text = string.Format(base.GetLocalizedString("OneForTwoWords"), this.sCustomerName, (this.CurrentActivationType == ActivationScreen.ActivationType.Activation) ? base.GetLocalizedString("ActivationWord") : base.GetLocalizedString("RenewalWord"));
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// The billing properties read and write the edit controls directly, so they always reflect
		/// what is on screen.
		/// </summary>
		public string BillingAddressStreetOne
		{
			get
			{
				return this.txtAddressStreetOne.Text;
			}
			set
			{
				this.txtAddressStreetOne.Text = value;
			}
		}

		public string BillingAddressStreetTwo
		{
			get
			{
				return this.txtAddressStreetTwo.Text;
			}
			set
			{
				this.txtAddressStreetTwo.Text = value;
			}
		}

		public string BillingAddressCity
		{
			get
			{
				return this.txtAddressCity.Text;
			}
			set
			{
				this.txtAddressCity.Text = value;
			}
		}

		public string BillingAddressState
		{
			get
			{
				return this.cbxAddressState.Text;
			}
			set
			{
				this.cbxAddressState.Text = value;
			}
		}

		public string BillingAddressZip
		{
			// Trimmed on read, so a zip typed as " 12345 " comes back as "12345".
			get
			{
				if (this.txtAddressZip.Text != null)
				{
					return this.txtAddressZip.Text.Trim();
				}
				return string.Empty;
			}
			set
			{
				this.txtAddressZip.Text = value;
			}
		}

		private static bool AllowShowPlanAndMonthlyFee
		{
			get
			{
				// The configuration value is read and cast to bool on every access.
				return (bool)Config.GetConfigurationParameter("Sales.PlanAndMonthlyFee");
			}
		}

		public DataRow ProductActivation
		{
			get
			{
				// NewRow builds a row with the table's schema but does not add it to the table.
				// The caller is responsible for adding it.
				DataRow dataRow = dataset.sl_SaleReceiptItems.NewRow();
				dataRow["ProductType"] = "ACT";
				dataRow["ProductID"] = iPlanID;
				dataRow["BundleID"] = LineNumberID;
				dataRow["ProductCost"] = 0m;
				dataRow["UnitPrice"] = 0m;
				// The unit price stays 0 unless the activation's Id equals this fixed Guid. In
				// that case it is the sum of the selected options' monthly fees plus the monthly
				// fee. For example, options at 5.00 and 10.00 with a 40.00 fee give 55.00.
				if (this._activation != null && this._activation.Id == new Guid("00000000-0000-0000-0000-000000000001"))
				{
					decimal optionFees = 0m;
					foreach (DataRow optionRow in this.dtActivationPlanOptions.Rows)
					{
						if ((bool)optionRow["IsSelect"])
						{
							optionFees += (decimal)optionRow["MonthlyFee"];
						}
					}
					dataRow["UnitPrice"] = optionFees + this.txtMonthlyFee.Value;
				}
				// Builds the minutes text. An empty or DBNull value gives the zero-minutes text,
				// 99999 gives the unlimited text, and any other value gives "<n> " plus the
				// minutes word.
				string text = base.GetLocalizedString("UnlimitedAirtimeMinutesWords");
				if (this.txtIncludedMinutes.Value != null && this.txtIncludedMinutes.Value.GetType() != typeof(DBNull))
				{
					string str = ((this.txtIncludedMinutes.Value != null) ? this.txtIncludedMinutes.Value.ToString() : null) + " ";
					text = str + base.GetLocalizedString("MinutesWord");
					if (Convert.ToInt32(this.txtIncludedMinutes.Value) == 99999)
					{
						text = base.GetLocalizedString("UnlimitedAirtimeMinutesWords");
					}
				}
				else
				{
					text = base.GetLocalizedString("ZeroMinutesWords");
				}
				string mobilePhone = string.Empty;
				if (this.txtMobilePhone.Value != null)
				{
					mobilePhone = this.txtMobilePhone.Value.ToString();
				}
				mobilePhone = HelperFunctions.FormatPhoneNumber(mobilePhone);
				// activationInfo is the start of the pipe-delimited ActivationInfo field. A '|' inside the
				// plan name is replaced with "{vline}" so the field count does not shift. Carrier
				// and contract display texts are not escaped.
				string activationInfo = this.txtCarrier.Text + "|" + this.cmbContractType.SelectedItem.DisplayText + "|" + this.txtServicePlan.Text.Replace("|", "{vline}") + "|" + this.cmbContractTerm.SelectedItem.DisplayText + "|";
				dataRow["Description"] = this.txtCarrier.Text + " - " + this.txtServicePlan.Text;
				dataRow["Description"] = (dataRow["Description"] + " " + this.cmbContractType.SelectedItem.DisplayText);
				dataRow["Description"] = (dataRow["Description"] + " " + this.cmbContractTerm.SelectedItem.DisplayText + " " + base.GetLocalizedString("MonthsWord"));
				string serviceType = "";
				string corporate = "";
				// This is the display fee only. A parseable recurringCharge in ExtServiceInfo
				// replaces it here, while ActivationInfo still records txtMonthlyFee.
				string monthlyFee = this.txtMonthlyFee.Value.ToString("C");
				string tradedIn = "";
				string financed = "";
				try
				{
					if (this._activation != null && !string.IsNullOrEmpty(this._activation.ExtServiceInfo))
					{
						XmlDocument xmlDocument = new XmlDocument();
						// With a null resolver, LoadXml does not fetch external DTDs or entities.
						xmlDocument.XmlResolver = null;
						xmlDocument.LoadXml(this._activation.ExtServiceInfo);
						XmlNode recurringChargeNode = xmlDocument.SelectSingleNode("//PricePlan/recurringCharge");
						decimal recurringCharge;
						if (recurringChargeNode != null && decimal.TryParse(recurringChargeNode.InnerText, out recurringCharge))
						{
							monthlyFee = recurringCharge.ToString("C");
						}
						XmlNode serviceTypeNode = xmlDocument.SelectSingleNode("/CustomerAccount/ServiceType");
						// Each optional node is upper-cased when present and left empty when
						// absent. Malformed XML is swallowed by the catch, so every value keeps
						// its default.
						if (serviceTypeNode != null)
						{
							serviceType = serviceTypeNode.InnerText.ToUpper();
						}
						XmlNode corporateNode = xmlDocument.SelectSingleNode("/CustomerAccount/Corporate");
						if (corporateNode != null)
						{
							corporate = corporateNode.InnerText.ToUpper();
						}
						XmlNode tradedInNode = xmlDocument.SelectSingleNode("/CustomerAccount/TradedIn");
						if (tradedInNode != null)
						{
							tradedIn = tradedInNode.InnerText.ToUpper();
						}
						XmlNode financedNode = xmlDocument.SelectSingleNode("/CustomerAccount/IsFinanced");
						if (financedNode != null)
						{
							financed = financedNode.InnerText.ToUpper();
						}
					}
				}
				catch
				{
				}
				// The fee field is appended in invariant culture only when the setting is on. The
				// following "|" is always added, so the field count stays the same either way.
				if (ActivationScreen.AllowShowPlanAndMonthlyFee)
				{
					dataRow["Description"] = (dataRow["Description"] + " (" + monthlyFee + ") " + text);
					activationInfo += this.txtMonthlyFee.Value.ToString(CultureInfo.InvariantCulture);
				}
				activationInfo += "|";
				dataRow["Description"] = string.Concat(new string[]
				{
					dataRow["Description"]?.ToString(),
					" ",
					this.txtPlanDescription.Text,
					Environment.NewLine,
					base.GetLocalizedString("MobileNumWord"),
					" ",
					mobilePhone,
					" ",
					serviceType,
					" ",
					corporate,
					" ",
					this.GetPlanOptionNameString(true)
				});
				Ps_ProductsItem productPrice = null;
				// Looks up the phone's product for the default store to get its category. The
				// first match is used, and productPrice stays null when nothing is found.
				if (this.oESN.ProductID != null)
				{
					ServiceMessage serviceMessage = new ServiceMessage();
					Ps_ProductsItem ps_ProductsItem = new Ps_ProductsItem((int)this.oESN.ProductID, ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE);
					serviceMessage.AddQuery("Product", ps_ProductsItem);
					FLCollection flcollection = ((FLCollection)TransportFacade.GetItems(serviceMessage, null).GetValue("Product"));
					if (0 < flcollection.Count)
					{
						productPrice = (Ps_ProductsItem)flcollection[0];
					}
				}
				// Field order after the plan and term: fee, option names (each ending with "^"),
				// sale price, category name, category code, traded-in, financed, then the
				// reference number. When no product is found, the extra "|" keeps the two category
				// fields present but empty.
				dataRow["ActivationInfo"] = string.Concat(new string[]
				{
					activationInfo,
					this.GetPlanOptionNameString(false),
					"|",
					(this.oESN.SalePrice != null) ? this.oESN.SalePrice.ToString() : string.Empty,
					"|",
					(productPrice != null) ? (productPrice.CategoryName + "|" + productPrice.CategoryCode) : "|",
					"|",
					tradedIn,
					"|",
					financed,
					"|",
					this.ActivationContractTypeReferenceNumber
				});
				return dataRow;
			}
		}

		public DataRow ProductPhone
		{
			get
			{
				// No phone row is returned when no ESN was entered or the customer supplies their
				// own phone.
				if (this.txtESN.Text.Trim().Length == 0 || this.IsCustomerCellPhone)
				{
					return null;
				}
				DataRow dataRow = dataset.sl_SaleReceiptItems.NewRow();
				dataRow["ProductType"] = "PRD";
				dataRow["ProductID"] = this.oESN.ProductID;
				dataRow["Serial2"] = this.oESN.Serial2;
				dataRow["Description"] = this.oESN.ShortDescription;
				dataRow["Serial"] = this.txtESN.Text;
				dataRow["UnitPrice"] = this.oESN.SalePrice;
				dataRow["ProductCost"] = this.oESN.ProductCost;
				dataRow["Tax"] = this.oESN.Tax(this.applicationClient.MyPermissionManager.DEFAULT_STORE);
				// IsFinanced falls back to false when there is no ActivationObject.
				bool? isFinanced = (this.ActivationObject != null) ? new bool?(this.ActivationObject.IsFinanced) : null;
				dataRow["IsFinanced"] = ((isFinanced != null) ? isFinanced.GetValueOrDefault() : false);
				dataRow["QUAVONIXId"] = this.ActivationObject?.QUAVONIXId;
				return dataRow;
			}
		}

		public DataRow ProductSimCard
		{
			get
			{
				// No SIM row is returned when the SIM box is blank or the customer supplies the
				// SIM card.
				if (this.txtSim.Text.Trim().Length == 0 || this.IsCustomerSimCard)
				{
					return null;
				}
				string text = base.GetLocalizedString("SIMCardWords");
				// The SIM's short description is used when it is non-empty. Otherwise the
				// localized SIM card text is used.
				if (this.oSIM.ShortDescription.ToString().Length > 0)
				{
					text = this.oSIM.ShortDescription.ToString();
				}
				DataRow dataRow = dataset.sl_SaleReceiptItems.NewRow();
				dataRow["ProductType"] = "PRD";
				dataRow["ProductID"] = this.oSIM.ProductID;
				dataRow["Description"] = text;
				dataRow["Serial"] = this.txtSim.Text;
				dataRow["UnitPrice"] = this.oSIM.SalePrice;
				dataRow["ProductCost"] = this.oSIM.ProductCost;
				dataRow["Tax"] = this.oSIM.Tax(this.applicationClient.MyPermissionManager.DEFAULT_STORE);
				return dataRow;
			}
		}

		public DataRow ProductDepositToCarrier
		{
			get
			{
				// A zero deposit yields no row. ProductFlexPayDeposit applies the same check.
				if (this.txtDeposit.Value == 0m)
				{
					return null;
				}
				DataRow dataRow = dataset.sl_SaleReceiptItems.NewRow();
				dataRow["ProductType"] = "PRD";
				// The deposit row uses the fixed product id 995.
				dataRow["ProductID"] = 995;
				dataRow["Description"] = base.GetLocalizedString("ActivationDepositToCarrierWords");
				dataRow["UnitPrice"] = this.txtDeposit.Value;
				dataRow["ProductCost"] = 0m;
				return dataRow;
			}
		}

		public DataRow ProductFlexPayDeposit
		{
			get
			{
				if (this.txtDeposit.Value == 0m)
				{
					return null;
				}
				DataRow dataRow = dataset.sl_SaleReceiptItems.NewRow();
				dataRow["ProductType"] = "PRD";
				// A negative contract type id is negated to form the product id, so -12 becomes
				// 12.
				if (this.SelectedContractTypeId < 0)
				{
					dataRow["ProductID"] = (-1 * this.SelectedContractTypeId);
				}
				else
				{
					dataRow["ProductID"] = this.SelectedContractTypeId;
				}
				dataRow["Description"] = this.cmbContractType.SelectedItem.DisplayText;
				dataRow["UnitPrice"] = this.txtDeposit.Value;
				dataRow["ProductCost"] = 0m;
				return dataRow;
			}
		}

		/// <summary>
		/// A missing cell or a null cell value throws inside the try, and the method then returns
		/// an empty string.
		/// </summary>
		public string GetCustomerName(UltraGridRow customer)
		{
			string result = string.Empty;
			try
			{
				result = ActivationScreen.GetCustomerName(customer.Cells["AccountType"].Value.ToString(), customer.Cells["LastName"].Value.ToString(), customer.Cells["MI"].Value.ToString(), customer.Cells["FirstName"].Value.ToString(), customer.Cells["CompanyName"].Value.ToString());
			}
			catch
			{
			}
			return result;
		}

		public static string GetCustomerName(string pAccountType, string pLastName, string pMI, string pFirstName, string pCompanyName)
		{
			// Account type "B" returns the company name alone. Any other type gives "Last, First
			// M".
			if (pAccountType == "B")
			{
				return pCompanyName;
			}
			return pLastName + ", " + pFirstName + " " + pMI;
		}

		public string GetActivationSpecialInstructionsString()
		{
			string activationDate = string.Empty;
			if (this.txtActivationDate.Value != null)
			{
				// Only the date part is kept. The time is always written as T00:00:00.
				activationDate = this.txtActivationDate.DateTime.ToString("yyyy-MM-dd") + "T00:00:00";
			}
			string zip = string.Empty;
			if (this.txtAddressZip.Text != null)
			{
				zip = this.txtAddressZip.Text.Trim();
			}
			string customerCellPhone = "N";
			string customerSimCard = "N";
			if (this.IsCustomerCellPhone)
			{
				customerCellPhone = "Y";
			}
			if (this.IsCustomerSimCard)
			{
				customerSimCard = "Y";
			}
			// Builds a caret-delimited record in a fixed field order. Free-text fields have "^"
			// and "|" removed so they cannot add fields. The literal $$DEPOSIT$$ field sits
			// between the free text and the deposit description. The selected plan options are
			// appended last.
			return string.Concat(new string[]
			{
				"Activation^",
				this.cbxMasterDealer.SelectedKey.ToString(),
				"^",
				this.txtApplicationID.Text,
				"^",
				this.txtApprovedLines.Text,
				"^",
				activationDate,
				"^",
				this.txtFreeText.Text.Replace("^", "").Replace("|", ""),
				"^$$DEPOSIT$$^",
				this.txtDepositDescription.Text.Replace("^", "").Replace("|", ""),
				"^",
				this.txtPhoneUser.Text.Replace("^", "").Replace("|", ""),
				"^",
				this.txtReferral.Text.Replace("^", "").Replace("|", ""),
				"^",
				this.txtAddressStreetOne.Text.Replace("^", "").Replace("|", ""),
				"^",
				this.txtAddressStreetTwo.Text.Replace("^", "").Replace("|", ""),
				"^",
				this.txtAddressCity.Text.Replace("^", "").Replace("|", ""),
				"^",
				this.cbxAddressState.Text,
				"^",
				zip,
				"^",
				this.txtPlanDescription.Text.Replace("^", "").Replace("|", ""),
				"^",
				this.iPlanID.ToString(),
				"^",
				this.txtESN.Text.Trim().Replace("^", "").Replace("|", ""),
				"^",
				(this.oESN.ProductID != null) ? this.oESN.ProductID.ToString() : null,
				"^",
				this.txtPhoneModel.Text.Replace("^", "").Replace("|", ""),
				"^",
				customerCellPhone,
				"^",
				(this.txtMobilePhone.Value != null) ? this.txtMobilePhone.Value.ToString() : null,
				"^",
				this.txtSim.Text.Trim().Replace("^", "").Replace("|", ""),
				"^",
				(this.oSIM.ProductID != null) ? this.oSIM.ProductID.ToString() : null,
				"^",
				customerSimCard,
				"^",
				this.txtPinCode.Text.Replace("^", "").Replace("|", ""),
				"^",
				(!UltraComboBoxHelper.HasNotSelectedItem(this.comboBox_DealerCode) && !UltraComboBoxHelper.IsNullSelected(this.comboBox_DealerCode)) ? ((CarrierDealerCode)this.comboBox_DealerCode.SelectedItem.DataValue).Identity.ToString() : string.Empty,
				"^",
				((CarrierContractTerm)this.cmbContractTerm.SelectedItem.DataValue).Identity.ToString(),
				"^",
				((CarrierContractType)this.cmbContractType.SelectedItem.DataValue).Identity.ToString(),
				"^",
				(this.cbPlanCode.SelectedItem.DataValue != null) ? this.cbPlanCode.SelectedItem.DataValue.ToString() : null,
				"^",
				((int)this.processingType).ToString(),
				"^",
				this.txtMonthlyFee.Value.ToString(),
				"^",
				(string.IsNullOrEmpty((this.ActivationObject != null) ? this.ActivationObject.ActivatedEmail : null) ? string.Empty : this.ActivationObject.ActivatedEmail),
				"^",
				(string.IsNullOrEmpty((this.ActivationObject != null) ? this.ActivationObject.RefuseReason : null) ? string.Empty : this.ActivationObject.RefuseReason),
				"^",
				this.GetPlanOptionString()
			});
		}

		/// <summary>
		/// Each selected option adds four "^"-terminated fields: option id, contract term id, code
		/// display text, and notes.
		/// </summary>
		private string GetPlanOptionString()
		{
			string planOptions = string.Empty;
			foreach (object obj in this.dtActivationPlanOptions.Rows)
			{
				DataRow dataRow = (DataRow)obj;
				if ((bool)dataRow["IsSelect"])
				{
					string codeText = "";
					if (!Convert.IsDBNull(dataRow["CodeID"]) && !string.IsNullOrEmpty(dataRow["CodeID"].ToString()))
					{
						int key = int.Parse(dataRow["ServicePlanOptionID"].ToString());
						int codeID = int.Parse(dataRow["CodeID"].ToString());
						// A code id of -1 leaves the code text empty. If the option has no code
						// list or the lookup fails, the catch also leaves it empty.
						if (codeID != -1)
						{
							try
							{
								foreach (object obj2 in ((ValueList)this.planOptionCodes.GetByIndex(this.planOptionCodes.IndexOfKey(key))).ValueListItems.All)
								{
									ValueListItem valueListItem = (ValueListItem)obj2;
									if ((int)valueListItem.DataValue == codeID)
									{
										codeText = valueListItem.DisplayText;
										break;
									}
								}
							}
							catch
							{
							}
						}
					}
					planOptions = string.Concat(new string[]
					{
						planOptions,
						dataRow["ServicePlanOptionID"].ToString(),
						"^",
						dataRow["ContractTermID"].ToString(),
						"^",
						codeText,
						"^",
						Convert.ToString(dataRow["Notes"]).Replace("^", "").Replace("|", ""),
						"^"
					});
				}
			}
			return planOptions;
		}

		private decimal GetPlanOptionsMonthlyFee()
		{
			decimal total = 0m;
			foreach (object obj in this.dtActivationPlanOptions.Rows)
			{
				DataRow dataRow = (DataRow)obj;
				if ((bool)dataRow["IsSelect"])
				{
					decimal fee;
					// A fee that does not parse counts as 0 rather than throwing.
					decimal.TryParse(dataRow["MonthlyFee"].ToString(), out fee);
					total += fee;
				}
			}
			return total;
		}

		/// <summary>
		/// Returns the selected option ids joined by commas, such as "3,7", or an empty string when
		/// none are selected.
		/// </summary>
		private string GetPlanOptionIDList()
		{
			StringBuilder stringBuilder = new StringBuilder();
			foreach (object obj in this.dtActivationPlanOptions.Rows)
			{
				DataRow dataRow = (DataRow)obj;
				if ((bool)dataRow["IsSelect"])
				{
					if (stringBuilder.Length > 0)
					{
						stringBuilder.Append(",");
					}
					stringBuilder.Append(dataRow["ServicePlanOptionID"].ToString());
				}
			}
			return stringBuilder.ToString();
		}

		private string GetPlanOptionNameByPlanOptionID(ServicePlanOption spo)
		{
			string result = string.Empty;
			try
			{
				// When the IsVELTADEXCustomizationEnabled flag in ww_DBInfo row 0 is set and the
				// option has a FullName, that name is used. Otherwise the ShortName is used,
				// followed by the monthly fee as currency when the fee is specified and
				// Sales.PlanOptionWithMonthlyFee is on.
				if (spo.MonthlyFeeSpecified && (bool)Config.GetConfigurationParameter("Sales.PlanOptionWithMonthlyFee"))
				{
					result = ((bool)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsVELTADEXCustomizationEnabled"] && !string.IsNullOrEmpty(spo.FullName)) ? spo.FullName : (spo.ShortName + " (" + spo.MonthlyFee.ToString("C") + ")");
				}
				else
				{
					result = (((bool)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsVELTADEXCustomizationEnabled"] && !string.IsNullOrEmpty(spo.FullName)) ? spo.FullName : spo.ShortName);
				}
			}
			catch (Exception e)
			{
				// On any error, including a null option, the exception is logged and an empty name
				// is returned.
				ApplicationClient.WriteExceptionToLog(e);
			}
			return result;
		}

		/// <summary>
		/// With true, each name goes on its own " - " line for the receipt description. With false,
		/// each name is "^"-terminated for ActivationInfo.
		/// </summary>
		private string GetPlanOptionNameString(bool isSplitedArray = true)
		{
			string text = string.Empty;
			foreach (object obj in this.dtActivationPlanOptions.Rows)
			{
				DataRow dataRow = (DataRow)obj;
				if ((bool)dataRow["IsSelect"])
				{
					ServicePlanOption servicePlanOption = ServicePlanManager.Instance.FindServicePlanOptionByID((int)dataRow["ServicePlanOptionID"]);
					string planOptionNameByPlanOptionID = this.GetPlanOptionNameByPlanOptionID(servicePlanOption);
					if (isSplitedArray)
					{
						text = text + Environment.NewLine + " - " + planOptionNameByPlanOptionID;
					}
					else
					{
						text = text + planOptionNameByPlanOptionID + "^";
					}
				}
			}
			return text;
		}

		private PlanOptionCommissionData[] GetSelectedPlanOptions()
		{
			// The filter's 'true' is compared against the boolean IsSelect column. When nothing is
			// selected, an empty array is returned rather than null.
			DataRow[] array = this.dtActivationPlanOptions.Select("IsSelect = 'true'");
			if (array.Length == 0)
			{
				return new PlanOptionCommissionData[0];
			}
			PlanOptionCommissionData[] array2 = new PlanOptionCommissionData[array.Length];
			for (int i = 0; i < array.Length; i++)
			{
				array2[i] = new PlanOptionCommissionData((int)array[i]["ServicePlanOptionID"], (int)array[i]["ContractTermID"]);
			}
			return array2;
		}

		private ServicePlanOptionTotalCommission GetCommissionPlanOptions()
		{
			return ServicePlanManager.Instance.GetCommissionPlanOptions(this.SelectedServicePlanID, this.ActivationContractTermID, this.ActivationContractTypeID, this.GetSelectedPlanOptions());
		}

		private void EndEdit()
		{
			try
			{
				// Commits any pending edit in the grid's current row to its data source, so a
				// checkbox the user just changed is counted. Failures are logged.
				this.BindingContext[this.ultraGrid1.DataSource].EndCurrentEdit();
			}
			catch (Exception e)
			{
				ApplicationClient.WriteExceptionToLog(e);
			}
		}

		private bool ValidateFeatureOnly()
		{
			// Returns false only when the plan is found, is feature-only, and no grid row has
			// IsSelect checked. A plan that is not found passes.
			ServicePlan servicePlanByID = ServicePlanDictionary.GetServicePlanByID(this.SelectedServicePlanID, false);
			if (servicePlanByID == null)
			{
				return true;
			}
			if (!servicePlanByID.IsFeatureOnly)
			{
				return true;
			}
			foreach (UltraGridRow ultraGridRow in this.ultraGrid1.Rows)
			{
				if ((bool)ultraGridRow.Cells["IsSelect"].Value)
				{
					return true;
				}
			}
			return false;
		}

		private bool SavePlanCode()
		{
			try
			{
				// Clearing the flag first makes the wait loop below block until this request's
				// response arrives.
				this._savedplancode = null;
				RequestMessage requestMessage = new RequestMessage("sp_execute", "sp_ServicePlanCodes_Modify");
				requestMessage.addParameter("ServicePlanId", (long)this.m_iPlanID);
				requestMessage.addParameter("Name", this.cbPlanCode.Items[this.cbPlanCode.SelectedIndex].DisplayText);
				base.SendRequest(new WirelessBaseForm.onResponseFunctionPointer(this.onSavePlanCodeResponse), requestMessage.ToString());
			}
			catch
			{
				// If building or sending the request throws, the method returns false without
				// waiting.
				return false;
			}
			// Sleeps 100 ms and pumps UI messages on each pass so the response callback can run
			// and set _savedplancode.
			do
			{
				Thread.Sleep(100);
				Application.DoEvents();
			}
			while (this._savedplancode == null);
			if (this._savedplancode == true)
			{
				// After a successful save, the plan data is reset, the plan codes are refilled,
				// and the item matching the activation's PlanCode is selected again.
				InternalServicePlanManager.Reset();
				ServicePlan servicePlanByID = ServicePlanDictionary.GetServicePlanByID(this.iPlanID, false);
				this.FillPlanCodes(servicePlanByID);
				foreach (ValueListItem valueListItem in this.cbPlanCode.Items)
				{
					if (valueListItem.DisplayText == this._activation.PlanCode)
					{
						this.cbPlanCode.SelectedItem = valueListItem;
						break;
					}
				}
			}
			return this._savedplancode == true;
		}

		private void onSavePlanCodeResponse(string response)
		{
			// Records true or false so SavePlanCode's wait loop ends.
			if (base.TryResponse(response))
			{
				this._savedplancode = new bool?(true);
				return;
			}
			this._savedplancode = new bool?(false);
		}
	}
}
