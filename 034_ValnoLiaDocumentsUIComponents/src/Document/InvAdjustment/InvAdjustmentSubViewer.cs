/*
 * Drives the editing screen for an inventory adjustment sub-document. OnInitViewer fills the
 * sender from the logged-in store or, in recon mode, from the document's own sender, then builds
 * the toolbar keys and permission codes and binds IsNew before calling the base initializer.
 * OnShownForm then locks the header fields. IsToolEnable gates each tool on the toolbar flags,
 * store ownership and access rights. Save and Post commit any pending grid row edit before handing
 * off to the base class, and Post first gathers serial numbers from serialized detail lines.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business;

using ValnoLia.Documents;
using ValnoLia.Documents.Contract;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Document.Base.Core;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.Processes.InvAdjustment;

using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Controls;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Documents.UI.Components.Document.Control;
using ValnoLia.Documents.UI.Components.Document.Control.Grid;



using Infragistics.Win.UltraWinEditors;

using wirelesscommon = MelreVex.Wireless.Business;

#endregion

namespace ValnoLia.Documents.UI.Components.Document.InvAdjustment
{
	/// <summary>
	/// Summary description for InvAdjustmentSubViewer.
	/// </summary>
	public partial class InvAdjustmentSubViewer : WirelessDocumentViewerBase
	{
		private bool isInitialized;

		/// <summary>
		/// Recon mode means the document has a parent. It changes where the location comes from,
		/// hides save-draft, disables SaveKey and counts the document as belonging to this store.
		/// </summary>
		private bool IsReconMode { get { return Document.ParentID != Guid.Empty; } }

		private bool IsInitialized { get { return this.isInitialized; } }

		private const string PrintBarcodes = "PrintInvWorkSheet";

		private List<string> toolbarKeys = new List<string>();

		private bool isNew = false; // record creation mode

		bool InvAdjustmentFillInModeScanning ;
		bool InvAdjustmentFillInModeScanHideSystemQuantity;
		bool InvAdjustmentFillInModeCheckListHideSystemQuantity;
		bool InvAdjustmentFillInModeCheckListPrefillQuantity;
		bool InvAdjustmentDataEntryScanning;
		bool InvAdjustmentDataEntryLookUpbyserial;


		InvAdjustmentAverageCost InvAdjustmentAverageCost;

		/// <summary>
		/// In design mode this returns null; otherwise it returns the base document cast to
		/// InvAdjustmentSub, which is null if the document is of another type.
		/// </summary>
		[Browsable(false)]
		public InvAdjustmentSub Document
		{
			get
			{
				if (this.DesignMode == true)
				{
					return null;
				}
				return base.Document as InvAdjustmentSub;
			}
		}

		private int DetailsCount { get { return this.detailsGridControl.GridControl.Count; } }

		/// <summary>
		/// The setter runs through the data binding added in OnInitViewer. The document number can
		/// be edited only on new records, and the date only while the document is unposted. It
		/// needs Document to be set, because it reads IsPosted.
		/// </summary>
		[Bindable(false)]
		public bool IsNew
		{
			get { return this.isNew; }
			set
			{
				this.isNew = value;
				this.editorControlDocNum.Enabled = this.isNew;
				this.editorControlStartDate.Enabled = !this.Document.IsPosted;
			}
		}


		private LocationItem CurrentLocation;

		/// <summary>
		/// Set title for document
		/// </summary>
		private void RefreshDocumentTitle()
		{
			try
			{
				string title;
				WirelessDocument document = this.Document;
				if (document == null)
				{
					return;
				}

				if (document.DocumentNumber.Length == 0)
				{
					title = string.Format(this.GetLocalizedString("DocumentWords"),
						DictionarySource.LookupName("DocumentTypes", this.Document.DocumentTypeID));
				}
				else
				{
					title = string.Format(this.GetLocalizedString("DocumentWords2"),
						DictionarySource.LookupName("DocumentTypes", this.Document.DocumentTypeID),
						document.DocumentNumber);
				}

				if (document.IsNew)
				{
					title = title + " " + this.GetLocalizedString("NewWord");
				}

				(this.ContainerControl as WirelessDocumentContainer).SetTitleParentalForm(title);
			}
			catch
			{
			}

		}

		public InvAdjustmentSubViewer()
		{
			// This call is required by the Windows Form Designer.
			this.InitializeComponent();

			if (this.DesignMode == true)
			{
				return;
			}
		}

		/// <summary>
		/// The date picker cannot go past today. The store combo is always read-only, because the
		/// sender is set in code during initialization.
		/// </summary>
		private void FormatHeader()
		{
			this.editorControlStartDate.DateTimeEditor.MaxDate = System.DateTime.Now.Date;
			dictionaryComboControLocation.Enabled = false;

			this.mainToolbarControl.HideSaveDraft = this.IsReconMode;
		}


		/// <summary>
		/// Configure the list of keys to appear in the main toolbar
		/// </summary>
		private void SetupToolBarKeys()
		{
			this.toolbarKeys.Add(PostKey);
			this.toolbarKeys.Add(SaveKey);
			this.toolbarKeys.Add(VoidKey);
			this.toolbarKeys.Add(PrintKey);
			this.toolbarKeys.Add("ImportShipment");

		}

		/// <summary>
		/// Links each toolbar or document action key to its permission signature code.
		/// </summary>
		private void SetupPermissions()
		{
			this.signatureKeys.Add(PostKey, "M032A004S001F001");
			this.signatureKeys.Add(SaveKey, "M032A004S001F002");
			this.signatureKeys.Add(ModifyDocumentKey, "M032A004S001F003");
			this.signatureKeys.Add(ModifyDraftKey, "M032A004S001F004");
			this.signatureKeys.Add(VoidKey, "M032A004S001F005");
			this.signatureKeys.Add(PrintKey, "M032A004S001F006");
			this.signatureKeys.Add(LinkedDocument, "M032A001");

		}

		/// <summary>
		/// Initialize the viewer with data from a wheel document object
		/// Overrides the base implementation to complete the initialization 
		/// and feed the viewer with data coming from passed document
		/// </summary>
		protected override void OnInitViewer()
		{
			// Design mode
			if (this.DesignMode == true)
			{
				return;
			}

			// Check initialization state
			if (this.Document == null)
			{
				throw new DocumentsUIException("There is no valid document passed to InvReconciliationViewer viewer class");
			}

			// By default the location is the logged-in store. In recon mode it is replaced by a
			// LocationItem built from the document's own sender code and ID.
			this.CurrentLocation = DictionarySource.LookupDictionaryObject("Locations", WorkspaceCore.GetCurrentLoginedStoreID(), false) as LocationItem;
			if (this.IsReconMode)
			{
				this.CurrentLocation = new LocationItem();
				this.CurrentLocation.ID = this.Document.SenderCode;
				this.CurrentLocation.LastVersionID = this.Document.SenderID;
			}

			// Fill with approppiate date
			if (this.Document.IsNew)
			{
				// Only new documents outside recon mode get the current store as sender, the fixed
				// receiver values 1 and 0, and the configuration flags.
				if (!this.IsReconMode)
				{
					this.Document.SenderID = this.CurrentLocation.LastVersionID;
					this.Document.SenderCode = this.CurrentLocation.ID;
					this.Document.ReceiverID = 1;
					this.Document.ReceiverCode = 0;
					LoadConfigurationSettings();
					Application.DoEvents();
				}
			}
			
			this.RefreshDocumentTitle();
			this.SetupToolBarKeys();
			this.SetupPermissions();
			//Activate the new mode
			try
			{
				// Binding IsNew runs its setter, which enables or disables the header editors. A
				// binding failure is reported instead of aborting initialization.
				this.DataBindings.Add("IsNew", this.Document, "IsNew");
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}

			base.OnInitViewer();
            this.DocumentStatusID = DocumentStatusID;
        }

		public override void OnShownForm()
		{
			// Design mode
			if (this.DesignMode == true)
			{
				return;
			}

			// Check initialization state
			if (this.Document == null)
			{
				throw new DocumentsUIException("There is no valid document passed to InvReconciliationViewer viewer class");
			}

			this.FormatHeader();
		}

		public override bool IsToolEnable(string Key)
		{
			bool isEnabled = false;
			// The document counts as this store's own when its sender code matches the logged-in
			// store, or whenever recon mode is on.
			bool isOwnStore = this.Document.SenderCode == WorkspaceCore.GetCurrentLoginedStoreID() || this.IsReconMode;
			bool isAllowed = IsAccessAllowed(Key) == wscommon.Accessible.Allowed;

			// For example, Void needs the toolbar's Voidable flag, own store and access all true.
			// Save is never enabled in recon mode. Any key not listed here returns false.
			switch (Key)
			{
				case VoidKey:
					isEnabled = this.mainToolbarControl.Voidable & isOwnStore & isAllowed;
					break;
				case PostKey:
					isEnabled = this.mainToolbarControl.Saveable & isOwnStore & isAllowed;
					break;
				case SaveKey:
					isEnabled = (this.mainToolbarControl.SaveableDraft & isAllowed) && !this.IsReconMode;
					break;
				case PrintKey:
					isEnabled = isAllowed;
					break;
				case LinkedDocument:
					isEnabled = isAllowed;
					break;
				case "ImportShipment":
					isEnabled = true;
					break;
			}

			return isEnabled;
		}


        protected override void UpdateViewerData()
		{
        }

        public override void Post(bool IsInteractive, bool showOnlyAlrerenInventoryBrowser = false, bool isShipAndReceive = false)
		{
            // Commits the row being edited so that Details includes it before serials are read.
            CommintRow();
            List<string> searilNoVoid;
            // Only details with SystemCategory 1 contribute serials. For a posted document, if any
            // of those serials has OperationType 0, only those are taken; for serials A (type 0)
            // and B (type 1) the list is [A]. If none has type 0 it is [A, B]. Unposted documents
            // always take every serial.
            if (Document.IsPosted)
            {
                if (Document.Details.Where(o => o.SystemCategory == 1).SelectMany(o => o.SerialList).Where(o => o.OperationType == 0).Any())
                {
                    searilNoVoid = Document.Details.Where(o => o.SystemCategory == 1).SelectMany(o => o.SerialList).Where(o => o.OperationType == 0).Select(o => o.Serial1).ToList();
                }
                else
                {
                    searilNoVoid = Document.Details.Where(o => o.SystemCategory == 1).SelectMany(o => o.SerialList.Select(s => s.Serial1)).ToList();
                }
            }
            else
            {
                searilNoVoid = Document.Details.Where(o => o.SystemCategory == 1).SelectMany(o => o.SerialList.Select(s => s.Serial1)).ToList();
            }

            // Browser-only mode shows the inventory browser for these serials and returns without
            // posting.
            if (showOnlyAlrerenInventoryBrowser)
            {
                ProcessAlreRenInventory(
                       (DocumentTypes)(Document).DocumentTypeID, searilNoVoid, null, null);
                return;
            }

			// When configuration makes the reference number mandatory and the field is empty, the
			// user gets a warning and nothing is posted.
			if (WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.RefNum")
				&& (this.controlRefNum.Text == ""))
			{
				MessageBox.Show(
						ResManager.GetString(ResourceMessage.Mandatory_field_Msg),
						WorkspaceCore.MessageBoxCaption,

					MessageBoxButtons.OK,
					MessageBoxIcon.Warning
				);
			}
			else
			{
				CommintRow();
				base.Post(IsInteractive, false, false);
			}

		}

		public override void Save(bool IsInteractive)
		{

			CommintRow();
			base.Save(IsInteractive);
		}

		/// <summary>
		/// Does nothing unless the grid is an InvAdjAddGrid.
		/// </summary>
		void CommintRow()
		{
			var grid = this.detailsGridControl.GridControl as InvAdjAddGrid;
			if (grid != null)
			{
				grid.CommintRow();
			}
		}

		/// <summary>
		/// Reads six fill-in and data-entry flags from configuration. OnInitViewer calls this only
		/// for new documents outside recon mode.
		/// </summary>
		private void LoadConfigurationSettings()
		{
			InvAdjustmentFillInModeScanning = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.FillInMode_Scanning");
			InvAdjustmentFillInModeScanHideSystemQuantity = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.FillInMode_ScanHideSystemQuantity");
			InvAdjustmentFillInModeCheckListHideSystemQuantity = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.FillInMode_CheckList_HideSystemQuantity");
			InvAdjustmentFillInModeCheckListPrefillQuantity = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.FillInMode_CheckList_PrefillQuantity");
			InvAdjustmentDataEntryScanning = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.DataEntry_Scanning");
			InvAdjustmentDataEntryLookUpbyserial = WorkspaceCore.GetConfigurationParameterBool("InvAdjustment.DataEntry_LookUpbyserial");

		}

		private void LockStok()
		{
		}

		public override List<string> GetToolbarButtons()
		{
			return this.toolbarKeys;
		}


		/// <summary>
		/// Only "ImportShipment" is acted on; it asks the adjustment grid to run ImportSubstract.
		/// </summary>
		public override void OnClickCustomTool(string Key)
		{			
			if (Key == "ImportShipment")
			{
				(this.detailsGridControl.GridControl as InvAdjAddGrid).ImportSubstract();                
			}
		}

		/// <summary>
		/// Assigns fixed values to the flags instead of reading configuration, and sets average
		/// cost to Manually.
		/// </summary>
		private void SetConfiguration()
		{
			this.InvAdjustmentFillInModeScanning = false;
			this.InvAdjustmentFillInModeScanHideSystemQuantity = true;
			this.InvAdjustmentFillInModeCheckListHideSystemQuantity = true;
			this.InvAdjustmentFillInModeCheckListPrefillQuantity = false;
			this.InvAdjustmentDataEntryScanning = false;
			this.InvAdjustmentDataEntryLookUpbyserial = true;
			this.InvAdjustmentAverageCost = InvAdjustmentAverageCost.Manually;

		}

		private void dictionaryComboControLocation_Load(object sender, EventArgs e)
		{

		}

		private void dictionaryComboControLocation_Load_1(object sender, EventArgs e)
		{

		}

	}
}
