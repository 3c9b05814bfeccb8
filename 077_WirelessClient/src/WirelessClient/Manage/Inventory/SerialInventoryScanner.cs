/*
 * Lets the user enter or pick serial numbers for one product and hands them back as a DataTable
 * with one row per unit. OnCreate fetches the product's active serial definitions and builds the
 * table from them: a primary "Serial" column, further "SerialN" columns and a "SIM" column. Each
 * definition is stored in its grid column's Tag, and the quantity box sets the row count through
 * CreateRows. Each edit to a serial or SIM cell is checked in dgItems_BeforeCellUpdate, which
 * stores a SerialState in the cell's Tag. dgItems_AfterCellUpdate then clears or auto-fills the
 * other cells in the row. Flags shared by the handlers (_stayOnCurrentCell, LastError,
 * bAlreadyMsgBox, _validationEnabled, _primarySerialUpdate) let dgItems_BeforeCellDeactivate keep
 * focus on a rejected cell and report the error. OK (btnOK_Click1) checks the states, removes rows
 * that are not accepted, raises OnGetSerialNumbersEvent with the table and closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using MelreVex.Business;
using MelreVex.Wireless.Business.Entities.Product;
using BusinessBase;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using WirelessClient;
using wireless.exchange.Configuration;
using wscommon;
using MelreVex.Wireless.Business.Sales;
using WW.Common.Data;
using cfg.core;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Service.Facade;

using System.Linq;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace WirelessClient.Manage.Inventory
{
	public class SerialInventoryScanner : WirelessClient.WirelessBaseForm, ISearchPage
	{
		#region Prop
		/// <summary>
		/// Shown by onCheckIneventoryStatus when a lookup finds no row, the status becomes "Never
		/// sold", and "Sales.Action" is not "Not warn and not process".
		/// </summary>
		public const string msg = "One of the items on this list you are trying to return has never been sold in the system before.";
		/// <summary>
		/// onCheckIneventoryStatus writes one of these four texts to a row's Status cell.
		/// InventoryTypeStringValue "I" picks the first pair, and "O" or "T" picks the second pair.
		/// </summary>
		private const string InStockStatus = "In stock";
		private const string NotInStockStatus = "Not in stock";

		private const string NotOutOfStockStatus = "Never sold";
		private const string OutOfStockStatus = "Out of Stock";

        /// <summary>
        /// dgItems_CellChange chooses the pattern from the column's ProductSerialInfo.Type: 0
        /// allows letters, digits, '-', '_' and '.'; 1 allows digits only. Both allow 1 to 30
        /// characters.
        /// </summary>
        private const string AlphanumericSerialFormat = @"^[-_\.a-zA-Z0-9]{1,30}$";
        private const string NumericSerialFormat = @"^[0-9]{1,30}$";

        /// <summary>
        /// One editor instance is shared by every editable serial and SIM column. The Activated
        /// handler and MessageOfErrorValue call ReshowTextBox on it.
        /// </summary>
        private UGTextEditor _gluckEditor;


		#endregion
		#region Var
		/// <summary>
		/// Created on first use by GetEnvirionment and reused after that.
		/// </summary>
		private ConfigurationEnvironment _env;
		/// <summary>
		/// True only while OnSelectSerialItem writes picked serials. It makes BeforeCellUpdate skip
		/// validation for the "Serial" column, so picked items are accepted as they are.
		/// </summary>
		private bool _primarySerialUpdate;
		private ProductInventoryViewer inventoryViewer;
		private UltraNumericEditor txtQuantity;
		/// <summary>
		/// Null means no limit. The property getter then returns Int32.MaxValue.
		/// </summary>
		private object m_MaxQuantityToReceive;
		/// <summary>
		/// Becomes true once onResponseInitSerialAllowedRoutinies has filled CachedSerialsHashes.
		/// IsSerialAllowed then routes through IsSerialAllowedCached.
		/// </summary>
		private bool IsUseCachedSerials;
		/// <summary>
		/// Set when BeforeCellUpdate has already shown a message. It stops MessageOfErrorValue from
		/// showing a second one, and MessageOfErrorValue clears it each time it runs.
		/// </summary>
		private bool bAlreadyMsgBox;
		/// <summary>
		/// Set when leaving a rejected cell was blocked, or when an OK check failed. In the
		/// receiving modes, btnOK_Click1 stops with an error while this is set.
		/// </summary>
		private bool LastError;
		/// <summary>
		/// One-shot flag for a duplicate in a non-required column. BeforeCellDeactivate then skips
		/// setting LastError and clears this flag.
		/// </summary>
		private bool IgnoreLastError;
		private DataTable tblItems;
		/// <summary>
		/// Row count that CreateRows last produced. SyncronizeRow2Quantity compares it with the
		/// quantity box to decide whether rows must be rebuilt.
		/// </summary>
		private int iQuantity;
		private string[] vOnOrderSerials;
		/// <summary>
		/// Row whose status lookup is in flight. The asynchronous response handler writes its
		/// result to this row index.
		/// </summary>
		private int iInquiredRecordIndex;
		private Ps_ProductsItem _product;
		private int vStoreID;
		private bool bIsPOReciving;
		private bool _isTransferringReceive;
		/// <summary>
		/// List used only in RECEIVE_FROM_TRANSFERRING mode. A serial must match an entry in it,
		/// ignoring case, to count as allowed.
		/// </summary>
		private ArrayList _allowableSerials;
		/// <summary>
		/// Fixed unit count for TRANSFERING_OUT_INVENTORY_FIXED. OnCreate loads it into the
		/// quantity box, and OnSelectSerialItem stops after this many picks when it is positive.
		/// </summary>
		private int _itemCount;
		private bool _itemsMandatory;
		/// <summary>
		/// Set after CellChange puts back the last valid text. On the next change event the caret
		/// is moved to the end of that text.
		/// </summary>
		private bool _afterRegexCorrection;
		/// <summary>
		/// Asks BeforeCellDeactivate to block leaving the current cell and to report an error.
		/// Validation handlers set it.
		/// </summary>
		private bool _stayOnCurrentCell;
		/// <summary>
		/// Maps Enter to EnterEditMode on the grid. It is kept so Dispose can release it.
		/// </summary>
		private GridKeyActionMapping _keyMappingEnterSetEditMode;
		private SCREEN_MODE mode = SCREEN_MODE.RECEIVING_INVENTORY;

		/// <summary>
		/// Turned off while AfterCellUpdate auto-fills a row, so BeforeCellUpdate does not validate
		/// values that came from the lookup.
		/// </summary>
		private bool _validationEnabled = true;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblAvailable;
		private Label lblTake;
		/// <summary>
		/// Cell saved by FixLastEditableCell. RefreshLastEditableCell returns to it when the form
		/// is activated.
		/// </summary>
		private UltraGridCell lastEditableCell;
		private System.Windows.Forms.ImageList images;
		private Label lblStore;
		#endregion
		#region Ctor
		/// <summary>
		/// The int mode is cast to SCREEN_MODE without a range check. isMDI decides whether the
		/// application form becomes the MDI parent.
		/// </summary>
		public SerialInventoryScanner(WirelessClient.ApplicationClient applicationClient, int pMode, int StoreID, Ps_ProductsItem product, string[] vInOrderSerials, bool inShowStokItem, bool isMDI)
		{
			_inShowStokItem = inShowStokItem;
			OnCreate(applicationClient, (SCREEN_MODE)pMode, StoreID, product, vInOrderSerials, isMDI);
		}

		/// <summary>
		/// Always opens in TRANSFERING_OUT_INVENTORY_FIXED mode. _itemCount must be set before
		/// OnCreate, because OnCreate copies it into the quantity box and creates that many rows.
		/// </summary>
		public SerialInventoryScanner(WirelessClient.ApplicationClient applicationClient, int storeID, Ps_ProductsItem product, string[] inOrderSerials, bool inShowStokItem, bool isMDI, int itemCount, bool itemsMandatory)
		{
			_inShowStokItem = inShowStokItem;
			_itemCount = itemCount;
			_itemsMandatory = itemsMandatory;
			OnCreate(applicationClient, SCREEN_MODE.TRANSFERING_OUT_INVENTORY_FIXED, storeID, product, inOrderSerials, isMDI);
		}

		/// <summary>
		/// This overload and the next always open as an MDI child with no on-order serials.
		/// </summary>
		public SerialInventoryScanner(WirelessClient.ApplicationClient applicationClient, int pMode, int StoreID, Ps_ProductsItem product)
		{
			OnCreate(applicationClient, (SCREEN_MODE)pMode, StoreID, product, null, true);
		}

		public SerialInventoryScanner(WirelessClient.ApplicationClient applicationClient, SCREEN_MODE pMode, int StoreID, Ps_ProductsItem product)
		{
			OnCreate(applicationClient, pMode, StoreID, product, null, true);
		}

		/// <summary>
		/// Marks a transfer receive. CheckIneventoryStatus then labels on-order matches "In
		/// Transfer", and the older OK handler requires that status.
		/// </summary>
		public SerialInventoryScanner(WirelessClient.ApplicationClient applicationClient, SCREEN_MODE pMode, int StoreID, Ps_ProductsItem product, string[] pOnOrderSerials)
		{
			if (pMode == SCREEN_MODE.RECEIVE_FROM_TRANSFERRING)
			{
				IsTransferringReceive = true;
			}
			OnCreate(applicationClient, pMode, StoreID, product, pOnOrderSerials, true);
		}

		public SerialInventoryScanner(WirelessClient.ApplicationClient applicationClient, SCREEN_MODE pMode, int StoreID, Ps_ProductsItem product, string[] pOnOrderSerials, bool IsPOReciving)
		{
			bIsPOReciving = IsPOReciving;
			OnCreate(applicationClient, pMode, StoreID, product, pOnOrderSerials, true);
		}

		/// <summary>
		/// This overload sets the PO flag before OnCreate, so the allowed-serials request sent
		/// there uses it for its store ID rule.
		/// </summary>
		public SerialInventoryScanner(WirelessClient.ApplicationClient applicationClient, SCREEN_MODE pMode, int StoreID, Ps_ProductsItem product, string[] pOnOrderSerials, bool IsPOReciving, ArrayList allowableSerials)
		{
			bIsPOReciving = IsPOReciving;
			OnCreate(applicationClient, pMode, StoreID, product, pOnOrderSerials, true);
			// Assigned after OnCreate, because OnCreate does not read it. It is first read by
			// BeforeCellUpdate when the user edits a cell.
			this._allowableSerials = allowableSerials;
		}

		/// <summary>
		/// The int-based constructors cast to these values. CASH combined with _inShowStokItem
		/// false is treated as a cash return (IsModeCashReturn).
		/// </summary>
		public enum SCREEN_MODE
		{
			UNKNOWN = 0,
			RECEIVING_INVENTORY = 1,
			TRANSFERING_OUT_INVENTORY = 2,
			RECEIVE_FROM_TRANSFERRING = 3,
			TRANSFERING_OUT_INVENTORY_FIXED = 4,
			CASH = 5
		}

		/// <summary>
		/// Builds the form in a fixed order: MDI parent, designer controls, mode and product
		/// fields, the item table bound to the grid, column setup from the serial definitions, the
		/// linked SIM column, fixed-mode rows, key mapping and letter case. The last step sends the
		/// allowed-serials request, which reads mode, _product and InventoryTypeStringValue.
		/// </summary>
		private void OnCreate(WirelessClient.ApplicationClient applicationClient, SCREEN_MODE pMode, int StoreID, Ps_ProductsItem product, string[] pOnOrderSerials, bool isMDI)
		{
			_gluckEditor = new UGTextEditor();
			this.applicationClient = applicationClient;

			if (isMDI)
			{
				// MdiParent is set before InitializeComponent runs, so the form is created as a
				// child of the application window.
				this.MdiParent = applicationClient;
			}
			InitializeComponent();
			mode = pMode;
			vStoreID = StoreID;
			_product = product;
			vOnOrderSerials = pOnOrderSerials;

			dataset = new WirelessDataSet();
			tblItems = new DataTable();
			// The stores view is sorted by ID so Find can locate vStoreID. The row found supplies
			// the store's "Nick" for the title label.
			DataView accessStore = new DataView(WirelessClient.ApplicationClient.dataset.stores);
			accessStore.Sort = "ID";
			int accIndex = accessStore.Find(vStoreID);

            // Product sale info for the user's default store. Its LinkedSIM decides whether the
            // SIM column is shown.
            StoreProductInfo storeProductInfo = TransportFacade.GetProductManager().ServiceOperation<StoreProductInfo>(o => o.GetProductSaleInfo(this._product.ID, applicationClient.MyPermissionManager.DEFAULT_STORE), null);

            
			ServiceMessage msg = new ServiceMessage();

			// Queries the product's active serial definitions. The same result is walked twice:
			// once to add table columns and once, after binding, to configure grid columns.
			ProductSerialInfo searchSerialItem = new ProductSerialInfo(_product.ID);
			searchSerialItem.Active = true;

			msg.AddQuery("SerialInfo", searchSerialItem);
			msg = TransportFacade.GetItems(msg);
			foreach (ProductSerialInfo row in (FLCollection)msg.GetValue("SerialInfo"))
			{
				DataColumn dc = new DataColumn();
				string name = "Serial";
				// A primary definition maps to "Serial". Any other maps to "Serial" plus Number +
				// 1, so Number 1 gives "Serial2". Repeated names are added once.
				if (!row.IsPrimary)
					name += (row.Number + 1);
				if (!tblItems.Columns.Contains(name))
				{
					tblItems.Columns.Add(name, typeof(string));
				}
				// "SIM" is added right after the first primary definition, so it sits among the
				// serial columns.
				if (row.IsPrimary && !tblItems.Columns.Contains("SIM"))
				{
					tblItems.Columns.Add("SIM", typeof(string));
				}
			}

			// Fixed helper columns come after the serial columns. The serial columns therefore
			// take the lowest indexes, which BeforeCellUpdate's Column.Index > 0 test relies on.
			tblItems.Columns.Add("SIMProductID", typeof(int));
			tblItems.Columns.Add("ProductID", typeof(int));
			tblItems.Columns.Add("UPC", typeof(string));
			tblItems.Columns.Add("ShortDescription", typeof(string));
			tblItems.Columns.Add("InventoryType", typeof(int));
			//Add Cost for receiving  

			tblItems.Columns.Add("Cost", typeof(decimal));

			if (mode == SCREEN_MODE.RECEIVING_INVENTORY || mode == SCREEN_MODE.RECEIVE_FROM_TRANSFERRING)
			{
				lblTake.Text = "Add";
				lblStore.Text = _product.ShortDescription + "  to " + accessStore[accIndex]["Nick"] + " inventory";
			}
			else
			{
				lblTake.Text = "Take";
				lblStore.Text = _product.ShortDescription + "  from " + accessStore[accIndex]["Nick"] + " inventory";
			}

			// Binding comes before the column settings below, because the grid columns exist only
			// once the table is bound.
			dgItems.DataSource = tblItems;


			foreach (ProductSerialInfo row in (FLCollection)msg.GetValue("SerialInfo"))
			{
				string name = "Serial";
				if (!row.IsPrimary)
					name += (row.Number + 1);

				// The header shows the definition's Label when it is non-empty, otherwise its
				// Description.
				string eName = (row.Label.Length > 0 ? row.Label : row.Description);
				dgItems.DisplayLayout.Bands[0].Columns[name].Header.Caption = eName;
				dgItems.DisplayLayout.Bands[0].Columns[name].MaxLength = row.MaxLength;
				// Later handlers read the definition from this Tag for uniqueness, required,
				// length and type rules.
				dgItems.DisplayLayout.Bands[0].Columns[name].Tag = row; //ProductSerialInfo object 
				dgItems.DisplayLayout.Bands[0].Columns[name].Width = 250;
                // Outside RECEIVING_INVENTORY, secondary serial columns are read-only, because
                // AfterCellUpdate fills them from the product lookup.
                if (mode != SCREEN_MODE.RECEIVING_INVENTORY && !row.IsPrimary) 
				{
					dgItems.DisplayLayout.Bands[0].Columns[name].CellActivation = Activation.NoEdit;
				}
				else
				{
					dgItems.DisplayLayout.Bands[0].Columns[name].Editor = _gluckEditor;
				}
			}


			// A DBNull LinkedSIM means the product has no linked SIM. Otherwise the SIM product's
			// serial definition is fetched.
			if (!(_product.LinkedSIM is DBNull))
			{
				ServiceMessage simMsg = new ServiceMessage();

				ProductSerialInfo searchSIM = new ProductSerialInfo(int.Parse(_product.LinkedSIM.ToString()));
				searchSIM.Active = true;

				simMsg.AddQuery("SerialInfo", searchSIM);
				simMsg = TransportFacade.GetItems(simMsg);
				// Defaults are unique with Type 0 (alphanumeric). If the query returns no usable
				// row, the exception is swallowed and these defaults stay.
				ProductSerialInfo psi = new ProductSerialInfo();
				psi.IsUnique = true;
				psi.Type = 0;
				psi.ProductID = new BusinessBase.ForeignKey(_product.LinkedSIM);
				try
				{
					ProductSerialInfo simSerialInfo = (ProductSerialInfo)((FLCollection)simMsg.GetValue("SerialInfo"))[0];
					psi.IsUnique = simSerialInfo.IsUnique;
					psi.Type = simSerialInfo.Type;
					psi.MinLength = simSerialInfo.MinLength;
					psi.MaxLength = simSerialInfo.MaxLength;
				}
				catch
				{ }
				dgItems.DisplayLayout.Bands[0].Columns["SIM"].Tag = psi;  //ProductSerialInfo object for SIM
				dgItems.DisplayLayout.Bands[0].Columns["SIM"].MaxLength = psi.MaxLength;
			}

			// The SIM column starts hidden. It is shown below only when the store product info has
			// a linked SIM.
			dgItems.DisplayLayout.Bands[0].Columns["SIM"].Hidden = true;
			dgItems.DisplayLayout.Bands[0].Columns["SIMProductID"].Hidden = true;

			int simIndex = dgItems.DisplayLayout.Bands[0].Columns.IndexOf("SIM");

			if (simIndex != -1)
			{
				UltraGridColumn ugSIM = dgItems.DisplayLayout.Bands[0].Columns[simIndex];
				ugSIM.Header.Caption = "Linked SIM";
				// A MaxLength of -1 or 0 is treated as unset and replaced with 30.
				if ((ugSIM.MaxLength == -1) || (ugSIM.MaxLength == 0))
					ugSIM.MaxLength = 30;
				ugSIM.Width = 250;
				// SIM is editable only when stock is being received. In other modes it is filled
				// by AfterCellUpdate.
				if ((mode != SCREEN_MODE.RECEIVING_INVENTORY) && (mode != SCREEN_MODE.RECEIVE_FROM_TRANSFERRING))
					ugSIM.CellActivation = Activation.NoEdit;
				else
				{
                    ugSIM.Editor = _gluckEditor;
				}
				if (storeProductInfo.LinkedSIM != DBNull.Value)
				{
					ugSIM.Hidden = false;
				}
			}

			// In fixed mode the quantity cannot be changed, and rows for _itemCount are created at
			// once.
			if (mode == SCREEN_MODE.TRANSFERING_OUT_INVENTORY_FIXED)
			{
				txtQuantity.Enabled = false;
				btnCancel.Enabled = true;
				txtQuantity.Value = _itemCount;
				SyncronizeRow2Quantity();
			}

			if (mode == SCREEN_MODE.TRANSFERING_OUT_INVENTORY || mode == SCREEN_MODE.RECEIVE_FROM_TRANSFERRING)
			{
				dgItems.DisplayLayout.Bands[0].Columns["SIM"].TabStop = false;
			}

			// Enter starts editing the active cell instead of leaving it. ProcessCmdKey also turns
			// Return in the grid into Tab.
			_keyMappingEnterSetEditMode = new GridKeyActionMapping(Keys.Enter, UltraGridAction.EnterEditMode, 0, 0, 0, 0);
			dgItems.KeyActionMappings.Add(_keyMappingEnterSetEditMode);

			// Every column not hidden at this point is forced to upper case. Columns hidden at
			// this moment keep their case.
			foreach (UltraGridColumn column in dgItems.DisplayLayout.Bands[0].Columns)
			{
				if (!column.Hidden)
				{
					column.Case = Case.Upper;
				}
			}

			// Sent last, after mode and _product are set, because the request is built from both.
			InitSerialAllowedRoutinies();
		}

		#endregion
		#region Dctor
		/// <summary>
		/// Also closes a ProductInventoryViewer this form opened.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_keyMappingEnterSetEditMode.Dispose();
				if (inventoryViewer != null)
				{
					inventoryViewer.Close();
					inventoryViewer = null;
				}

				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region property
		/// <summary>
		/// Returns "T" for a receive from transfer, otherwise "I" when stock items are shown and
		/// "O" when they are not. The status query, the allowed-serials request and the status
		/// texts all depend on it.
		/// </summary>
		private string InventoryTypeStringValue
		{
			get
			{
				if (mode == SCREEN_MODE.RECEIVE_FROM_TRANSFERRING)
				{
					return "T";
				}
				else
				{
					return _inShowStokItem ? "I" : "O";
				}
			}
		}

		public int Quantity
		{
			get
			{
				return (Convert.ToInt32(txtQuantity.Value));
			}
			// Clamps to 0..999: -5 stores 0, and 1200 shows a warning and stores 999.
			set
			{
				if (value < 0)
				{
					txtQuantity.Value = 0;
				}
				else if (value > 999)
				{
                    MessageBox.Show(ResManager.GetString((ResourceMessage)299), "Inventory Scaner", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					txtQuantity.Value = 999;
				}
				else
					txtQuantity.Value = value;
			}
		}
		/// <summary>
		/// Null backing value means no limit, so the getter returns Int32.MaxValue.
		/// </summary>
		public int MaxQuantityToReceive
		{
			get
			{
				if (m_MaxQuantityToReceive == null)
				{
					return Int32.MaxValue;
				}
				else
				{
					return CDataSetUtils.ConvertToInt(m_MaxQuantityToReceive);
				}
			}
			set
			{
				m_MaxQuantityToReceive = value;
			}
		}
		#endregion
		#region Designer generated code

		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Panel pnlBotton;
		private System.Windows.Forms.GroupBox gbxCenter;
		private System.Windows.Forms.GroupBox gbxTop;
		private System.Windows.Forms.GroupBox gbxBottom;
		private System.Windows.Forms.Panel pnlCenter;
		private Infragistics.Win.UltraWinGrid.UltraGrid dgItems;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SerialInventoryScanner));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook _ScrollBarLook = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(6007238);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.gbxTop = new System.Windows.Forms.GroupBox();
            this.txtQuantity = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblStore = new System.Windows.Forms.Label();
            this.lblTake = new System.Windows.Forms.Label();
            this.lblAvailable = new System.Windows.Forms.Label();
            this.pnlBotton = new System.Windows.Forms.Panel();
            this.gbxBottom = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxCenter = new System.Windows.Forms.GroupBox();
            this.pnlCenter = new System.Windows.Forms.Panel();
            this.dgItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.images = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.gbxTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity)).BeginInit();
            this.pnlBotton.SuspendLayout();
            this.gbxBottom.SuspendLayout();
            this.gbxCenter.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(56, 216);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.TabIndex = 3;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.gbxTop);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(10, 10);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(476, 62);
            this.pnlTop.TabIndex = 3;
            // 
            // gbxTop
            // 
            this.gbxTop.BackColor = System.Drawing.Color.Gainsboro;
            this.gbxTop.Controls.Add(this.txtQuantity);
            this.gbxTop.Controls.Add(this.lblStore);
            this.gbxTop.Controls.Add(this.lblTake);
            this.gbxTop.Controls.Add(this.lblAvailable);
            this.gbxTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxTop.Location = new System.Drawing.Point(0, 0);
            this.gbxTop.Name = "gbxTop";
            this.gbxTop.Size = new System.Drawing.Size(476, 56);
            this.gbxTop.TabIndex = 0;
            this.gbxTop.TabStop = false;
            // 
            // txtQuantity
            // 
            this.txtQuantity.Location = new System.Drawing.Point(58, 20);
            this.txtQuantity.MaskInput = "nnn";
            this.txtQuantity.MaxValue = 999;
            this.txtQuantity.MinValue = 0;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Nullable = true;
            this.txtQuantity.Size = new System.Drawing.Size(40, 21);
            this.txtQuantity.TabIndex = 0;
            this.txtQuantity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQuantity_KeyDown);
            this.txtQuantity.Click += new System.EventHandler(this.txtQuantity_Click);
            this.txtQuantity.ValueChanged += new System.EventHandler(this.txtQuantity_ValueChanged);
            this.txtQuantity.Leave += new System.EventHandler(this.txtQuantity_Leave);
            this.txtQuantity.Enter += new System.EventHandler(this.txtQuantity_Enter);
            // 
            // lblStore
            // 
            this.lblStore.Location = new System.Drawing.Point(110, 22);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(240, 30);
            this.lblStore.TabIndex = 2;
            // 
            // lblTake
            // 
            this.lblTake.Location = new System.Drawing.Point(14, 20);
            this.lblTake.Name = "lblTake";
            this.lblTake.Size = new System.Drawing.Size(36, 20);
            this.lblTake.TabIndex = 1;
            this.lblTake.Text = "Take";
            this.lblTake.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAvailable
            // 
            this.lblAvailable.Location = new System.Drawing.Point(360, 22);
            this.lblAvailable.Name = "lblAvailable";
            this.lblAvailable.Size = new System.Drawing.Size(104, 30);
            this.lblAvailable.TabIndex = 3;
            this.lblAvailable.Text = "Available :";
            this.lblAvailable.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlBotton
            // 
            this.pnlBotton.Controls.Add(this.gbxBottom);
            this.pnlBotton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBotton.Location = new System.Drawing.Point(10, 291);
            this.pnlBotton.Name = "pnlBotton";
            this.pnlBotton.Size = new System.Drawing.Size(476, 56);
            this.pnlBotton.TabIndex = 2;
            // 
            // gbxBottom
            // 
            this.gbxBottom.BackColor = System.Drawing.Color.Gainsboro;
            this.gbxBottom.Controls.Add(this.btnOK);
            this.gbxBottom.Controls.Add(this.btnCancel);
            this.gbxBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbxBottom.Location = new System.Drawing.Point(0, 8);
            this.gbxBottom.Name = "gbxBottom";
            this.gbxBottom.Size = new System.Drawing.Size(476, 48);
            this.gbxBottom.TabIndex = 0;
            this.gbxBottom.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(256, 16);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(104, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click1);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(368, 16);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbxCenter
            // 
            this.gbxCenter.BackColor = System.Drawing.Color.Gainsboro;
            this.gbxCenter.Controls.Add(this.pnlCenter);
            this.gbxCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxCenter.Location = new System.Drawing.Point(10, 72);
            this.gbxCenter.Name = "gbxCenter";
            this.gbxCenter.Size = new System.Drawing.Size(476, 219);
            this.gbxCenter.TabIndex = 0;
            this.gbxCenter.TabStop = false;
            // 
            // pnlCenter
            // 
            this.pnlCenter.Controls.Add(this.dgItems);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.DockPadding.All = 10;
            this.pnlCenter.Location = new System.Drawing.Point(3, 16);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(470, 200);
            this.pnlCenter.TabIndex = 1;
            // 
            // dgItems
            // 
            this.dgItems.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.LightGray;
            appearance1.FontData.SizeInPoints = 8F;
            this.dgItems.DisplayLayout.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.Color.SlateGray;
            appearance2.BackColor2 = System.Drawing.Color.Silver;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.Color.SlateGray;
            appearance2.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance2.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            appearance2.FontData.SizeInPoints = 9.25F;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
            this.dgItems.DisplayLayout.CaptionAppearance = appearance2;
            this.dgItems.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.dgItems.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            appearance3.BorderColor = System.Drawing.Color.Magenta;
            this.dgItems.DisplayLayout.Override.EditCellAppearance = appearance3;
            appearance4.BackColor = System.Drawing.Color.Gainsboro;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance4.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance4.ForeColor = System.Drawing.Color.Black;
            this.dgItems.DisplayLayout.Override.HeaderAppearance = appearance4;
            this.dgItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.dgItems.DisplayLayout.Override.NullText = "";
            appearance5.BackColor = System.Drawing.Color.AliceBlue;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgItems.DisplayLayout.Override.RowAlternateAppearance = appearance5;
            appearance6.BackColor = System.Drawing.Color.Ivory;
            appearance6.FontData.SizeInPoints = 8F;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgItems.DisplayLayout.Override.RowAppearance = appearance6;
            appearance7.ForeColor = System.Drawing.Color.White;
            this.dgItems.DisplayLayout.Override.RowSelectorAppearance = appearance7;
            this.dgItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgItems.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
            appearance8.BackColor = System.Drawing.Color.LightSlateGray;
            appearance8.ForeColor = System.Drawing.Color.White;
            this.dgItems.DisplayLayout.Override.SelectedRowAppearance = appearance8;
            this.dgItems.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgItems.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgItems.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            _ScrollBarLook.Appearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.ForeColor = System.Drawing.Color.Black;
            _ScrollBarLook.ButtonAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance11.ForeColor = System.Drawing.Color.White;
            _ScrollBarLook.ThumbAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.ForeColor = System.Drawing.Color.White;
            _ScrollBarLook.TrackAppearance = appearance12;
            this.dgItems.DisplayLayout.ScrollBarLook = _ScrollBarLook;
            this.dgItems.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            valueListItem1.DataValue = "P";
            valueListItem1.DisplayText = "Personal";
            valueListItem2.DataValue = "B";
            valueListItem2.DisplayText = "Business";
            valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            valueList1.ValueListItems.Add(valueListItem1);
            valueList1.ValueListItems.Add(valueListItem2);
            this.dgItems.DisplayLayout.ValueLists.Add(valueList1);
            this.dgItems.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgItems.ExitEditModeOnLeave = false;
            this.dgItems.ImageList = this.images;
            this.dgItems.Location = new System.Drawing.Point(10, 10);
            this.dgItems.Name = "dgItems";
            this.dgItems.Size = new System.Drawing.Size(450, 180);
            this.dgItems.TabIndex = 0;
            this.dgItems.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.dgItems_BeforeExitEditMode);
            this.dgItems.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgItems_CellChange);
            this.dgItems.Leave += new System.EventHandler(this.dgItems_Leave);
            this.dgItems.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.dgItems_BeforeCellUpdate);
            this.dgItems.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.dgItems_BeforeRowsDeleted);
            this.dgItems.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgItems_ClickCellButton);
            this.dgItems.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.dgItems_CellDataError);
            this.dgItems.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgItems_AfterCellUpdate);
            this.dgItems.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgItems_InitializeLayout);
            this.dgItems.Enter += new System.EventHandler(this.dgItems_Enter);
            this.dgItems.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.dgItems_BeforeCellDeactivate);
            this.dgItems.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.dgItems_BeforeEnterEditMode);
            this.dgItems.Click += new System.EventHandler(this.dgItems_Click);
            // 
            // images
            // 
            this.images.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.images.ImageSize = new System.Drawing.Size(16, 16);
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // SerialInventoryScanner
            // 
            this.AcceptButton = null;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(496, 357);
            this.Controls.Add(this.gbxCenter);
            this.Controls.Add(this.pnlBotton);
            this.Controls.Add(this.pnlTop);
            this.DockPadding.All = 10;
            this.MinimumSize = new System.Drawing.Size(400, 0);
            this.Name = "SerialInventoryScanner";
            this.ShowInTaskbar = false;
            this.Text = "Serial Inventory Scanner";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SerialInventoryScanner_Closing);
            this.Load += new System.EventHandler(this.SerialInventoryScanner_Load);
            this.Activated += new System.EventHandler(this.SerialInventoryScanner_Activated);
            this.Deactivate += new System.EventHandler(this.SerialInventoryScanner_Deactivate);
            this.Controls.SetChildIndex(this.pnlTop, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.pnlBotton, 0);
            this.Controls.SetChildIndex(this.gbxCenter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.gbxTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtQuantity)).EndInit();
            this.pnlBotton.ResumeLayout(false);
            this.gbxBottom.ResumeLayout(false);
            this.gbxCenter.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		private void txtQuantity_Leave(object sender, System.EventArgs e)
		{
			SyncronizeRow2Quantity();
		}
		/// <summary>
		/// Rebuilds rows only when the quantity box differs from the last built count. Entering the
		/// grid or leaving the box repeatedly is therefore harmless.
		/// </summary>
		private void SyncronizeRow2Quantity()
		{
			if (iQuantity != Convert.ToInt32(txtQuantity.Value))
			{
				CreateRows();
			}
		}

		private void txtQuantity_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{

		}
		/// <summary>
		/// True when the grid has focus, or when the given control is the grid or lies inside it.
		/// </summary>
		private bool IsThatGridFocuse(Control control)
		{
			if (dgItems.Focused)
			{
				return true;
			}
			else
			{
				return FindGrid(control) != null;
			}
		}
		/// <summary>
		/// Walks up the Parent chain until it meets an UltraGrid (return it), null, or a plain
		/// Control instance (return null).
		/// </summary>
		private Control FindGrid(Control control)
		{
			if (control == null)
			{
				return null;
			}
			else if (control is UltraGrid)
			{
				return control;
			}
			else if (control.GetType() == typeof(System.Windows.Forms.Control))
			{
				return null;
			}
			else
			{
				return FindGrid(control.Parent);
			}
		}
		/// <summary>
		/// Tab or Return in the quantity box syncs the rows, puts the first row's "Serial" cell
		/// into edit mode and consumes the key. In the grid, Return is rewritten as Tab so a
		/// scanner's trailing Return moves to the next cell.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (txtQuantity.Focused)
			{
				if ((keyData == Keys.Tab) || (keyData == Keys.Return))
				{
					SyncronizeRow2Quantity();
					if (dgItems.Rows.Count > 0)
					{
						dgItems.ActiveCell = dgItems.Rows[0].Cells["Serial"];
						dgItems.PerformAction(UltraGridAction.EnterEditMode, false, false);
					}

					return true;
				}
			}
			Control c = Control.FromHandle(msg.HWnd);
			if (IsThatGridFocuse(c))
			{
				if ((keyData == Keys.Return) || (keyData == Keys.Return))
				{
					// 9 is the Tab key code, matching Keys.Tab assigned to keyData below.
					IntPtr HWND_TAB = new IntPtr(9);
					msg.WParam = HWND_TAB;
					keyData = Keys.Tab;

				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		public bool AllowSelectNotActive { get; set; }

		/// <summary>
		/// Scans the cell's own column and every later column. It returns false as soon as a second
		/// visible, editable column turns up, and true otherwise. From "Serial" with an editable
		/// "Serial2" after it, the result is false.
		/// </summary>
		private bool LastEditableCell(UltraGridCell cell)
		{
			bool found = false;
			for (int i = cell.Column.Index; i < dgItems.DisplayLayout.Bands[0].Columns.Count; i++)
			{
				if ((dgItems.DisplayLayout.Bands[0].Columns[i].IsVisibleInLayout) && (dgItems.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit))
				{
					if (!found)
					{
						found = true;
					}
					else
					{
						return false;
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Grows or shrinks the grid to the quantity. New rows are added with AddNew and stamped
		/// with product ID, UPC, description and inventory type. Extra rows are deleted from the
		/// end, so going from 5 rows to quantity 3 deletes rows 4 and 3. A quantity of 0 leaves the
		/// rows as they are, and exceptions are logged.
		/// </summary>
		private void CreateRows()
		{
			try
			{
				iQuantity = Convert.ToInt32(txtQuantity.Value);

				if (iQuantity > 0)
				{
					if (iQuantity >= dgItems.Rows.Count)
					{
						for (int i = dgItems.Rows.Count; i < iQuantity; i++)
						{
							dgItems.DisplayLayout.Bands[0].AddNew();
							dgItems.Rows[i].Cells["ProductID"].Value = _product.ID;
							dgItems.Rows[i].Cells["UPC"].Value = _product.UPC;
							dgItems.Rows[i].Cells["ShortDescription"].Value = _product.ShortDescription;
							dgItems.Rows[i].Cells["InventoryType"].Value = _product.InventoryType;
						}
					}
					else
					{
						for (int i = dgItems.Rows.Count - 1; i >= iQuantity; i--)
						{
							dgItems.Rows[i].Delete(false);
						}
					}
				}
			}
			catch (Exception exc)
			{
				ApplicationClient.WriteExceptionToLog(exc);
			}
		}
		#region OK BTN
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Status-based OK path. It is not the handler wired to btnOK.Click. While the focus is not
		/// on a button it only runs the status check for the active cell.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (this.ActiveControl.GetType() != (typeof(Button)))
			{
				CheckIneventoryStatus();
				return;
			}
			dgItems.UpdateData();
			// Starts false, so empty serials are counted below and may trigger the "filled n of m"
			// question.
			bool predDeleteTest = false;

			// When receiving, any row with a status or a serial must be "In Transfer" (for a
			// transfer receive) or "Not in stock" / empty (for other receives). Otherwise OK
			// stops.
			if (mode == SCREEN_MODE.RECEIVING_INVENTORY)
			{
				foreach (UltraGridRow dr in dgItems.Rows)
				{
					string status = (dr.Cells["Status"].Value == null || dr.Cells["Status"].Value is DBNull) ? string.Empty : Convert.ToString(dr.Cells["Status"].Value);
					if ((status != "") || ((dr.Cells["Serial"].Value).ToString().Trim() != ""))
					{
						if (IsTransferringReceive)
						{
							if (status != "In Transfer")
							{
								MessageBox.Show("You have several serial numbers with not 'In Transfer' status!", "Warning");
								return;
							}
						}
						else if (status != NotInStockStatus && status != string.Empty)
						{
							MessageBox.Show(ResManager.GetString((ResourceMessage)433), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}
					}
				}
			}
			// Counts "Never sold" rows and rejects any serial longer than 30 characters, putting
			// that cell back into edit mode.
			int haveNotOnOrderSerialsCount = 0;
			for (int i = 0; i < dgItems.Rows.Count; i++)
			{
				if ((dgItems.Rows[i].Cells["Status"].Value).ToString() == NotOutOfStockStatus)
				{
					haveNotOnOrderSerialsCount++;
				}
				if ((dgItems.Rows[i].Cells["Serial"].Value).ToString().Length > 30)
				{
                    MessageBox.Show(ResManager.GetString((ResourceMessage)304), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					dgItems.Rows[i].Cells["Serial"].Activate();
					dgItems.PerformAction(UltraGridAction.EnterEditMode, false, false);
					return;
				}
			}
			int noSetedSerialsCount = 0;
			foreach (UltraGridRow dr in dgItems.Rows)
			{
				if ((dr.Cells["Serial"].Value).ToString().Trim() == "" && !predDeleteTest)
				{
					noSetedSerialsCount++;
				}
			}
			// Fixed mode quietly refuses OK while any serial is empty. Other modes ask whether to
			// go on with only the filled rows.
			if (mode == SCREEN_MODE.TRANSFERING_OUT_INVENTORY_FIXED && noSetedSerialsCount != 0 && !predDeleteTest)
			{
				return;
			}
			else if (noSetedSerialsCount != 0 && !predDeleteTest)
			{
                // The arguments are filled and total rows: 3 of 5 filled passes {3, 5}.
                if (MessageBox.Show(ResManager.GetString((ResourceMessage)483, new object[] { dgItems.Rows.Count - noSetedSerialsCount, dgItems.Rows.Count }),
					ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
				{
					predDeleteTest = true;
				}
				else
				{
					return;
				}
			}
			// Only after a Yes are rows with an empty Serial removed. i is stepped back after
			// RemoveAt so the next row is not skipped.
			for (int i = 0; i < tblItems.Rows.Count; i++)
			{
				if ((tblItems.Rows[i]["Serial"].ToString() == "") & predDeleteTest)
				{
					tblItems.Rows.RemoveAt(i);
					i--;
				}
			}
			tblItems.AcceptChanges();

			// Any "Never sold" row blocks the result unless "Sales.Action" is "Warn and allow
			// process".
			if (haveNotOnOrderSerialsCount != 0)
				if ((string)GetValue("Sales.Action") != "Warn and allow process")
				{
					return;
				}
			try
			{
				RaiseOnGetSerialNumbersEvent(tblItems);
			}
			catch
			{
			}
			this.Close();
		}

		/// <summary>
		/// Returns true when at least one row has a non-empty serial. Callers use the result to
		/// enable OK.
		/// </summary>
		private bool IsSerialListEmpty()
		{
			foreach (UltraGridRow dr in dgItems.Rows)
			{
				if ((string)(dr.Cells["serial"].Value == null || dr.Cells["serial"].Value == DBNull.Value ? "" : (string)dr.Cells["serial"].Value) != "")
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Creates the configuration environment once, bound to the current store's context, and
		/// caches it in _env.
		/// </summary>
		private ConfigurationEnvironment GetEnvirionment()
		{
			if (_env == null)
			{
				_env = ConfigurationEnvironment.CreateEnvironment();
				_env.SetActiveContext(ApplicationClient.GetCurrentStoreIdentity());
			}
			return _env;
		}

		private object GetValue(string param)
		{
			return GetEnvirionment().GetConfigurationParameter(ConfigurationParameterManager.GetByName(param));
		}

		/// <summary>
		/// Checks the active row's serial. An empty serial only updates OK. A serial repeated in
		/// another row is cleared with a warning. A match with the on-order list sets the status
		/// locally. Any other serial is sent to the server for its inventory status.
		/// </summary>
		private void CheckIneventoryStatus()
		{
			btnOK.Enabled = true;
			if (dgItems.ActiveCell == null)
			{
				return;
			}

			if (dgItems.Rows[dgItems.ActiveCell.Row.Index].Cells["Serial"].Text == "")
			{
				btnOK.Enabled = IsSerialListEmpty();
				return;
			}
			foreach (UltraGridRow dr in dgItems.Rows)
			{
				if (dr.Cells["Serial"].Value.ToString() == dgItems.Rows[dgItems.ActiveCell.Row.Index].Cells["Serial"].Text && dr.Index != dgItems.ActiveCell.Row.Index)
				{
					MessageBox.Show(ResManager.GetString((ResourceMessage)305), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					dgItems.ActiveCell = dgItems.Rows[dgItems.ActiveCell.Row.Index].Cells["Serial"];
					dgItems.Rows[dgItems.ActiveCell.Row.Index].Cells["Serial"].Value = "";
					dgItems.Rows[dgItems.ActiveCell.Row.Index].Cells["Status"].Value = "";
					dgItems.PerformAction(UltraGridAction.EnterEditMode, false, false);
					btnOK.Enabled = IsSerialListEmpty();
					return;
				}
			}
			// Saved because the answer arrives asynchronously in onCheckIneventoryStatus, which
			// must update this row.
			iInquiredRecordIndex = dgItems.ActiveCell.Row.Index;
			if (vOnOrderSerials != null)
			{
				for (int i = 0; i < vOnOrderSerials.Length; i++)
				{
					if (dgItems.Rows[iInquiredRecordIndex].Cells["Serial"].Text == Convert.ToString(vOnOrderSerials.GetValue(i)))
					{
                        // A transfer receive marks the match "In Transfer" in blue. Other modes
                        // mark it "On Order" in red. Either way no server query is sent.
                        if (IsTransferringReceive)
						{
							dgItems.Rows[iInquiredRecordIndex].Cells["Status"].Value = "In Transfer";
							dgItems.Rows[iInquiredRecordIndex].Appearance.ForeColor = Color.Blue;
						}
						else
						{
							dgItems.Rows[iInquiredRecordIndex].Cells["Status"].Value = "On Order";
							dgItems.Rows[iInquiredRecordIndex].Appearance.ForeColor = Color.Red;
                            btnOK.Enabled = IsSerialListEmpty();
                        }
                        return;
					}
				}
			}
			string Where = "";
			SelectMessage ItemQuery = new SelectMessage("vw_SerialItemInventoryLookup");
			// Single quotes in the serial are doubled for the SQL literal, so O'B is sent as O''B.
			Where = ("ProductID=" + _product.ID.ToString()
				+ " AND Serial1='" + dgItems.Rows[iInquiredRecordIndex].Cells["Serial"].Text.Replace("'", "''")
				+ string.Format("' AND InventoryStatus='{0}' ", InventoryTypeStringValue));

			// PO receiving looks across all stores. Every other case is limited to vStoreID.
			if (!bIsPOReciving)
			{
				Where += " AND StoreID=" + vStoreID.ToString();
			}

			ItemQuery.Where = Where;
			SendRequest(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(this.onCheckIneventoryStatus), ItemQuery.ToString());

		}

		/// <summary>
		/// An empty lookup gives "Not in stock" (type "I") or "Never sold" (types "O" and "T"). A
		/// found row gives "In stock" or "Out of Stock". Receiving treats a found serial as a
		/// conflict (red, OK disabled). Other modes treat a missing serial as the problem. Focus
		/// then moves to the next row's serial, or to OK after the last row.
		/// </summary>
		private void onCheckIneventoryStatus(string response)
		{
			if (TryResponse(response))
			{
				try
				{
					ResponseMessage msg = ResponseMessage.RestoreObject(response);
					dataset.vw_SerialItemInventoryLookup.Clear();

					using (DataSet ds = new DataSet())
					{
						ds.ReadXml(new StringReader(msg.Data));
						CDataSetUtils.MergeColumnDataTypeAware(dataset, ds);
					}
					if (dataset.vw_SerialItemInventoryLookup.Rows.Count == 0)
					{
						dgItems.Rows[iInquiredRecordIndex].Cells["Status"].Value = (InventoryTypeStringValue == "I") ? NotInStockStatus : NotOutOfStockStatus;
						if ((string)dgItems.Rows[iInquiredRecordIndex].Cells["Status"].Value == NotOutOfStockStatus && (string)GetValue("Sales.Action") != "Not warn and not process")
						{
							MessageBox.Show(SerialInventoryScanner.msg, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						if (mode == SCREEN_MODE.RECEIVING_INVENTORY)
						{
							dgItems.Rows[iInquiredRecordIndex].Appearance.ForeColor = Color.Blue;
						}
						else
						{
							dgItems.Rows[iInquiredRecordIndex].Appearance.ForeColor = Color.Red;
							// Outside receiving, a serial the lookup did not find leaves OK
							// enabled only when "Sales.Action" is "Warn and allow process".
							btnOK.Enabled = (string)GetValue("Sales.Action") == "Warn and allow process";
						}
					}
					else
					{
						dgItems.Rows[iInquiredRecordIndex].Cells["Status"].Value = (InventoryTypeStringValue == "I") ? InStockStatus : OutOfStockStatus;
						if (mode == SCREEN_MODE.RECEIVING_INVENTORY)
						{
							dgItems.Rows[iInquiredRecordIndex].Appearance.ForeColor = Color.Red;
							btnOK.Enabled = false;
						}
						else
						{
							dgItems.Rows[iInquiredRecordIndex].Appearance.ForeColor = Color.Blue;
						}
					}
					if (iInquiredRecordIndex < dgItems.Rows.Count - 1)
					{
						dgItems.ActiveCell = dgItems.Rows[iInquiredRecordIndex + 1].Cells["Serial"];
						dgItems.PerformAction(UltraGridAction.EnterEditMode, false, false);
					}
					else
					{
						btnOK.Focus();
					}
				}
				catch (Exception exc)
				{
					ApplicationClient.WriteExceptionToLog(exc);
				}
			}
		}
		#endregion
		private void txtQuantity_Enter(object sender, System.EventArgs e)
		{
			txtQuantity.SelectAll();
		}
		private void txtQuantity_Click(object sender, System.EventArgs e)
		{
			txtQuantity.SelectAll();
		}

		public event OnGetSerialNumbersDelegate OnGetSerialNumbersEvent;
		/// <summary>
		/// DialogResult is set to OK before subscribers run, so it is OK even if a handler throws.
		/// </summary>
		public void RaiseOnGetSerialNumbersEvent(DataTable p_DataTable)
		{
			this.DialogResult = DialogResult.OK;
			if (OnGetSerialNumbersEvent != null)
			{
				OnGetSerialNumbersEvent(p_DataTable);
			}
		}
		/// <summary>
		/// Hides the helper columns. In transfer-out and cash modes the Serial cells get an edit
		/// button that always shows and opens the inventory picker.
		/// </summary>
		private void dgItems_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["ProductID"].Hidden = true;
			e.Layout.Bands[0].Columns["UPC"].Hidden = true;
			e.Layout.Bands[0].Columns["ShortDescription"].Hidden = true;
			e.Layout.Bands[0].Columns["InventoryType"].Hidden = true;
			e.Layout.Bands[0].Columns["Cost"].Hidden = true;
			if (mode == SCREEN_MODE.TRANSFERING_OUT_INVENTORY || mode == SCREEN_MODE.TRANSFERING_OUT_INVENTORY_FIXED || mode == SCREEN_MODE.CASH)
			{
				e.Layout.Bands[0].Columns["Serial"].Style = ColumnStyle.EditButton;
				e.Layout.Bands[0].Columns["Serial"].ButtonDisplayStyle = ButtonDisplayStyle.Always;
			}
			// Fixed mode builds its rows and takes focus as soon as the layout exists.
			if (mode == SCREEN_MODE.TRANSFERING_OUT_INVENTORY_FIXED)
			{
				SyncronizeRow2Quantity();
				dgItems.Focus();
			}
		}
		/// <summary>
		/// Gathers serials already in the grid, then appends the on-order serials, and passes them
		/// to the viewer as OrderedSerials. With 2 grid serials and 3 on-order serials the array
		/// holds 5 entries, grid ones first. Without an MDI parent, one viewer is created, reused
		/// and shown modally. In MDI mode any previous viewer is closed and a new non-modal one
		/// replaces it.
		/// </summary>
		private void dgItems_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			btnOK.Enabled = true;
			DataView v_DataView = new DataView(tblItems);
			// The filter keeps every row whose Serial is not null. Empty strings pass too, because
			// of the "or".
			v_DataView.RowFilter = "Serial <> '' or Serial is not null";

			int onOrderCount = 0;
			if (vOnOrderSerials != null)
				onOrderCount = vOnOrderSerials.Length;
			string[] m_OrderedSerials = new string[v_DataView.Count + onOrderCount];
			for (int i = 0; i < m_OrderedSerials.Length; i++)
			{
				if (i < v_DataView.Count)
					m_OrderedSerials[i] = v_DataView[i]["Serial"].ToString();
				else if (vOnOrderSerials != null)
					m_OrderedSerials[i] = vOnOrderSerials.GetValue(i - v_DataView.Count).ToString();
			}

			if (this.MdiParent == null)
			{
				if (inventoryViewer == null)
				{
					inventoryViewer = new ProductInventoryViewer(this.applicationClient, 2, vStoreID, _product.ID, _product.ShortDescription, m_OrderedSerials, this.MdiParent != null);

					inventoryViewer.SetSingletonMode();
					inventoryViewer.SetSelectMode(SelectModeState.MultipleMode);

					inventoryViewer.OnSelectSerialItemEvent += new OnSelectSerialItemDelegate(OnSelectSerialItem);
					inventoryViewer.IsShowOnlyOutOfStokItem = !_inShowStokItem;
					inventoryViewer.Closed += new EventHandler(inventoryViewer_Closed);
				}
			}
			else
			{
				if (inventoryViewer != null)
				{
					inventoryViewer.OnSelectSerialItemEvent -= new OnSelectSerialItemDelegate(OnSelectSerialItem);
					inventoryViewer.Close();
				}
				inventoryViewer = new ProductInventoryViewer(this.applicationClient, 2, vStoreID, _product.ID, _product.ShortDescription, m_OrderedSerials, true);

				inventoryViewer.SetSingletonMode();
				inventoryViewer.SetSelectMode(SelectModeState.MultipleMode);

				inventoryViewer.OnSelectSerialItemEvent += new OnSelectSerialItemDelegate(OnSelectSerialItem);
				inventoryViewer.IsShowOnlyOutOfStokItem = !_inShowStokItem;
				inventoryViewer.LockProduct();
			}

			// A locked quantity (fixed mode) limits the viewer to picking one row at a time.
			if (!txtQuantity.Enabled)
			{
				inventoryViewer.GridSelectType = SelectType.Single;
			}
			if (inventoryViewer.isAccessAllowed() == Accessible.AccessAllow)
			{
				inventoryViewer.CurrentProductID = _product.ID;
				inventoryViewer.OrderedSerials = m_OrderedSerials;
				if (this.MdiParent == null)
					inventoryViewer.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
				else
					inventoryViewer.Show();

			}
		}
		/// <summary>
		/// Writes picked serials into consecutive rows starting at the active row, growing the
		/// quantity first if there are more picks than rows. Example: active row 1, 3 rows, 2 picks
		/// fills rows 1 and 2. A third pick reaches the end of the grid, so a row is appended, the
		/// quantity goes up by one, and later picks keep appending. With a positive _itemCount,
		/// filling stops once downIncr reaches that count.
		/// </summary>
		private void OnSelectSerialItem(DataRow[] v_DataRow)
		{
			int flAccept = 0;
			int downIncr = 0;
			UltraGridRow oldRow = dgItems.ActiveRow;
			if ((int)txtQuantity.Value < v_DataRow.Length)
			{
				txtQuantity.Value = v_DataRow.Length;
				this.SyncronizeRow2Quantity();
			}
			// Restores the active row, because resizing the rows may have moved it.
			dgItems.ActiveRow = oldRow;
			foreach (DataRow dr in v_DataRow)
			{
				if (_itemCount > 0 && _itemCount <= downIncr)
					break;
				// Bypasses BeforeCellUpdate's checks for the Serial cell. The row is marked
				// Allowed directly before its value is set.
				_primarySerialUpdate = true;

				int ActiveIndex = -1;
				if (dgItems.ActiveRow != null)
					ActiveIndex = dgItems.ActiveRow.Index;
				else if (dgItems.ActiveCell != null)
					ActiveIndex = dgItems.ActiveCell.Row.Index;

				if (ActiveIndex != -1)
				{
					if (ActiveIndex + downIncr == dgItems.Rows.Count)
					{
						dgItems.DisplayLayout.Bands[0].AddNew();
						txtQuantity.Value = (Convert.ToInt32(txtQuantity.Value) + 1);
						dgItems.ActiveCell = dgItems.Rows[dgItems.Rows.Count - 1].Cells["Serial"];
						ApplaySerialState(dgItems.Rows[dgItems.ActiveCell.Row.Index].Cells["Serial"], SerialState.Allowed);
						dgItems.Rows[dgItems.ActiveCell.Row.Index].Cells["Serial"].Value = dr["Serial1"].ToString();
						// After the first append, downIncr becomes 1 relative to the new last row.
						// Each later pick then hits the append branch again.
						if (flAccept == 0)
							downIncr = 1;
						flAccept = 1;
					}
					else
					{
						ApplaySerialState(dgItems.Rows[ActiveIndex + downIncr].Cells["Serial"], SerialState.Allowed);
						dgItems.Rows[ActiveIndex + downIncr].Cells["Serial"].Value = dr["Serial1"].ToString();
						downIncr++;

					}

				}
				_primarySerialUpdate = false;
			}
			// Moves focus to OK when the picks reached the last row.
			if (dgItems.ActiveCell != null && dgItems.ActiveCell.Row.Index + downIncr == dgItems.Rows.Count)
			{
				btnOK.Focus();
			}
			dgItems.UpdateData();
		}
		private void SerialInventoryScanner_Load(object sender, System.EventArgs e)
		{
			getCurrentStock();
			Application.DoEvents();

		}
		public void SetDefualtInitializeState()
		{
			Application.DoEvents();
			this.dgItems.Focus();
		}
		/// <summary>
		/// Shows the rest quantity for the product in vStoreID. Any service failure shows 0.
		/// </summary>
		private void getCurrentStock()
		{
			try
			{
                lblAvailable.Text = "Available: " + TransportFacade.GetProductManager().ServiceOperation<int>(o => o.GetProductRestQuantity(_product.ID, vStoreID), null).ToString();
			}
			catch
			{
				lblAvailable.Text = "Available: 0";
			}
		}
		private void dgItems_BeforeExitEditMode(object sender, Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs e)
		{
		}

		public event ObjectSelectedEventHandler Selected;
		private void OnSelected(params object[] objs)
		{
			ObjectSelectedEventHandler temp = Selected;
			if (temp != null)
				temp(this, new ObjectSelectedEventArgs(objs));
		}

		#region ISearchPage - сlone
		/// <summary>
		/// Rebuilds _serials from the table on every read, keeping each non-null serial. It returns
		/// an empty string array when none exist.
		/// </summary>
		public object SelectedItem
		{
			get
			{
				_serials.Clear();
				foreach (DataRow row in tblItems.Rows)
				{
					if (row["serial"] != null && !(row["serial"] is DBNull))
						_serials.Add((string)row["serial"]);
				}
				if (_serials == null || _serials.Count == 0)
				{
					return new string[0];
				}
				return _serials.ToArray(typeof(string));
			}
		}

		#endregion

		#region ISearchPage - empty methods
		public void Initialize(IDictionary initializeParam)
		{ }
		public void SetFilters(IDictionary filters)
		{ }
		#endregion
		/// <summary>
		/// Rows removed by CreateRows or the user are deleted without the grid's confirmation
		/// prompt.
		/// </summary>
		private void dgItems_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			e.DisplayPromptMsg = false;
		}
		#region Арт-код

		/// <summary>
		/// The numeric value doubles as the index into the images list that ApplaySerialState shows
		/// in the cell. Unknown shows no image.
		/// </summary>
		private enum SerialState
		{
			Unknown = -1,
			Allowed = 0,
			Unallowed = 1,
			Wrong = 2
		}

		private ArrayList _serials = new ArrayList();

		/// <summary>
		/// Stores the state in the cell's Tag and sets the matching image. Disposed or null cells
		/// are ignored, and errors while setting the appearance are swallowed.
		/// </summary>
		private void ApplaySerialState(UltraGridCell cell, SerialState state)
		{
			if (cell != null)
			{
				if (cell.Disposed)
				{
					return;
				}
				try
				{
					cell.Tag = state;
					if (state == SerialState.Unknown)
					{
						cell.Appearance.Image = null;
					}
					else
					{
						cell.Appearance.Image = (int)state;
					}
				}
				catch
				{ }
			}
		}

		/// <summary>
		/// After the allowed-serials response it holds four parallel lists in this order: serial
		/// column, product ID, serial, linked SIM.
		/// </summary>
		ArrayList CachedSerialsHashes = new ArrayList();
		/// <summary>
		/// Asks the server for the allowed serial list for this mode and product. A store ID is
		/// sent only in cash mode, plain transfer-out mode and non-PO receiving; other cases send
		/// none.
		/// </summary>
		private void InitSerialAllowedRoutinies()
		{
			RequestMessage req = new RequestMessage("sp_execute", "sp_IsSerialAllowedList");
			req.addParameter("serialScannerMode", (long)mode);
			req.addParameter("productID", (long)_product.ID);
			req.addParameter("productSerialColumn", (long)0);
			req.addParameter("productSerial", string.Empty);
			req.addParameter("inventoryStatus", InventoryTypeStringValue);
			if (SCREEN_MODE.CASH == mode || SCREEN_MODE.TRANSFERING_OUT_INVENTORY == mode)
			{
				req.addParameter("storeID", (long)applicationClient.UserDefaultStore);
			}
			else if (mode == SCREEN_MODE.RECEIVING_INVENTORY && !bIsPOReciving)
			{
				req.addParameter("storeID", (long)applicationClient.UserDefaultStore);
			}
			req.addReturnTable("customers");
			SendRequest(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(this.onResponseInitSerialAllowedRoutinies), req.ToString());
		}


		/// <summary>
		/// A first column named "outofrange" means no list is used, so the cache stays off.
		/// Otherwise the first four fields of each row go into the parallel lists.
		/// </summary>
		public void onResponseInitSerialAllowedRoutinies(string response)
		{
			if (TryResponse(response))
			{
				try
				{
					ResponseMessage msg = ResponseMessage.RestoreObject(response);
					DataSet ds = new DataSet();
					ds.ReadXml(new StringReader(msg.Data));
					if (ds.Tables[0].Columns[0].ColumnName.CompareTo("outofrange") == 0)
					{
						return;
					}
					ArrayList SerialColumnA = new ArrayList();
					ArrayList ProductIDA = new ArrayList();
					ArrayList SerialA = new ArrayList();
					ArrayList LinkedSIMA = new ArrayList();

					foreach (DataRow dr in ds.Tables[0].Rows)
					{
						SerialColumnA.Add(dr.ItemArray[0].ToString());
						ProductIDA.Add(dr.ItemArray[1].ToString());
						SerialA.Add(dr.ItemArray[2].ToString());
						LinkedSIMA.Add(dr.ItemArray[3].ToString());
					}

					CachedSerialsHashes.Add(SerialColumnA);
					CachedSerialsHashes.Add(ProductIDA);
					CachedSerialsHashes.Add(SerialA);
					CachedSerialsHashes.Add(LinkedSIMA);

					IsUseCachedSerials = true;
				}
				catch (Exception exc)
				{
					ApplicationClient.WriteExceptionToLog(exc);
				}
			}
		}
		/// <summary>
		/// Returns true for any input; none of its parameters are read.
		/// </summary>
		private bool IsSerialAllowedCached(SCREEN_MODE Mode, int product, string productSerialColumn, string productSerial, string InventoryTypeStringValue, object storeID)
		{
			return true;
		}

		/// <summary>
		/// Every path returns true, including an on-order match in transfer receive mode.
		/// </summary>
		private bool IsSerialAllowed(int productID, string productSerialColumn, string productSerial)
		{
			if (mode == SCREEN_MODE.RECEIVE_FROM_TRANSFERRING)
			{
				if (vOnOrderSerials != null)
				{
					foreach (string onOrderSerial in vOnOrderSerials)
					{
						if (onOrderSerial == productSerial)
						{
							return true;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// In transfer receive mode, a serial is allowed only if it matches an entry of the given
		/// list, ignoring case; a null list or no match gives false. Other modes go through the
		/// cached check when the cache is loaded, and return true otherwise.
		/// </summary>
		private bool IsSerialAllowed(int productID, string productSerialColumn, string productSerial, ArrayList allowableSerials)
		{
			if (mode == SCREEN_MODE.RECEIVE_FROM_TRANSFERRING)
			{
				if (allowableSerials != null)
				{
					foreach (string serial in allowableSerials)
					{
						if (productSerial.ToUpper() == serial.ToUpper())
						{
							return true;
						}
					}
				}

			}
			else
			{
				object storeID = null;
				if (!bIsPOReciving)
				{
					storeID = vStoreID;
				}

				return IsUseCachedSerials ? IsSerialAllowedCached(mode, productID, productSerialColumn, productSerial, InventoryTypeStringValue, storeID) : true;
			}
			return false;
		}

		private string GetConfigurationReceiveNotTransfering()
		{
			return (string)Config.GetConfigurationParameter("StoreTransfer.ReceiveNotTransfering");
		}

        private Boolean _inShowStokItem = true;
        private Boolean _afterInit = true;

        private bool IsTransferringReceive
		{
			get { return _isTransferringReceive; }
			set { _isTransferringReceive = value; }
		}

		/// <summary>
		/// Exact, case-sensitive match against the on-order serials. A null list gives false.
		/// </summary>
		private bool InOrder(string serial)
		{
			if (vOnOrderSerials == null)
			{
				return false;
			}
			foreach (string onOrderSerial in vOnOrderSerials)
			{
				if (onOrderSerial == serial)
				{
					return true;
				}
			}
			return false;
		}

        /// <summary>
        /// Validates a new value for Serial, Serial2..4 or SIM before the grid stores it. A state
        /// goes into the active cell's Tag. Setting e.Cancel rejects the value, and
        /// _stayOnCurrentCell makes BeforeCellDeactivate keep focus and report the error. A DBNull
        /// value skips every check and only clears LastError.
        /// </summary>
        private void dgItems_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
		{
			if (e.NewValue != DBNull.Value)
			{
				_stayOnCurrentCell = false;
				// Serials written by OnSelectSerialItem were already marked Allowed, so they are
				// not checked again.
				if (e.Cell.Column.Key == "Serial" && _primarySerialUpdate)
				{
					return;
				}
				// Other columns, such as Cost, are never validated here.
				if (e.Cell.Column.Key != "Serial" && e.Cell.Column.Key != "Serial2" && e.Cell.Column.Key != "Serial3" && e.Cell.Column.Key != "Serial4" && e.Cell.Column.Key != "SIM")
				{
					return;
				}
				// Values AfterCellUpdate copies from the product lookup skip validation.
				if (!_validationEnabled)
				{
					return;
				}
				UltraGridCell dg = dgItems.ActiveCell;
				if (dg == null)
				{
					dg = e.Cell;
				}
				ProductSerialInfo psi = (ProductSerialInfo)e.Cell.Column.Tag;
				// The SIM definition is shared through the column Tag, so its ProductID is reset
				// on every edit. It takes the row's SIMProductID when present, otherwise the
				// product's LinkedSIM.
				if (e.Cell.Column.Key == "SIM")
				{
					psi = (ProductSerialInfo)e.Cell.Column.Tag;
					if ((e.Cell.Row.Cells["SIMProductID"].Value != null) && (e.Cell.Row.Cells["SIMProductID"].Value != DBNull.Value))
						psi.ProductID = new BusinessBase.ForeignKey((int)e.Cell.Row.Cells["SIMProductID"].Value);
					else
						psi.ProductID = new BusinessBase.ForeignKey(_product.LinkedSIM);
				}
				if (psi.IsUnique)
				{
					// An empty value in a required non-primary column becomes Unallowed. Any other
					// empty value becomes Unknown and is then rejected by the final check below.
					if (e.NewValue == DBNull.Value || ((string)e.NewValue).Length == 0)
					{
						if (!psi.IsPrimary && psi.IsRequired)
						{
							ApplaySerialState(dg, SerialState.Unallowed);
						}
						else
						{
							ApplaySerialState(dg, SerialState.Unknown);
						}
					}
					else
					{
						// Too-short values show a message, are marked Unallowed and are rejected.
						// bAlreadyMsgBox stops MessageOfErrorValue from repeating the message.
						if (((string)e.NewValue).Length < psi.MinLength)
						{
                            bAlreadyMsgBox = true;
                            MessageBox.Show(ResManager.GetString((ResourceMessage)643), ResManager.GetString((ResourceMessage)1));
							ApplaySerialState(dg, SerialState.Unallowed);
							_stayOnCurrentCell = true;
							e.Cancel = true;
							return;
						}
						// Compares the new value with the same column in every other row, ignoring
						// case, so "abc" and "ABC" clash.
						foreach (UltraGridRow dr in dgItems.Rows)
						{
							if (e.Cell.Row != dr && dr.Cells[e.Cell.Column.Key].Value.ToString().ToUpper().CompareTo(e.NewValue.ToString().ToUpper()) == 0)
							{
								if (e.Cell.Column.Key == "Serial")
								{
									bool otherCellHasValue = false;
									foreach (UltraGridCell cell in e.Cell.Row.Cells)
									{
										// Column index 0 is skipped, so for the "Serial" column
										// this asks whether any other visible cell in the row has
										// a value. If none does, the error is shown now and
										// leaving the cell is still allowed.
										if (cell.Value.ToString().Length > 0 && cell.Column.Index > 0 && !cell.Column.Hidden)
										{
											otherCellHasValue = true;
										}
									}
									if (!otherCellHasValue)
									{
										_stayOnCurrentCell = true;
										MessageOfErrorValue(null);
										_stayOnCurrentCell = false;
										LastError = false;
										e.Cancel = true;
										return;
									}
								}
								else if (!psi.IsRequired)
								{
									// A duplicate in a non-required column still blocks leaving
									// the cell, but does not set LastError.
									IgnoreLastError = true;
								}
								e.Cancel = true;
								_stayOnCurrentCell = true;
								LastError = false;
								return;
							}
						}
						// Serials on the on-order list are rejected outright.
						if (InOrder(e.NewValue as string))
						{
                            ApplaySerialState(dg, SerialState.Unallowed);
							_stayOnCurrentCell = true;
							e.Cancel = true;
							return;
						}
						if (IsSerialAllowed((int)psi.ProductID.ForeignKeyID, psi.SerialColName, (string)e.NewValue, _allowableSerials))
						{
							ApplaySerialState(dg, SerialState.Allowed);
						}
						else
						{
							// In transfer receive mode, "StoreTransfer.ReceiveNotTransfering"
							// decides. "Disallow" rejects the value. "Allow and warning" asks the
							// user, and a No clears the cell. Any other value accepts it.
							if (mode == SCREEN_MODE.RECEIVE_FROM_TRANSFERRING)
							{
								if (GetConfigurationReceiveNotTransfering() == "Disallow")
								{
									ApplaySerialState(dg, SerialState.Unallowed);
									_stayOnCurrentCell = true;
									e.Cancel = true;
									return;
								}
								else if (GetConfigurationReceiveNotTransfering() == "Allow and warning")
								{
									if (MessageBox.Show(ResManager.GetString((ResourceMessage)513), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
									{
										if (e.Cell.Value != DBNull.Value)
										{
											e.Cell.Value = DBNull.Value;
										}
										e.Cancel = true;
									}
									else
									{
										ApplaySerialState(dg, SerialState.Allowed);
									}
								}
								else
								{
									ApplaySerialState(dg, SerialState.Allowed);
								}
							}
							else
							{
								// Other modes show a message unless this is a cash return. Only
								// required columns are marked Unallowed.
								if (!(IsModeCashReturn))
								{
									MessageBox.Show(ResManager.GetString((ResourceMessage)643), ResManager.GetString((ResourceMessage)1));
									bAlreadyMsgBox = true;
								}
								if (psi.IsRequired)
								{
									ApplaySerialState(dg, SerialState.Unallowed);
								}
							}
						}
					}
				}
				else
				{
					// Non-unique columns only check for emptiness and the minimum length.
					if (e.NewValue == DBNull.Value || ((string)e.NewValue).Length == 0)
					{
						if (psi.IsRequired)
						{
							ApplaySerialState(dg, SerialState.Unallowed);
						}
						else
						{
							ApplaySerialState(dg, SerialState.Unknown);
						}
					}
					else
					{
						if (((string)e.NewValue).Length < psi.MinLength)
						{
							_stayOnCurrentCell = true;
							e.Cancel = true;
							return;
						}
						ApplaySerialState(dg, SerialState.Allowed);
					}
				}
				// Final gate: the edited cell must be Allowed, except that a cash return also
				// passes any non-null state. A null Tag is always rejected. Example: a cash return
				// with Unallowed passes, but the same cell with no Tag is cancelled and reset to
				// Unknown.
				if (e.Cell.Tag == null || (SerialState)e.Cell.Tag != SerialState.Allowed && !IsModeCashReturn)
				{
					e.Cancel = true;
					if (psi.IsRequired)
					{
						_stayOnCurrentCell = true;
					}
					ApplaySerialState(dg, SerialState.Unknown);
					return;
				}
			}
			LastError = false;
		}

		/// <summary>
		/// Re-shows the shared editor and returns to a saved editing cell if there is one. Fixed
		/// mode always starts editing row 0's Serial. Other modes move focus only on first
		/// activation, when the grid lacks focus, or when there are no rows: to the first serial if
		/// the quantity is non-zero, otherwise to the quantity box.
		/// </summary>
		private void SerialInventoryScanner_Activated(object sender, System.EventArgs e)
		{
			Application.DoEvents();
			_gluckEditor.ReshowTextBox();
			_gluckEditor.Hide();
			RefreshLastEditableCell();
			ResetLastEditableCell();
			if (mode == SCREEN_MODE.TRANSFERING_OUT_INVENTORY_FIXED)
			{
				dgItems.Focus();
				dgItems.ActiveCell = dgItems.Rows[0].Cells["Serial"];
				dgItems.PerformAction(UltraGridAction.EnterEditMode);
			}
			else
			{
				if (_afterInit || !dgItems.ContainsFocus || dgItems.Rows.Count == 0)
				{
					_afterInit = false;
					if (((int)txtQuantity.Value) != 0)
					{
						SetFocusInFirstCel();
						dgItems.Focus();
						dgItems.PerformAction(UltraGridAction.EnterEditMode);
					}
					else
					{
						txtQuantity.Focus();
						txtQuantity.SelectAll();
					}
				}
			}
		}

		/// <summary>
		/// Selects row 0 and activates its "Serial" cell. Nothing happens when there are no rows.
		/// </summary>
		private void SetFocusInFirstCel()
		{
			if (dgItems.Rows.Count != 0)
			{
				dgItems.Rows[0].Selected = true;
				dgItems.ActiveRow = dgItems.Rows[0];
				foreach (UltraGridCell cell in dgItems.Rows[0].Cells)
				{
					if (cell.Column.Key == "Serial")
					{
						dgItems.ActiveCell = cell;
						break;
					}
				}
			}
		}

		private void FixLastEditableCell()
		{
			lastEditableCell = dgItems.ActiveCell;
			dgItems.PerformAction(UltraGridAction.ExitEditMode);
		}

		private void ResetLastEditableCell()
		{
			lastEditableCell = null;
		}

		/// <summary>
		/// Does nothing unless FixLastEditableCell saved a cell. Otherwise it leaves edit mode,
		/// jumps to the last row, then reactivates and edits the saved cell.
		/// </summary>
		private void RefreshLastEditableCell()
		{
			if (lastEditableCell == null)
				return;
			dgItems.PerformAction(UltraGridAction.ExitEditMode);
			dgItems.PerformAction(UltraGridAction.LastRowFirstCell);
			dgItems.ActiveCell = lastEditableCell;
			dgItems.PerformAction(UltraGridAction.EnterEditMode);
		}

		private void SerialInventoryScanner_Deactivate(object sender, System.EventArgs e)
		{
		}

		private void dgItems_Click(object sender, System.EventArgs e)
		{
		}

		private void SerialInventoryScanner_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		#endregion

		/// <summary>
		/// Re-enables Close when the viewer ends with a zero quantity.
		/// </summary>
		private void inventoryViewer_Closed(object sender, EventArgs e)
		{
			if (inventoryViewer.Quantity == 0)
				btnCancel.Enabled = true;
		}
		/// <summary>
		/// Looks up one unit by product, store and serial. An empty result yields a new, empty
		/// ProductDescription rather than null.
		/// </summary>
		private ProductDescription GetProductDescription(int productID, string serial)
		{
            Hashtable param = new Hashtable();
			param["ProductID"] = new int[] { productID };
			param["StoreID"] = new int[] { vStoreID };
			param["Serial"] = new string[] { serial };
            ProductDescription[] pd_list = (ProductDescription[])TransportFacade.CallDac("CashRegister.ReceiveProductDescription", param);
            if (pd_list.Length == 0)
            {
                return new ProductDescription();
			}
			else
			{
                return pd_list[0];
			}
		}

		/// <summary>
		/// Filters typing as it happens. Text that stops matching the column type's pattern is
		/// replaced with the last matching text held in _cellValue. With Type 1, typing "12a" after
		/// "12" puts "12" back. Types other than 0 and 1 are not filtered.
		/// </summary>
		private void dgItems_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
            if (_afterRegexCorrection)
            {
                _afterRegexCorrection = false;
                e.Cell.SelStart = e.Cell.Text.Length;
                e.Cell.SelLength = 0;
            }

            ProductSerialInfo psi = e.Cell.Column.Tag as ProductSerialInfo;
            if (psi != null)
            {
                string pattern = null;
                switch (psi.Type)
                {
                    case 0:
                        pattern = AlphanumericSerialFormat;
                        break;
                    case 1:
                        pattern = NumericSerialFormat;
                        break;
                    default:
                        return;
                }
                if (e.Cell.Text.Length == 0)
                {
                    _cellValue = string.Empty;
                    return;
                }
                if (System.Text.RegularExpressions.Regex.IsMatch(e.Cell.Text, pattern))
                {
                    _cellValue = e.Cell.Text;
                    return;
                }
                _afterRegexCorrection = true;
                e.Cell.EditorResolved.Value = _cellValue;
            }
		}
        /// <summary>
        /// Last text in the cell being edited that matched the pattern. It is seeded when editing
        /// starts and updated on each valid change.
        /// </summary>
        String _cellValue = String.Empty;
        private void dgItems_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            // Seeds the filter with the cell's current value, so a first invalid keystroke reverts
            // to what was stored.
            _cellValue = dgItems.ActiveCell.Value != DBNull.Value ? (string)dgItems.ActiveCell.Value : String.Empty;
        }
		private void dgItems_Enter(object sender, EventArgs e)
		{
			SyncronizeRow2Quantity();
		}
		/// <summary>
		/// Runs after a value is stored. For the primary column, a blank or Unknown state clears
		/// every other serial column and SIM. Receiving marks required, still-unchecked columns
		/// Unallowed so they must be filled. Other modes fill Cost, Serial2..4 and the linked SIM
		/// from the product lookup.
		/// </summary>
		private void dgItems_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			ProductSerialInfo ps = (ProductSerialInfo)e.Cell.Column.Tag;
			if (ps != null && ps.IsPrimary)
			{
                if (e.Cell.Tag == null || (SerialState)e.Cell.Tag == SerialState.Unknown)
				{
					foreach (UltraGridColumn c in dgItems.DisplayLayout.Bands[0].Columns)
					{
						if ((c != e.Cell.Column && c.Tag != null) || (c.Key == "SIM"))
						{
							e.Cell.Row.Cells[c.Key].Value = string.Empty;
							this.ApplaySerialState(e.Cell.Row.Cells[c.Key], SerialState.Unknown);
						}
					}
				}
				else if (mode == SCREEN_MODE.RECEIVING_INVENTORY)
				{
					foreach (UltraGridColumn c in dgItems.DisplayLayout.Bands[0].Columns)
					{
						if (c != e.Cell.Column)
						{
							ProductSerialInfo psi = (ProductSerialInfo)c.Tag;
							if (psi != null && psi.IsRequired)
							{
								if ((e.Cell.Row.Cells[c.Key].Tag == null) || ((SerialState)e.Cell.Row.Cells[c.Key].Tag == SerialState.Unknown))
								{
									this.ApplaySerialState(e.Cell.Row.Cells[c.Key], SerialState.Unallowed);
								}
							}
						}
					}
				}
				else
				{
					// The Tag is non-null here, because the first branch handled null. A
					// non-Allowed serial makes the grid hold focus instead of looking the unit up.
					if ((SerialState)e.Cell.Row.Cells["Serial"].Tag != SerialState.Allowed)
					{
						_stayOnCurrentCell = true;
						return;
					}
					ProductDescription pd_table = GetProductDescription(_product.ID, (string)e.Cell.Value);
					// Turned off so the values copied below skip BeforeCellUpdate. It is turned
					// back on at both exits.
					_validationEnabled = false;
                    e.Cell.Row.Cells["Cost"].Value = pd_table.SalePrice;
                    if (dgItems.DisplayLayout.Bands[0].Columns.IndexOf("Serial2") != -1)
					{
						e.Cell.Row.Cells["Serial2"].Value = pd_table.Serial2;
						ApplaySerialState(e.Cell.Row.Cells["Serial2"], SerialState.Allowed);
					}

					if (dgItems.DisplayLayout.Bands[0].Columns.IndexOf("Serial3") != -1)
					{
						e.Cell.Row.Cells["Serial3"].Value = pd_table.Serial3;
						ApplaySerialState(e.Cell.Row.Cells["Serial3"], SerialState.Allowed);
					}

					if (dgItems.DisplayLayout.Bands[0].Columns.IndexOf("Serial4") != -1)
					{
						e.Cell.Row.Cells["Serial4"].Value = pd_table.Serial4;
						ApplaySerialState(e.Cell.Row.Cells["Serial4"], SerialState.Allowed);
					}
                    // With no linked SIM product or serial, only the secondary serials and Cost
                    // are filled.
                    if ((pd_table.LinkedSIMProductId == null) || (pd_table.LinkedSIMProductId == DBNull.Value)
                        || (pd_table.LinkedSIMSerial.Length == 0))
					{
						_validationEnabled = true;
						return;
					}
                    e.Cell.Row.Cells["SIMProductID"].Value = pd_table.LinkedSIMProductId;
                    e.Cell.Row.Cells["SIM"].Value = pd_table.LinkedSIMSerial;
                    ApplaySerialState(e.Cell.Row.Cells["SIM"], SerialState.Allowed);
					_validationEnabled = true;
				}
			}
			// A non-primary cell holding a value that is not Allowed keeps focus. An empty
			// required one is marked Unallowed.
			if (ps != null && !ps.IsPrimary && dgItems.ActiveCell != null && dgItems.ActiveCell.Value != DBNull.Value)
				if ((SerialState)dgItems.ActiveCell.Tag != SerialState.Allowed)
					_stayOnCurrentCell = true;

			if (ps != null && !ps.IsPrimary && dgItems.ActiveCell != null && dgItems.ActiveCell.Value == DBNull.Value && ps.IsRequired)
				this.ApplaySerialState(dgItems.ActiveCell, SerialState.Unallowed);
		}

		/// <summary>
		/// A cell with no Tag counts as Unknown.
		/// </summary>
		private SerialState GetSerialState(UltraGridCell cell)
		{
			if (cell.Tag == null)
			{
				return SerialState.Unknown;
			}
			return (SerialState)cell.Tag;
		}

		/// <summary>
		/// True only when the column exists and the cell is Unallowed. An empty required cell is
		/// also activated so the user lands on it. A missing column or any exception gives false.
		/// </summary>
		private bool IsSerialWrong(string cellName, UltraGridRow row)
		{
			try
			{
				ProductSerialInfo psi = (ProductSerialInfo)row.Cells[cellName].Column.Tag;
				if (dgItems.DisplayLayout.Bands[0].Columns.IndexOf(cellName) == -1)
					return false;

				if (row.Cells[cellName].Tag == null || (SerialState)row.Cells[cellName].Tag != SerialState.Unallowed)
					return false;

				if (row.Cells[cellName].Value.ToString().Length == 0 && psi.IsRequired)
				{
					ApplaySerialState(row.Cells[cellName], SerialState.Unallowed);
					Application.DoEvents();
					dgItems.ActiveCell = row.Cells[cellName];
					return true;
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Cash mode with in-stock items hidden. Several checks relax for this case so returns of
		/// unknown serials can go through.
		/// </summary>
		private bool IsModeCashReturn
		{
			get { return SCREEN_MODE.CASH == mode && !_inShowStokItem; }
		}

		/// <summary>
		/// Returns true when OK may continue. It applies only to cash mode with at least one wrong
		/// item. Cash sales always refuse. Cash returns follow "Sales.Action": "Warn and allow
		/// process" warns and allows, "Warn and deny process" warns and refuses, and "Not warn and
		/// not process" refuses without a warning.
		/// </summary>
		private bool CheckCashCondition(int wrongItems)
		{
			// No wrong items, so nothing blocks OK.
			if (wrongItems == 0)
			{
				return true;
			}
			if (SCREEN_MODE.CASH != mode)
			{
				return true;
			}
			if (IsModeCashReturn)
			{
				string configValue = (string)Config.GetConfigurationParameter("Sales.Action");
				if (configValue == "Warn and allow process" || configValue == "Warn and deny process")
				{
					MessageBox.Show(ResManager.GetString((ResourceMessage)517), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				return configValue == "Warn and allow process";
			}
			else
			{
                MessageBox.Show(ResManager.GetString((ResourceMessage)540), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
		}

		/// <summary>
		/// Handler wired to OK. Rows whose Serial is Allowed must also have a valid SIM, a
		/// non-empty serial and valid Serial2..4. Cash rows that are Unallowed count as wrong. Any
		/// other Unallowed serial stops OK. Partial input then needs confirmation, rejected rows
		/// are removed, the table is raised to subscribers and the form closes.
		/// </summary>
		private void btnOK_Click1(object sender, EventArgs e)
		{
			int correct = 0;
			int wrongItems = 0;

			dgItems.UpdateData();
			// In the receiving modes, an error still pending from cell editing blocks OK with the
			// generic message.
			if (LastError)
			{
                if (mode == SCREEN_MODE.RECEIVING_INVENTORY || mode == SCREEN_MODE.RECEIVE_FROM_TRANSFERRING)
				{
					MessageOfErrorValue(null);
					return;
				}
			}
			foreach (UltraGridRow dr in dgItems.Rows)
			{
				if (GetSerialState(dr.Cells["Serial"]) == SerialState.Allowed)
				{
					if (IsSerialWrong("SIM", dr))
					{
						MessageBox.Show(ResManager.GetString((ResourceMessage)625), ResManager.GetString((ResourceMessage)1));
						LastError = true;
						return;
					}
					if ((dr.Cells["Serial"].Value.ToString()).Length == 0)
					{
						MessageBox.Show("Serial number is empty.\n\nPlease fill the serial number cell and try again.", ResManager.GetString((ResourceMessage)1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						dr.Cells["Serial"].Selected = true;
						LastError = true;
						return;
					}
					if (IsSerialWrong("Serial2", dr) || IsSerialWrong("Serial3", dr) || IsSerialWrong("Serial4", dr))
					{
                        MessageBox.Show(ResManager.GetString((ResourceMessage)521), ResManager.GetString((ResourceMessage)1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						LastError = true;
						return;
					}
                    correct++;
                } else if ((mode == SCREEN_MODE.CASH) && (GetSerialState(dr.Cells["Serial"]) == SerialState.Unallowed))
                {
                    wrongItems++;
				} else if (IsSerialWrong("Serial", dr))
				{
					MessageBox.Show(ResManager.GetString((ResourceMessage)540), ResManager.GetString((ResourceMessage)1));
					LastError = true;
					return;
				}
			}
			// In cash mode, wrong items either stop OK or are allowed, according to
			// CheckCashCondition.
			if (mode == SCREEN_MODE.CASH && !CheckCashCondition(wrongItems))
			{
				return;
			}
			// Asks only when some rows are accepted and others are neither accepted nor wrong. 3
			// Allowed of 5 rows, with no wrong ones, asks with {3, 5}; 0 Allowed skips the
			// question.
			if (correct != 0 && (correct + wrongItems) != dgItems.Rows.Count &&
				MessageBox.Show(ResManager.GetString((ResourceMessage)483, new object[] { correct, dgItems.Rows.Count }), ResManager.GetString((ResourceMessage)1),
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
			{
				return;
			}
			// Grid and table rows are matched by index, so rows are pruned only when their counts
			// agree. Non-Allowed rows are removed, except Unallowed ones in a cash return.
			// Allowed, Unallowed, Unknown in a cash return keeps the first two.
			if (dgItems.Rows.Count > 0 && tblItems.Rows.Count == dgItems.Rows.Count)
			{
				for (int i = 0; i < dgItems.Rows.Count; i++)
				{
					if ((int)GetSerialState(dgItems.Rows[i].Cells["Serial"]) != (int)SerialState.Allowed)
					{
						if (!(IsModeCashReturn) || GetSerialState(dgItems.Rows[i].Cells["Serial"]) != SerialState.Unallowed)
						{
							tblItems.Rows.RemoveAt(i);
							i--;
						}
					}
				}
				tblItems.AcceptChanges();
				try
				{
					RaiseOnGetSerialNumbersEvent(tblItems);
				}
				catch (Exception exc)
				{
					ApplicationClient.WriteExceptionToLog(exc);
				}
			}
			// The form closes even when the counts differ or the grid is empty. No event is raised
			// in that case.
			this.Close();
		}

		private void txtQuantity_ValueChanged(object sender, EventArgs e)
		{
			// A cleared quantity box is reset to 0. CreateRows leaves existing rows in place for
			// 0.
			if (txtQuantity.Value == DBNull.Value)
			{
				txtQuantity.Value = 0;
				this.SyncronizeRow2Quantity();
			}
		}

		/// <summary>
		/// Holds focus on a cell that validation flagged. A cash return clears the flag and lets
		/// focus move. Otherwise the move is cancelled and the error dialog is posted with
		/// BeginInvoke, so it runs after this event. LastError is set unless the one-shot
		/// IgnoreLastError is on, and both flags are reset.
		/// </summary>
		private void dgItems_BeforeCellDeactivate(object sender, CancelEventArgs e)
		{
			if (_stayOnCurrentCell)
			{
				if (IsModeCashReturn)
				{
					_stayOnCurrentCell = false;
					return;
				}
				try
				{
					e.Cancel = true;
					try
					{
						BeginInvoke(new MessageOfErrorValueDelegate(MessageOfErrorValue), new object[] { dgItems.ActiveCell });
					}
					catch
					{ }
					if (!IgnoreLastError)
					{
						LastError = true;
					}
					IgnoreLastError = false;
				}
				catch (Exception exc)
				{
					ApplicationClient.WriteExceptionToLog(exc);
				}
				finally
				{
					_stayOnCurrentCell = false;
				}
			}
		}
		private delegate void MessageOfErrorValueDelegate(UltraGridCell activeCell);
		/// <summary>
		/// With a cell, ends its edit, marks it Unallowed, empties it and re-shows the shared
		/// editor, then puts it back into edit mode after the message. With null, only shows the
		/// mode's message. The message is skipped once if BeforeCellUpdate already showed one.
		/// </summary>
		private void MessageOfErrorValue(UltraGridCell activeCell)
		{
			if (activeCell != null)
			{
				if (activeCell.Disposed)
				{
					return;
				}
				activeCell.EditorResolved.ExitEditMode(true, false);
				ApplaySerialState(activeCell, SerialState.Unallowed);
				if (activeCell.Value != DBNull.Value)
				{
					activeCell.Value = DBNull.Value;
				}
                if (activeCell.EditorResolved is UGTextEditor)
				{
                    ((UGTextEditor)activeCell.EditorResolved).ReshowTextBox();
				}
			}
			// Receiving modes describe a serial that is already in stock. Transfer-out modes
			// describe one that is missing from stock. Cash and any other mode get their own
			// texts.
			string message = string.Empty;
			switch (mode)
			{
				case SCREEN_MODE.CASH:
					message = "You have entered incorrect value or the serial number isn’t in stock.";
					break;
				case SCREEN_MODE.RECEIVING_INVENTORY:
                    case SCREEN_MODE.RECEIVE_FROM_TRANSFERRING:
                    message = "The serial number you have entered can not be accepted because it was either entered in a wrong format,\n" +
							  "it already exists in serial stock or it is already present in the serial scanner.";
					break;
				case SCREEN_MODE.TRANSFERING_OUT_INVENTORY:
                    case SCREEN_MODE.TRANSFERING_OUT_INVENTORY_FIXED:
                    message = "The serial number you have entered can not be accepted because it was either entered in a wrong format,\n" +
							  "it does not exist in serial stock or it is already present in the serial scanner.";
					break;
				default:
					message = ResManager.GetString((ResourceMessage)643);
					break;
			}
			if (!bAlreadyMsgBox)
			{
                MessageBox.Show(message, ResManager.GetString((ResourceMessage)1), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			bAlreadyMsgBox = false;
			if (activeCell != null)
			{
				dgItems.ActiveCell = activeCell;
				dgItems.PerformAction(UltraGridAction.EnterEditMode);
			}
		}

		/// <summary>
		/// Closes any open edit and clears the active cell when focus leaves the grid.
		/// </summary>
		private void dgItems_Leave(object sender, System.EventArgs e)
		{
			if (dgItems.ActiveCell != null)
			{
				dgItems.ActiveCell.EditorResolved.ExitEditMode(true, true);
				dgItems.ActiveCell = null;
			}
		}

		/// <summary>
		/// The grid's own data-error dialog is suppressed. Invalid input is reported by the
		/// validation handlers instead.
		/// </summary>
		private void dgItems_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
		{
			e.RaiseErrorEvent = false;
		}
	}
}
