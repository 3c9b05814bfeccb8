using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MelreVex.Business;
using ValnoLia.ProductCatalogService.Contract;
using wscommon;

namespace WirelessClient.Manage.Inventory
{
	/// <summary>
	/// Shows the stock of one product in one store (serials of a serialized product) in a grid,
	/// read from the server's vw_SerialItemInventoryLookup view through the client's own
	/// request transport. In a select mode the chosen rows are handed to the caller through
	/// OnSelectSerialItemEvent; closing without a choice raises OnSelectSerialCancelEvent.
	/// </summary>
	public class ProductInventoryViewer : WirelessBaseForm
	{
		#region Events
		public event OnSelectSerialItemDelegate OnSelectSerialItemEvent;
		public event OnSelectSerialCancelDelegate OnSelectSerialCancelEvent;
		#endregion

		#region Variables
		private const string InStockStatus = "I";
		private const string OutOfStockStatus = "O";

		private int inventoryType;
		private int storeID;
		private int binID = -1;
		private int productID;
		private string productDescription = string.Empty;
		private int vendorID = -1;
		/// <summary>
		/// The caller's viewer mode; a negative number asks for the linked SIM column.
		/// </summary>
		private int viewerMode;
		private int systemCategory = -1;
		private SelectModeState selectMode = SelectModeState.None;
		private bool singletonMode;
		private bool productLocked;
		private bool productTypeChooserEnabled = true;
		private bool showOnlyInStock = true;
		private bool selectionMade;
		private string[] orderedSerials = new string[0];
		private List<SerialProduct> excludedSerials = new List<SerialProduct>();
		private List<SerialProduct> additionalSerialFilterList = new List<SerialProduct>();
		private DataTable inventoryTable = new DataTable("Inventory");

		private UltraGrid dgInventory;
		private Label lblProduct;
		private Button btnSelect;
		private Button btnClose;
		#endregion

		#region Constructors
		/// <summary>
		/// An MDI child, as the other screens (callers that show it as a dialog take it out first); opened so,
		/// from the menu, it lists the stock of the store the user is logged on to.
		/// </summary>
		public ProductInventoryViewer(ApplicationClient applicationClient)
			: base(applicationClient)
		{
			InitializeViewer();
			MdiParent = applicationClient;
			storeID = ApplicationClient.GetCurrentStoreIdentity();
		}

		public ProductInventoryViewer(ApplicationClient applicationClient, int inventoryType, int storeID, int productID, string productDescription, int mode)
			: this(applicationClient)
		{
			SetProduct(inventoryType, storeID, productID, productDescription);
			viewerMode = mode;
		}

		public ProductInventoryViewer(ApplicationClient applicationClient, int inventoryType, int storeID, int productID, string productDescription, bool lockProduct, int mode)
			: this(applicationClient, inventoryType, storeID, productID, productDescription, mode)
		{
			if (lockProduct)
				LockProduct();
		}

		/// <summary>
		/// inProgressSerials are the serials the calling document already holds; they are left out
		/// of the grid.
		/// </summary>
		public ProductInventoryViewer(ApplicationClient applicationClient, int inventoryType, int storeID, int productID, string productDescription, bool lockProduct, int vendorID, string[] inProgressSerials, int mode)
			: this(applicationClient, inventoryType, storeID, productID, productDescription, lockProduct, mode)
		{
			this.vendorID = vendorID;
			OrderedSerials = inProgressSerials;
		}

		/// <summary>
		/// orderedSerials are the serials already entered by the caller; they are left out of the
		/// grid.
		/// </summary>
		public ProductInventoryViewer(ApplicationClient applicationClient, int inventoryType, int storeID, int productID, string productDescription, string[] orderedSerials, bool isMdi)
			: this(applicationClient, inventoryType, storeID, productID, productDescription, 0)
		{
			OrderedSerials = orderedSerials;
			if (!isMdi)
				MdiParent = null;
		}

		/// <summary>
		/// Stock of one catalog product in one bin (-2: every bin); excludedSerials are left out.
		/// </summary>
		public ProductInventoryViewer(ApplicationClient applicationClient, int mode, int storeID, int binID, ProductCatalogResponse.ProductRow product, List<SerialProduct> excludedSerials, SelectModeState selectMode)
			: this(applicationClient, mode, storeID, binID, excludedSerials, selectMode)
		{
			if (product != null)
			{
				SetProduct(inventoryType, storeID, Convert.ToInt32(product.Code), product.ToString());
				LockProduct();
			}
		}

		/// <summary>
		/// Stock of one bin (-2: every bin) of a store; excludedSerials are left out.
		/// </summary>
		public ProductInventoryViewer(ApplicationClient applicationClient, int mode, int storeID, int binID, List<SerialProduct> excludedSerials, SelectModeState selectMode)
			: this(applicationClient)
		{
			this.viewerMode = mode;
			this.storeID = storeID;
			this.binID = binID;
			if (excludedSerials != null)
				this.excludedSerials = excludedSerials;
			SetSelectMode(selectMode);
		}
		#endregion

		#region Form
		private void InitializeViewer()
		{
			this.dgInventory = new UltraGrid();
			this.lblProduct = new Label();
			this.btnSelect = new Button();
			this.btnClose = new Button();
			this.SuspendLayout();

			this.lblProduct.Dock = DockStyle.Top;
			this.lblProduct.Height = 24;
			this.lblProduct.Name = "lblProduct";

			this.dgInventory.Dock = DockStyle.Fill;
			this.dgInventory.Name = "dgInventory";
			this.dgInventory.DoubleClickRow += new DoubleClickRowEventHandler(this.dgInventory_DoubleClickRow);

			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Text = "Select";
			this.btnSelect.Dock = DockStyle.Bottom;
			this.btnSelect.Visible = false;
			this.btnSelect.Click += new EventHandler(this.btnSelect_Click);

			this.btnClose.Name = "btnClose";
			this.btnClose.Text = "Close";
			this.btnClose.Dock = DockStyle.Bottom;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);

			this.ClientSize = new System.Drawing.Size(600, 400);
			this.Controls.Add(this.dgInventory);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.btnClose);
			this.Name = "ProductInventoryViewer";
			this.Text = "Product Inventory";
			this.Load += new EventHandler(this.ProductInventoryViewer_Load);
			this.Closed += new EventHandler(this.ProductInventoryViewer_Closed);
			this.ResumeLayout(false);
		}

		private void SetProduct(int inventoryType, int storeID, int productID, string productDescription)
		{
			this.inventoryType = inventoryType;
			this.storeID = storeID;
			this.productID = productID;
			this.productDescription = productDescription ?? string.Empty;
			this.lblProduct.Text = this.productDescription;
		}

		private void ProductInventoryViewer_Load(object sender, EventArgs e)
		{
			LoadInventory();
		}

		private void ProductInventoryViewer_Closed(object sender, EventArgs e)
		{
			if (!selectionMade && OnSelectSerialCancelEvent != null)
				OnSelectSerialCancelEvent();
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Whether the user may switch the store the stock is shown for.
		/// </summary>
		public bool CanChangeStore { get; set; }

		/// <summary>
		/// When set, a double click on a row closes the viewer after the row is chosen.
		/// </summary>
		public bool CloseOnDoubleclick { get; set; } = true;

		/// <summary>
		/// Shows the serials that are out of stock (sold) instead of those in stock.
		/// </summary>
		public bool IsShowOnlyOutOfStokItem
		{
			get { return !showOnlyInStock; }
			set { showOnlyInStock = !value; }
		}

		public SelectType GridSelectType
		{
			get { return dgInventory.DisplayLayout.Override.SelectTypeRow; }
			set { dgInventory.DisplayLayout.Override.SelectTypeRow = value; }
		}

		public int CurrentProductID
		{
			get { return productID; }
			set
			{
				if (productID != value)
				{
					productID = value;
					if (IsHandleCreated)
						LoadInventory();
				}
			}
		}

		/// <summary>
		/// Serials already entered by the caller; they are left out of the grid.
		/// </summary>
		public string[] OrderedSerials
		{
			get { return orderedSerials; }
			set { orderedSerials = value ?? new string[0]; }
		}

		/// <summary>
		/// When not empty, only these serials are shown.
		/// </summary>
		public List<SerialProduct> AdditionalSerialFilterList
		{
			get { return additionalSerialFilterList; }
			set { additionalSerialFilterList = value ?? new List<SerialProduct>(); }
		}

		/// <summary>
		/// Number of rows the grid shows.
		/// </summary>
		public int Quantity
		{
			get { return inventoryTable.Rows.Count; }
		}

		public SelectModeState SelectMode
		{
			get { return selectMode; }
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// The viewer is the caller's only picker: it stays on one product and is not listed as
		/// a separate task.
		/// </summary>
		public void SetSingletonMode()
		{
			singletonMode = true;
			LockProduct();
		}

		public void SetSelectMode(SelectModeState mode)
		{
			selectMode = mode;
			btnSelect.Visible = mode != SelectModeState.None;
			if (mode == SelectModeState.MultySelectMode)
				GridSelectType = SelectType.Extended;
			else if (mode == SelectModeState.SingleSelectMode)
				GridSelectType = SelectType.Single;
		}

		/// <summary>
		/// Single select of serials of products of the given system category (for example
		/// ProductSystemCategories.SimCard_Value).
		/// </summary>
		public void SetSelectMode(int systemCategory)
		{
			this.systemCategory = systemCategory;
			SetSelectMode(SelectModeState.SingleSelectMode);
		}

		/// <summary>
		/// Keeps the viewer on the product it was opened for.
		/// </summary>
		public void LockProduct()
		{
			productLocked = true;
		}

		public void SetEnableProductTypeChooser(bool enabled)
		{
			productTypeChooserEnabled = enabled;
		}

		public void SetShowOnlyInStockState(bool onlyInStock)
		{
			showOnlyInStock = onlyInStock;
		}
		#endregion

		#region Loading
		/// <summary>
		/// Asks the server for the product's serials in the store; the answer arrives in
		/// onLoadInventory.
		/// </summary>
		private void LoadInventory()
		{
			if (productID <= 0 && storeID <= 0)
				return;
			SelectMessage query = new SelectMessage("vw_SerialItemInventoryLookup");
			string where = string.Format("InventoryStatus='{0}'", showOnlyInStock ? InStockStatus : OutOfStockStatus);
			if (productID > 0)
				where += " AND ProductID=" + productID.ToString();
			if (storeID > 0)
				where += " AND StoreID=" + storeID.ToString();
			query.Where = where;
			SendRequest(new onResponseFunctionPointer(this.onLoadInventory), query.ToString());
		}

		private void onLoadInventory(string response)
		{
			if (!TryResponse(response))
				return;
			try
			{
				ResponseMessage msg = ResponseMessage.RestoreObject(response);
				DataTable table = new DataTable("Inventory");
				using (DataSet ds = new DataSet())
				{
					ds.ReadXml(new StringReader(msg.Data));
					if (ds.Tables.Count > 0)
						table = ds.Tables[0].Copy();
				}
				// Callers read the serial as "Serial"; the view names it Serial1.
				if (!table.Columns.Contains("Serial"))
				{
					table.Columns.Add("Serial", typeof(string));
					if (table.Columns.Contains("Serial1"))
						foreach (DataRow row in table.Rows)
							row["Serial"] = row["Serial1"];
				}
				if (!table.Columns.Contains("ProductID"))
					table.Columns.Add("ProductID", typeof(int));

				for (int i = table.Rows.Count - 1; i >= 0; i--)
				{
					if (!IsShown(table.Rows[i]))
						table.Rows.RemoveAt(i);
				}
				table.AcceptChanges();
				inventoryTable = table;
				dgInventory.DataSource = inventoryTable;
				// The callers read the view's columns by name; the grid shows the readable ones under plain captions.
				string[] shown = { "ShortDescription:Product", "UPC:UPC", "BinName:Bin", "Serial:Serial", "Quantity:Quantity", "ReceivedDate:Received" };
				foreach (UltraGridColumn column in dgInventory.DisplayLayout.Bands[0].Columns)
					column.Hidden = true;
				for (int i = 0; i < shown.Length; i++)
				{
					string[] keyAndCaption = shown[i].Split(':');
					if (!dgInventory.DisplayLayout.Bands[0].Columns.Exists(keyAndCaption[0]))
						continue;
					UltraGridColumn column = dgInventory.DisplayLayout.Bands[0].Columns[keyAndCaption[0]];
					column.Hidden = false;
					column.Header.Caption = keyAndCaption[1];
					column.Header.VisiblePosition = i;
				}
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
			}
		}

		/// <summary>
		/// A row is left out when the caller already holds its serial, or when a restricting list
		/// is set and does not name it.
		/// </summary>
		private bool IsShown(DataRow row)
		{
			string serial = Convert.ToString(row["Serial"]);
			int rowProduct = row["ProductID"] == DBNull.Value ? productID : Convert.ToInt32(row["ProductID"]);
			foreach (string ordered in orderedSerials)
			{
				if (string.Equals(ordered, serial, StringComparison.OrdinalIgnoreCase))
					return false;
			}
			foreach (SerialProduct excluded in excludedSerials)
			{
				if (excluded.ProductID == rowProduct && string.Equals(excluded.Serial, serial, StringComparison.OrdinalIgnoreCase))
					return false;
			}
			if (additionalSerialFilterList.Count > 0)
			{
				foreach (SerialProduct allowed in additionalSerialFilterList)
				{
					if (allowed.ProductID == rowProduct && string.Equals(allowed.Serial, serial, StringComparison.OrdinalIgnoreCase))
						return true;
				}
				return false;
			}
			return true;
		}
		#endregion

		#region Selection
		private void btnSelect_Click(object sender, EventArgs e)
		{
			SelectRows(true);
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void dgInventory_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			if (selectMode == SelectModeState.None)
				return;
			SelectRows(CloseOnDoubleclick);
		}

		/// <summary>
		/// Hands the selected rows (or the active row) to the caller.
		/// </summary>
		private void SelectRows(bool close)
		{
			List<DataRow> rows = new List<DataRow>();
			foreach (UltraGridRow gridRow in dgInventory.Selected.Rows)
			{
				DataRowView view = gridRow.ListObject as DataRowView;
				if (view != null)
					rows.Add(view.Row);
			}
			if (rows.Count == 0 && dgInventory.ActiveRow != null)
			{
				DataRowView view = dgInventory.ActiveRow.ListObject as DataRowView;
				if (view != null)
					rows.Add(view.Row);
			}
			if (rows.Count == 0)
				return;
			if (selectMode == SelectModeState.SingleSelectMode && rows.Count > 1)
				rows.RemoveRange(1, rows.Count - 1);

			selectionMade = true;
			if (OnSelectSerialItemEvent != null)
				OnSelectSerialItemEvent(rows.ToArray());
			if (close)
				Close();
		}
		#endregion
	}
}
