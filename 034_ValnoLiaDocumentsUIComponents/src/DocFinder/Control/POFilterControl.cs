/*
 * Turns the editors on the finder control into a DocumentFilter for purchase-order documents. On
 * load, the document-type list is trimmed by configuration and the first type is selected. The
 * dictionary combos are then bound for that type, and they are rebound each time the type
 * selection changes. GetFilter reads every editor into the filter. The grid hooks enable
 * PrintBarcodes or Export according to each row's document type, and they hide the EStatus column
 * for every type except 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using ValnoLia.Documents.Contract.SelectDocuments;
using ValnoLia.Documents.UI.Components.Document.PO.Forms;

using ValnoLia.Documents.UI.Dictionaries;
using Infragistics.Win;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Documents.UI.Components.WorkCenter;
using ValnoLia.Documents.Processes;

using wscommon;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business.Dictionaries;

namespace ValnoLia.Documents.UI.Components.DocFinder.Control
{
	[ToolboxBitmap(typeof(Panel))]
	public partial class POFilterControl : FilterControlBase
	{
		/// <summary>
		/// Process button keys returned by GetProcessButtons; they are filled only at runtime, so
		/// in design mode the list stays empty.
		/// </summary>
		private List<String> keys = new List<String>();
		/// <summary>
		/// Reused by GetColumnsToHide, which clears and refills this same instance on each call.
		/// </summary>
		private List<String> hiddenColumns = new List<String>();

		public POFilterControl()
		{
			InitializeComponent();

			if (DesignMode) return;

			keys.AddRange(new String[] { "PrintBarcodes", "Export" });
		}


		/// <summary>
		/// Removes at most one item: the first whose display text, upper-cased, equals SYSUSER.
		/// </summary>
		private void RemoveSysUsers(Infragistics.Win.UltraWinEditors.UltraComboEditor combo)
		{
			ValueListItem found = null;

			foreach (ValueListItem item in combo.Items)
			{
				if (item.DisplayText.ToUpper() == "SYSUSER")
				{
					found = item;
					break;
				}
			}

			if (found != null)
			{
				combo.Items.Remove(found);
			}
		}

		/// <summary>
		/// Binds each dictionary combo against the selected type's DataValue, not its index, so it
		/// needs a type to be selected. After item 1 is removed on load, the indexes 0, 1 and 2
		/// hold the values 0, 2 and 3.
		/// </summary>
		private void Rebind() 
		{
			BindComboEditor(comboEditorStatus, "DocumentStatuses", true, (int)comboEditorDocTypes.Value);
			BindComboEditor(comboEditorSenders, "Vendors", true, (int)comboEditorDocTypes.Value);
			BindComboEditor(comboEditorReceiver, "Stores", true, (int)comboEditorDocTypes.Value);
			BindComboEditor(comboEditorCreatedBy, "SysUsers", true, (int)comboEditorDocTypes.Value);
			BindComboEditor(comboEditorEStatus, "EStatuses", true, (int)comboEditorDocTypes.Value);
			// Runs after the SysUsers binding, because that binding repopulates the items.
			RemoveSysUsers(comboEditorCreatedBy); //in case of load all the users

		}

		private void POFilterControl_Load(object sender, EventArgs e)
		{
			// The base load runs first, and the design-mode check follows it, so the base handler
			// still runs in the designer.
			FilterControlBase_Load(sender, e);
			if (DesignMode) return;

			if (false == WorkspaceCore.GetConfigurationParameterBool("Documents.POApproving"))
			{
				// Removes the second item, DataValue 1. This must happen before index 0 is
				// selected and before Rebind reads Value.
				comboEditorDocTypes.Items.RemoveAt(1);
			}

			// Null ValueObject leaves both amount bounds empty rather than zero.
			currencyEditorAmount.ValueObject = null;
			currencyEditorAmountTo.ValueObject = null;

			comboEditorDocTypes.SelectedIndex = 0;

			Rebind();

			labelSender.Text = "&" + this.GetSenderName();
			labelReceiver.Text = "&" + this.GetReceiverName();
		}


		private void comboEditorDocTypes_SelectionChanged(object sender, EventArgs e)
		{
			Rebind();

			// The E-Status editor and label are shown only for type 0, which matches the column
			// that GetColumnsToHide keeps visible.
			if (0 == (int)comboEditorDocTypes.Value)
			{
				labelEStatus.Visible = true;
				comboEditorEStatus.Visible = true;
			}
			else
			{
				labelEStatus.Visible = false;
				comboEditorEStatus.Visible = false;
			}
		}

		#region AbstractFilterControl Members


		public override DocumentFilter GetFilter()
		{
			DocumentFilter filter = new DocumentFilter();
			filter.AppendDoumentType(Convert.ToInt32(comboEditorDocTypes.SelectedItem.DataValue));
			filter.DateFrom = MakeDateTimeValue(dateTimeEditorFrom, false);
			filter.DateTo = MakeDateTimeValue(dateTimeEditorTo, true);
			filter.Number = MakeTextValue(textEditorDocNum);
			filter.SenderID = MakeComboValue(comboEditorSenders);
			filter.ReceiverID = MakeComboValue(comboEditorReceiver);
			filter.CreatedBy = MakeComboValue(comboEditorCreatedBy);
			// A status is appended only when an item past index 0 is chosen; index 0 and no
			// selection (-1) add no status condition.
			if (0 < comboEditorStatus.SelectedIndex)
			{
				filter.AppendDocumentStatus(MakeComboValue(comboEditorStatus));
			}
			filter.TotalAmountFrom = MakeCurrencyValue(currencyEditorAmount);
			filter.TotalAmountTo = MakeCurrencyValue(currencyEditorAmountTo);
			filter.Keyword = MakeTextValue(textEditorKeyword);
			// The signature is derived from the same selected type value that was appended above.
			filter.SignatureForReceiver = ValnoLia.Documents.UI.Components.Document.DocumentFactory.Signature(Convert.ToInt32(comboEditorDocTypes.SelectedItem.DataValue));

            // The current login is looked up in the SysUsers dictionary, and its LastVersionID
            // becomes the filter's user.
            SYS_usersItem user = DictionarySource.LookupDictionaryObject("SysUsers", WorkspaceCore.GetCurrentLoginedUserID(), false) as SYS_usersItem;

            filter.UserID = user.LastVersionID;
			filter.EStatus = MakeComboValue(comboEditorEStatus);

			return filter;
		}

		public override void Clear()
		{
			// Resets the type to the first remaining item before the individual editors are
			// cleared.
			comboEditorDocTypes.SelectedIndex = 0;
			ClearControlFilter(dateTimeEditorFrom);
			ClearControlFilter(dateTimeEditorTo);
			ClearControlFilter(textEditorDocNum);

			ClearControlFilter(comboEditorSenders);
			ClearControlFilter(comboEditorReceiver);
			ClearControlFilter(comboEditorCreatedBy);
			ClearControlFilter(comboEditorStatus);
			ClearControlFilter(currencyEditorAmount);
			ClearControlFilter(currencyEditorAmountTo);
			ClearControlFilter(textEditorKeyword);
		}

		#endregion

		public override string GetSenderName()
		{
			return WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID((int)DocumentTypes.POHeader, "SenderName", GetLocalizedString("VendorWord"));
		}

		public override string GetReceiverName()
		{
			return WorkCenterDictionary.GetAttributeForProcessOwnedDocTypeID((int)DocumentTypes.POHeader, "ReceiverName", GetLocalizedString("StoreWord"));
		}

		#region ProcessButtons

		public override List<String> GetProcessButtons()
		{
			return keys;
		}

		public override Boolean IsToolEnable(String Key, UltraGridRow Row)
		{
			if (null == Row)
			{
				return false;
			}

			DocumentTypes docType = (DocumentTypes)Row.Cells["DocumentTypeId"].Value;

			switch (Key)
			{
				case "PrintBarcodes":
					if (DocumentTypes.PO == docType) return true;
					break;

				case "Export":
					if (DocumentTypes.POHeader == docType) return true;
					break;
			}

			return false;
		}

		public override void OnToolClick(String Key, UltraGridRow Row)
		{
			if (null == Row) return;

			Guid docHeaderId = (Guid)Row.Cells["DocHeaderId"].Value;

			switch (Key)
			{
				case "PrintBarcodes":
					// Both FORBIDDEN and READONLY show a message and stop; any other access level
					// opens the print form for the row's header id.
					Accessible access = WirelessClient.ApplicationClient.ItemPermission("M011A017S001F008");
					if (Accessible.FORBIDDEN == access)
					{
						MessageBox.Show(ResManager.GetString(ResourceMessage.NetPrintDenied), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return;
					}
					if (Accessible.READONLY == access)
					{
						MessageBox.Show(ResManager.GetString(ResourceMessage.NetPrintNotProcessed), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return;
					}
					PrintBarcodesComponent.ShowPrintBarcodesForm(docHeaderId);
					break;
			}
		}

		#endregion


		#region Column List Control

		public override List<String> GetColumnsToHide()
		{
			hiddenColumns.Clear();

		   // Any type other than 0 hides EStatus; type 0 returns an empty list.
		   if((int)comboEditorDocTypes.Value != 0)
		   {
			   hiddenColumns.Add("EStatus");
		   }
			return hiddenColumns;
		}

		#endregion
	}

}
