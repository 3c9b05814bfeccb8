/*
 * Shows suggested add-on items for one sale item in a grid, lets the clerk tick optional items and
 * enter serials, and reports the outcome through SuggestItemsSelected or CancelSuggestItems.
 * Initialize feeds product, store and plan flag to the controller, which fills the grid; its
 * DataSourceUpdated event colours mandatory rows. A serial edit is filtered per keystroke by a
 * regex, checked against serials already in use, then confirmed by a server request that
 * BeforeCellUpdate waits on through shared fields set by OnGetInfo. OK requires every mandatory
 * item to be available and every selected serialised item to hold a valid serial. Other closes go
 * through a cancel confirmation.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using AxSHDocVw;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using MelreVex.Wireless.Business.Entities.Product;

using ValnoLia.Modules.Contract;
using MelreVex.Business;
using MelreVex.Wireless.Client;
using MelreVex.Wireless;
using ValnoLia.Client.ProductCatalog;
using MelreVex.Wireless.Windows.Controls;
using MelreVex.Wireless.Business.Sales;
using wscommon;

using ValnoLia.Documents.UI.Coordinator;
using ValnoLia.Documents.UI.Dictionaries;

namespace WirelessClient.Manage.Sales
{
	public class ProductSuggestItems : MelreVex.Wireless.Client.Common.Forms.ModalForm, ISuggestItemForm
	{
		#region Fields

		/// <summary>
		/// Serial format is 1 to 30 characters of letters, digits, hyphen, underscore or dot;
		/// "AB-12.3" matches, while "AB 12" fails on the space.
		/// </summary>
		private string SerialFormatRegex = @"^[-_\.a-zA-Z0-9]{1,30}$";

		private int _productID;
		private int _storeID;
		private bool _withPlan;
		private bool _itemsSelected;
		private bool _isCanceled;
		private SaleItem _saleItem;
		/// <summary>
		/// Set when CellChange writes back the last valid text, so the CellChange raised by that
		/// write only moves the caret.
		/// </summary>
		private bool _afterRegexCorrection;
		/// <summary>
		/// Last Serial cell text that passed the regex; it is written back when a keystroke makes
		/// the text invalid.
		/// </summary>
		private string _serialCellValue = string.Empty;
		/// <summary>
		/// Maps a product ID to an ArrayList of serials used elsewhere. It must be set through
		/// SetNotAllowedSerials before a serial is checked, since GetSerialsInProgress reads it
		/// with no null check.
		/// </summary>
		private Hashtable _serialHash;
		/// <summary>
		/// Computed by SetParentFormRect and applied on Load.
		/// </summary>
		private Point _showLocation = new Point(0, 0);

		public UltraGrid dgSuggestItems;

		private SuggestItemController siController;

		#endregion
		private ImageList imageList1;
		private Panel panel1;
		private Panel panel3;
		private Panel panel4;
		private Panel panel5;
		private Label _lblInfo;
		private Label label1;
		private Label label2;
		private Label label3;
		private Panel pnlInfoBase;
		private Panel pnlInfo;
		private Label lbShowInfo;
		public UltraButton btnCancel;
		public UltraButton btnOK;
		private Infragistics.Win.Misc.UltraLabel labelLine;
		private System.ComponentModel.IContainer components;
		#region Events

		public event SuggestItemsSelectedHandler SuggestItemsSelected;
		public event CancelSuggestItemsHandler CancelSuggestItems;

		#endregion

		#region Constructors

		public ProductSuggestItems()
		{
			InitializeComponent();

			// Mandatory rows are recoloured each time the controller reloads the grid.
			siController.DataSourceUpdated += new EventHandler(siController_DataSourceUpdated);
			applicationClient = ApplicationClient.Instance;
		}

		#endregion
		#region Public Methods
		public int siCount
		{
			get { return siController.siCount; }
		}

		public void Initialize(int productID, int storeID, SaleItem saleItem)
		{
			Initialize(productID, storeID, false, saleItem);
		}

		/// <summary>
		/// The controller loads the suggestions; the title joins the localized title with the sale
		/// item's product ID and description.
		/// </summary>
		public void Initialize(int productID, int storeID, bool withPlan, SaleItem saleItem)
		{
			_productID = productID;
			_storeID = storeID;
			_withPlan = withPlan;
			_saleItem = saleItem;

			siController.Update(productID, storeID, withPlan);

			this.Text = string.Format("{0} - ( {1} ) {2}", this.GetLocalizedString("Title"), saleItem.ProductID, saleItem.Description);
		}

		/// <summary>
		/// Returns false with the description of the first mandatory item that is not available;
		/// otherwise returns true and an empty name, including when there are no items.
		/// </summary>
		public bool AllMandatoryAvailable(out string ProductName)
		{
			bool ret = true;
			ProductName = "";
			foreach (SuggestSaleItem si in this.siController.SaleSuggestItems)
				if (si.Type == SaleSuggestItemType.Mandatory && (!si.Availability))
				{
					ret = false;
					ProductName = si.Description;
					break;
				}
			return ret;
		}

		#endregion

		#region Event Invokers

		/// <summary>
		/// Only selected items are passed, in controller order, together with the sale item and
		/// plan flag; nothing is built when there is no subscriber.
		/// </summary>
		private void RaiseSuggestItemsSelected()
		{
			if (SuggestItemsSelected != null)
			{
				ArrayList list = new ArrayList();

				foreach (SuggestSaleItem si in this.siController.SaleSuggestItems)
				{
					if (si.Selected)
					{
						list.Add(si);
					}
				}

				SuggestItemsSelected((SuggestSaleItem[])list.ToArray(typeof(SuggestSaleItem)), this._saleItem, this._withPlan);
			}
		}

		/// <summary>
		/// Returns whether the close may proceed. With no selected mandatory item it returns true
		/// without asking. Otherwise, Cancel in the message box marks the form cancelled, raises
		/// CancelSuggestItems and lets it close, and OK returns false so the form stays open.
		/// </summary>
		private bool RaiseCancelSuggestItems()
		{
			bool ret = true;

			bool foundSelected = false;
			foreach (SuggestSaleItem si in siController.SaleSuggestItems)
				if (si.Type == SaleSuggestItemType.Mandatory && si.Selected)
				{
					foundSelected = true;
					break;
				}

			if (foundSelected)
			{
				if (MessageBox.Show(ResManager.GetString(ResourceMessage.SalesSuggestItemsRebirth, _saleItem.Description, _saleItem.ProductID),
					ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
				{
					_isCanceled = true;

					if (CancelSuggestItems != null)
					{
						CancelSuggestItems(_saleItem);
					}
				}
				else
					ret = false;
			}

			return ret;
		}

		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Private Properties

		/// <summary>
		/// Null when the grid has no active row or the row's object is not a SuggestSaleItem.
		/// </summary>
		private SuggestSaleItem SelectedSuggestItem
		{
			get
			{
				if (this.dgSuggestItems.ActiveRow != null)
					return this.dgSuggestItems.ActiveRow.ListObject as SuggestSaleItem;
				return null;
			}
		}

		/// <summary>
		/// The store used by the product description lookup and, translated by DictionarySource, by
		/// the server serial check.
		/// </summary>
		private int CurrentStore
		{
			get { return applicationClient.MyPermissionManager.DEFAULT_STORE; }
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// True after either cancel path has raised CancelSuggestItems.
		/// </summary>
		public bool Canceled
		{
			get { return _isCanceled; }
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductSuggestItems));
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SuggestItemID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Selected", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.None, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WithDiscount");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MinPrice");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Availability");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SalePrice");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Serial");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(19400617);
			this.dgSuggestItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.siController = new MelreVex.Wireless.Windows.Controls.SuggestItemController(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.pnlInfoBase = new System.Windows.Forms.Panel();
			this.lbShowInfo = new System.Windows.Forms.Label();
			this.pnlInfo = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this._lblInfo = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.labelLine = new Infragistics.Win.Misc.UltraLabel();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.btnOK = new Infragistics.Win.Misc.UltraButton();
			this.panel5 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgSuggestItems)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.pnlInfoBase.SuspendLayout();
			this.pnlInfo.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnAccept
			// 
			this.btnAccept.Location = new System.Drawing.Point(456, 544);
			// 
			// dgSuggestItems
			// 
			this.dgSuggestItems.DataSource = resources.GetObject("dgSuggestItems.DataSource");
			this.dgSuggestItems.DisplayLayout.AddNewBox.Prompt = "Add ...";
			ultraGridBand1.AddButtonCaption = "ps_Stores_Product_Carrier";
			ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn1.Header.VisiblePosition = 6;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn1.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn1.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn1.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn1.TabStop = false;
			ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn2.Header.Caption = "Product ID";
			ultraGridColumn2.Header.VisiblePosition = 4;
			ultraGridColumn2.RowLayoutColumnInfo.OriginX = 6;
			ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(95, 0);
			ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn2.TabStop = false;
			ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn3.Header.VisiblePosition = 9;
			ultraGridColumn3.Hidden = true;
			ultraGridColumn3.RowLayoutColumnInfo.OriginX = 6;
			ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn3.TabStop = false;
			ultraGridColumn4.Header.VisiblePosition = 0;
			ultraGridColumn4.RowLayoutColumnInfo.OriginX = 0;
			ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(79, 0);
			ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn5.Header.Caption = "Promotion";
			ultraGridColumn5.Header.VisiblePosition = 3;
			ultraGridColumn5.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(66, 0);
			ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn5.TabStop = false;
			ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn6.Header.VisiblePosition = 1;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn6.RowLayoutColumnInfo.OriginX = 10;
			ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn6.TabStop = false;
			ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn7.Header.VisiblePosition = 2;
			ultraGridColumn7.RowLayoutColumnInfo.OriginX = 2;
			ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(66, 0);
			ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn7.TabStop = false;
			ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn8.Format = "$#0.00";
			ultraGridColumn8.Header.Caption = "Price";
			ultraGridColumn8.Header.VisiblePosition = 7;
			ultraGridColumn8.RowLayoutColumnInfo.OriginX = 12;
			ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn8.TabStop = false;
			ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn9.Header.VisiblePosition = 5;
			ultraGridColumn9.RowLayoutColumnInfo.OriginX = 8;
			ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(183, 0);
			ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn9.TabStop = false;
			ultraGridColumn10.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
			ultraGridColumn10.Header.VisiblePosition = 8;
			ultraGridColumn10.RowLayoutColumnInfo.OriginX = 10;
			ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(165, 0);
			ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn10.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10});
			ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			ultraGridBand1.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			ultraGridBand1.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			ultraGridBand1.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			ultraGridBand1.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
			this.dgSuggestItems.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.dgSuggestItems.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
			this.dgSuggestItems.DisplayLayout.MaxBandDepth = 2;
			this.dgSuggestItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
			this.dgSuggestItems.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this.dgSuggestItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
			appearance1.BorderColor = System.Drawing.Color.Magenta;
			this.dgSuggestItems.DisplayLayout.Override.EditCellAppearance = appearance1;
			this.dgSuggestItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.dgSuggestItems.DisplayLayout.Override.NullText = "";
			appearance2.BackColor = System.Drawing.Color.AliceBlue;
			this.dgSuggestItems.DisplayLayout.Override.RowAlternateAppearance = appearance2;
			this.dgSuggestItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.dgSuggestItems.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
			this.dgSuggestItems.DisplayLayout.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgSuggestItems.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			appearance3.BackColor = System.Drawing.SystemColors.Control;
			scrollBarLook1.Appearance = appearance3;
			appearance4.BackColor = System.Drawing.SystemColors.Control;
			appearance4.ForeColor = System.Drawing.Color.Black;
			scrollBarLook1.ButtonAppearance = appearance4;
			appearance5.BackColor = System.Drawing.SystemColors.ControlLight;
			appearance5.ForeColor = System.Drawing.Color.White;
			scrollBarLook1.ThumbAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Control;
			appearance6.ForeColor = System.Drawing.Color.White;
			scrollBarLook1.TrackAppearance = appearance6;
			this.dgSuggestItems.DisplayLayout.ScrollBarLook = scrollBarLook1;
			valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
			this.dgSuggestItems.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
			this.dgSuggestItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgSuggestItems.ImageList = this.imageList1;
			this.dgSuggestItems.Location = new System.Drawing.Point(0, 0);
			this.dgSuggestItems.Name = "dgSuggestItems";
			this.dgSuggestItems.Size = new System.Drawing.Size(757, 171);
			this.dgSuggestItems.TabIndex = 0;
			this.dgSuggestItems.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.dgSuggestItems.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgSuggestItems_AfterCellUpdate);
			this.dgSuggestItems.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgSuggestItems_InitializeLayout);
			this.dgSuggestItems.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgSuggestItems_CellChange);
			this.dgSuggestItems.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgSuggestItems_ClickCellButton);
			this.dgSuggestItems.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.Editor_BeforeEnterEditMode);
			this.dgSuggestItems.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.dgSuggestItems_BeforeCellUpdate);
			this.dgSuggestItems.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.dgSuggestItems_CellDataError);
			this.dgSuggestItems.Enter += new System.EventHandler(this.dgSuggestItems_Enter);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			// 
			// siController
			// 
			this.siController.SaleSuggestItemGrid = this.dgSuggestItems;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.pnlInfoBase);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(757, 275);
			this.panel1.TabIndex = 3;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.dgSuggestItems);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(757, 171);
			this.panel3.TabIndex = 1;
			// 
			// pnlInfoBase
			// 
			this.pnlInfoBase.BackColor = System.Drawing.SystemColors.Info;
			this.pnlInfoBase.Controls.Add(this.lbShowInfo);
			this.pnlInfoBase.Controls.Add(this.pnlInfo);
			this.pnlInfoBase.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlInfoBase.Location = new System.Drawing.Point(0, 171);
			this.pnlInfoBase.Name = "pnlInfoBase";
			this.pnlInfoBase.Size = new System.Drawing.Size(757, 104);
			this.pnlInfoBase.TabIndex = 0;
			// 
			// lbShowInfo
			// 
			this.lbShowInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbShowInfo.ForeColor = System.Drawing.Color.DimGray;
			this.lbShowInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbShowInfo.ImageIndex = 1;
			this.lbShowInfo.ImageList = this.imageList1;
			this.lbShowInfo.Location = new System.Drawing.Point(679, 8);
			this.lbShowInfo.Name = "lbShowInfo";
			this.lbShowInfo.Size = new System.Drawing.Size(72, 16);
			this.lbShowInfo.TabIndex = 7;
			this.lbShowInfo.Text = "Show Info";
			this.lbShowInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbShowInfo.Click += new System.EventHandler(this.btnShowCustomer_Click);
			// 
			// pnlInfo
			// 
			this.pnlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlInfo.Controls.Add(this.label1);
			this.pnlInfo.Controls.Add(this._lblInfo);
			this.pnlInfo.Controls.Add(this.label2);
			this.pnlInfo.Controls.Add(this.label3);
			this.pnlInfo.Location = new System.Drawing.Point(0, 0);
			this.pnlInfo.Name = "pnlInfo";
			this.pnlInfo.Size = new System.Drawing.Size(751, 104);
			this.pnlInfo.TabIndex = 8;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(32, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(528, 16);
			this.label1.TabIndex = 6;
			this.label1.Text = "If a checkbox in the \"Selected\" column is checked and disabled, it indicates that" +
    " the item is mandatory.";
			// 
			// _lblInfo
			// 
			this._lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this._lblInfo.Location = new System.Drawing.Point(8, 8);
			this._lblInfo.Name = "_lblInfo";
			this._lblInfo.Size = new System.Drawing.Size(72, 16);
			this._lblInfo.TabIndex = 5;
			this._lblInfo.Text = "Info :";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(32, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(520, 16);
			this.label2.TabIndex = 6;
			this.label2.Text = "You can not sell the product without this item. You may cancel out of this screen" +
    ",";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(32, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(528, 16);
			this.label3.TabIndex = 6;
			this.label3.Text = "which will result in cancelling this product purchase all together.";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.labelLine);
			this.panel4.Controls.Add(this.btnCancel);
			this.panel4.Controls.Add(this.btnOK);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(0, 275);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(757, 40);
			this.panel4.TabIndex = 4;
			// 
			// labelLine
			// 
			this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelLine.Location = new System.Drawing.Point(0, 0);
			this.labelLine.Name = "labelLine";
			this.labelLine.Size = new System.Drawing.Size(757, 2);
			this.labelLine.TabIndex = 21;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(674, 9);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 20;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
			this.btnOK.Location = new System.Drawing.Point(593, 9);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 19;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.panel1);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(757, 275);
			this.panel5.TabIndex = 5;
			// 
			// ProductSuggestItems
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(757, 315);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panel4);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.MinimumSize = new System.Drawing.Size(765, 255);
			this.Name = "ProductSuggestItems";
			this.Text = "Suggested Items";
			this.Load += new System.EventHandler(this.ProductSuggestItems_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ProductSuggestItems_Closing);
			this.Controls.SetChildIndex(this.btnAccept, 0);
			this.Controls.SetChildIndex(this.panel4, 0);
			this.Controls.SetChildIndex(this.panel5, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgSuggestItems)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.pnlInfoBase.ResumeLayout(false);
			this.pnlInfo.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Hidden, the base panel shrinks to just below the toggle label: with the label at y 8 and
		/// height 16, Bottom is 24, giving 29.
		/// </summary>
		private void ShowLegend(bool show)
		{
			if (show)
			{
				this.lbShowInfo.Text = this.GetLocalizedString("HideInfoWords");
				this.lbShowInfo.ImageIndex = 2;
				this.pnlInfo.Visible = true;
				pnlInfoBase.Height = this.pnlInfo.Height;
			}
			else
			{
				this.lbShowInfo.Text = this.GetLocalizedString("lbShowInfo/");
				this.lbShowInfo.ImageIndex = 1;
				this.pnlInfo.Visible = false;
				pnlInfoBase.Height = lbShowInfo.Bottom + 5;
			}
		}

		/// <summary>
		/// Only the Serial cell of the last row counts as the last editable cell.
		/// </summary>
		protected bool LastEditCell(UltraGridCell cell)
		{
			if (cell != null && (cell.Row.Index == this.dgSuggestItems.Rows.Count - 1) && (cell.Column.Key == "Serial"))
				return true;
			return false;
		}

		/// <summary>
		/// Tab, Enter or Shift+Enter in the last Serial cell moves focus to OK and consumes the
		/// key; other keys and cells go to the base handling.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Tab:
				case Keys.Return:
				case Keys.Return | Keys.Shift:
					if (this.dgSuggestItems.ContainsFocus && LastEditCell(this.dgSuggestItems.ActiveCell))
					{
						btnOK.Focus();
						return true;
					}
					break;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Every filter is a one-element array and only in-stock items are asked for. When nothing
		/// matches, an empty ProductDescription is returned instead of null.
		/// </summary>
		private ProductDescription GetProductDescription(int productID, string serial)
		{
			Hashtable hash = new Hashtable();
			hash["ProductID"] = new int[] { productID };
			hash["StoreID"] = new int[] { this.CurrentStore };
			hash["Serial"] = new string[] { serial };
			hash["IsOnlyInStokItem"] = true;
			hash["CostEvaluationMethod"] = (int)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.CostEvaluationMethod");

			ProductDescription[] descriptions = (ProductDescription[])TransportFacade.CallDac("CashRegister.ReceiveProductDescription", hash);

			if (descriptions.Length == 0)
				return new ProductDescription();

			return descriptions[0];
		}

		/// <summary>
		/// string.Equals is ordinal, so "ab1" and "AB1" count as different serials.
		/// </summary>
		private bool IsSerialAllowed(int productID, string serial)
		{
			string[] serials = GetSerialsInProgress(productID);
			foreach (string s in serials)
			{
				if (s.Equals(serial))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Collects the external serials for productID, the valid non-empty serial of every row
		/// whatever its product, and the linked serial of each row linked to productID.
		/// </summary>
		private string[] GetSerialsInProgress(int productID)
		{
			ArrayList serials = new ArrayList();

			if (_serialHash.ContainsKey(productID))
				serials.AddRange((ArrayList)_serialHash[productID]);

			foreach (SuggestSaleItem si in siController.SaleSuggestItems)
			{
				if (si.IsSerialValid && !(si.Serial == null || si.Serial.Length == 0))
					serials.Add(si.Serial);

				if (!(si.LinkedProduct == null) && ((int)si.LinkedProduct == productID))
					serials.Add(si.LinkedSerial);
			}

			return (string[])serials.ToArray(typeof(string));
		}

		/// <summary>
		/// Acts only on the active row: a valid or empty serial clears the marker, an invalid one
		/// shows imageList1 image 0.
		/// </summary>
		private void SetCurrentSuggestItemSerialVisualState()
		{
			if (SelectedSuggestItem == null)
				return;

			if (SelectedSuggestItem.IsSerialValid || SelectedSuggestItem.Serial == null || SelectedSuggestItem.Serial.Length == 0)
			{
				this.dgSuggestItems.ActiveRow.Cells["Serial"].Appearance.Image = null;
			}
			else
			{
				this.dgSuggestItems.ActiveRow.Cells["Serial"].Appearance.Image = 0;
			}
		}

		/// <summary>
		/// Unselected rows are skipped, so an invalid serial on an unticked item does not block OK.
		/// </summary>
		private bool IsAllSerialValid()
		{
			foreach (SuggestSaleItem si in this.siController.SaleSuggestItems)
			{
				if (!si.Selected) continue;

				if (si.IsProductSerial && !si.IsSerialValid)
					return false;
			}
			return true;
		}

		public void SetNotAllowedSerials(Hashtable hash)
		{
			_serialHash = hash;
		}

		/// <summary>
		/// Right-aligns this form with rect at the current Width; for example, Right 1000 and Width
		/// 765 give x 235.
		/// </summary>
		public void SetParentFormRect(Rectangle rect)
		{
			this._showLocation = new Point(rect.Right - Width, rect.Top);
		}

		/// <summary>
		/// A master product is preferred over a linked SIM, and an empty serial or neither link
		/// clears both fields. The link lets GetSerialsInProgress exclude the paired serial for
		/// that product.
		/// </summary>
		private void SetGuggestItemLinkInfo(SuggestSaleItem suggestItem, string serial)
		{
			if (serial == null || serial.Length == 0)
			{
				suggestItem.LinkedProduct = null;
				suggestItem.LinkedSerial = String.Empty;
				return;
			}

			ProductDescription descr = GetProductDescription(suggestItem.SuggestItemID, serial);

			if (descr.MasterProductID != null)
			{
				suggestItem.LinkedProduct = (int)descr.MasterProductID;
				suggestItem.LinkedSerial = descr.MasterProductSerial;
				return;
			}

			if (descr.LinkedSIMProductId != null)
			{
				suggestItem.LinkedProduct = (int)descr.LinkedSIMProductId;
				suggestItem.LinkedSerial = descr.LinkedSIMSerial;
				return;
			}

			suggestItem.LinkedProduct = null;
			suggestItem.LinkedSerial = String.Empty;
		}

		private void btnShowCustomer_Click(object sender, EventArgs e)
		{
			ShowLegend(!pnlInfo.Visible);
		}

		/// <summary>
		/// Runs the DataSourceUpdated handler directly so mandatory rows are coloured before the
		/// grid style is applied.
		/// </summary>
		private void ProductSuggestItems_Load(object sender, EventArgs e)
		{
			this.Location = _showLocation;
			ShowLegend(false);
			siController_DataSourceUpdated(sender, e);
			FormBase.SetGridStylePOS(this.dgSuggestItems);
		}

		/// <summary>
		/// Enter moves to the cell below, and a second mapping then enters edit mode there.
		/// </summary>
		private void dgSuggestItems_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			GridKeyActionMapping key1 = new GridKeyActionMapping(Keys.Return, UltraGridAction.BelowCell, 0, 0, 0, 0);
			GridKeyActionMapping key2 = new GridKeyActionMapping(Keys.Return, UltraGridAction.EnterEditMode, 0, 0, 0, 0);

			this.dgSuggestItems.KeyActionMappings.Add(key1);
			this.dgSuggestItems.KeyActionMappings.Add(key2);
		}

		/// <summary>
		/// Serial editing is limited to serialised items, and the current value is kept as the
		/// fallback for the regex revert. Selected cannot be toggled on mandatory or unavailable
		/// items.
		/// </summary>
		private void Editor_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (SelectedSuggestItem == null)
				return;

			switch (this.dgSuggestItems.ActiveCell.Column.Key)
			{
				case "Serial":
					if (!SelectedSuggestItem.IsProductSerial)
					{
						e.Cancel = true;
						return;
					}
					_serialCellValue = (this.dgSuggestItems.ActiveCell.Value != DBNull.Value) ? (string)this.dgSuggestItems.ActiveCell.Value : string.Empty;
					break;
				case "Selected":
					if (SelectedSuggestItem.Type == SaleSuggestItemType.Mandatory || !SelectedSuggestItem.Availability)
						e.Cancel = true;
					break;
			}
		}

		/// <summary>
		/// When a mandatory item is unavailable and CancelSuggestItems has a subscriber, the form
		/// cancels and closes; with no subscriber it continues to the serial check.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			string productName = "";

			if (!AllMandatoryAvailable(out productName))
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.SalesSuggestItemsNotEnough, productName), ResManager.DefaultMessageCaption, MessageBoxButtons.OK);
				this._isCanceled = true;
				if (CancelSuggestItems != null)
				{
					CancelSuggestItems(_saleItem);
					this.Close();
					return;
				}

			}
			if (!IsAllSerialValid())
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.GridViewerSerialInvalid), ResManager.DefaultMessageCaption);
				return;
			}

			// _itemsSelected is set before raising so Closing skips the cancel prompt. On an
			// exception the flag and buttons are restored and the exception is rethrown.
			this.btnOK.Enabled = false;
			this.btnCancel.Enabled = false;
			this._itemsSelected = true;
			try
			{
				this.RaiseSuggestItemsSelected();
			}
			catch
			{
				this._itemsSelected = false;
				this.btnOK.Enabled = true;
				this.btnCancel.Enabled = true;
				throw;
			}
			this.Close();
		}

		/// <summary>
		/// Any close other than a successful OK or an already cancelled sale goes through the cancel
		/// confirmation. The close is kept open when the clerk chooses to stay.
		/// </summary>
		private void ProductSuggestItems_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!_itemsSelected && !_isCanceled)
			{
				e.Cancel = !RaiseCancelSuggestItems();
			}
		}

		/// <summary>
		/// The cast expects every bound row to be a SuggestSaleItem.
		/// </summary>
		private void siController_DataSourceUpdated(object sender, EventArgs e)
		{
			foreach (UltraGridRow row in this.dgSuggestItems.Rows)
			{
				if (((SuggestSaleItem)row.ListObject).Type == SaleSuggestItemType.Mandatory)
				{
					row.Cells["Selected"].Appearance.BackColor = Color.FromArgb(255, 128, 128);
				}
			}
		}

		/// <summary>
		/// Typing a space after "AB1" gives "AB1 ", which fails the regex, so the editor is set
		/// back to "AB1". That write raises CellChange again, and the flag makes that pass only
		/// place the caret at the end.
		/// </summary>
		private void dgSuggestItems_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			switch (e.Cell.Column.Key)
			{
				case "Serial":
					if (_afterRegexCorrection)
					{
						_afterRegexCorrection = false;
						e.Cell.SelStart = e.Cell.Text.Length;
						e.Cell.SelLength = 0;

						return;
					}

					if (e.Cell.Text.Length == 0)
					{
						_serialCellValue = string.Empty;
						return;
					}

					if (Regex.IsMatch(e.Cell.Text, SerialFormatRegex))
					{
						_serialCellValue = e.Cell.Text;
					}
					else
					{
						_afterRegexCorrection = true;
						e.Cell.EditorResolved.Value = _serialCellValue;
					}
					break;
			}
		}

		/// <summary>
		/// Shared with OnGetInfo: finished is -1 while waiting, 0 when rejected and 1 when
		/// accepted.
		/// </summary>
		int productID = -1;
		int finished = -1;
		/// <summary>
		/// An empty or in-use serial is marked invalid but the update is not cancelled. Any other
		/// serial needs the server's confirmation.
		/// </summary>
		private void dgSuggestItems_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
		{

			productID = -1;
			finished = -1;

			if (e.Cell.Column.Key != "Serial")
				return;

			string serial = Convert.ToString(e.NewValue);

			if (e.NewValue == DBNull.Value || e.NewValue.ToString().Length == 0 || !IsSerialAllowed(SelectedSuggestItem.SuggestItemID, serial))
			{
				SelectedSuggestItem.IsSerialValid = false;
				return;
			}

			// Matched in OnGetInfo against the ProductCode column of the returned table.
			productID = int.Parse(e.Cell.Row.Cells["SuggestItemID"].Value.ToString());

			RequestMessage request = new RequestMessage("sp_execute", "spDocumentProductSerial_GetInfo");

			request.addParameter("lookup", e.NewValue);
			request.addParameter("vendorID", (long)-1);
			request.addParameter("storeID", (long)(int)DictionarySource.GetVersionIDForCode("Stores", CurrentStore));
			request.addParameter("DocumentTypeID", (long)18);

			request.addReturnTable("TargetProduct");

			// A request that cannot be sent is rejected at once, which ends the wait loop
			// immediately.
			if (!SendRequest(new WirelessBaseForm.onResponseFunctionPointer(OnGetInfo), request.ToString()))
				finished = 0;

			// Waits here for OnGetInfo to set finished. Application.DoEvents keeps messages
			// pumping so the response can be delivered. The handler returns only after an answer
			// (a request that could not be handed over gets none and is rejected at once), so the
			// serial is accepted or rejected before the cell value changes.
			while (true)
			{
				if (finished != -1) break;

				Application.DoEvents();
				Thread.Sleep(10);
			}

			// On acceptance, the validity flag, link info, marker and Serial are updated. On
			// rejection, cancelling the update keeps the cell's old value.
			if (finished == 1)
			{
				SelectedSuggestItem.IsSerialValid = true;
				SetGuggestItemLinkInfo(SelectedSuggestItem, serial);
				SetCurrentSuggestItemSerialVisualState();
				SelectedSuggestItem.Serial = serial;
			}
			else
			{
				e.Cancel = true;
			}

			// Reset so a stale result cannot end the next wait early.
			productID = -1;
			finished = -1;
		}

		/// <summary>
		/// Sets finished to 1 only when the response passes TryResponse and TargetProduct has a row
		/// with ProductCode equal to productID. A missing table or any other exception sets 0.
		/// </summary>
		public void OnGetInfo(string response)
		{
			try
			{
				if (TryResponse(response))
				{
					ResponseMessage msg = ResponseMessage.RestoreObject(response);

					using (DataSet ds = new DataSet())
					{
						ds.ReadXml(new StringReader(msg.Data));

						string filter = string.Format("ProductCode={0}", productID);
						if (ds.Tables["TargetProduct"].Select(filter).Length > 0)
							finished = 1;
						else
							finished = 0;
					}
				}
				else
					finished = 0;
			}
			catch (Exception)
			{
				finished = 0;
				productID = -1;
			}
		}

		private void dgSuggestItems_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			SetCurrentSuggestItemSerialVisualState();
		}

		/// <summary>
		/// Opens the inventory viewer modally in single-serial select mode for this item. This form
		/// stays disabled until the viewer's Closed handler enables it again.
		/// </summary>
		private void dgSuggestItems_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if (SelectedSuggestItem == null || !SelectedSuggestItem.IsProductSerial)
				return;

			WirelessClient.Manage.Inventory.ProductInventoryViewer inventoryViewer = new Inventory.ProductInventoryViewer(applicationClient, SelectedSuggestItem.IsProductSerial ? 2 : 1, ApplicationClient.GetCurrentStoreIdentity(), SelectedSuggestItem.SuggestItemID, SelectedSuggestItem.Description, false, -9);
			inventoryViewer.SetSelectMode(WirelessClient.Manage.Inventory.SelectModeState.SelectSerialItem);

			inventoryViewer.OnSelectSerialItemEvent += new OnSelectSerialItemDelegate(inventoryViewer_OnSelectSerialItemEvent);
			inventoryViewer.Closed += new EventHandler(inventoryViewer_Closed);

			inventoryViewer.IsShowOnlyOutOfStokItem = false;
			inventoryViewer.LockProduct();
			inventoryViewer.GridSelectType = SelectType.Single;
			this.Enabled = false;
			inventoryViewer.SetShowOnlyInStockState(false);
			inventoryViewer.MdiParent = null;
			inventoryViewer.ShowDialog();
			inventoryViewer.Dispose();
		}

		private void inventoryViewer_Closed(object sender, EventArgs e)
		{
			this.Enabled = true;
		}

		/// <summary>
		/// Leaves edit mode first so the editor text does not overwrite the chosen serial. The
		/// first row's serial is marked valid without the regex, duplicate or server checks.
		/// </summary>
		private void inventoryViewer_OnSelectSerialItemEvent(DataRow[] v_DataRow)
		{
			this.dgSuggestItems.PerformAction(UltraGridAction.ExitEditMode);
			if (SelectedSuggestItem != null)
			{
				SelectedSuggestItem.Serial = v_DataRow[0]["Serial"].ToString();
				SetGuggestItemLinkInfo(SelectedSuggestItem, SelectedSuggestItem.Serial);
				SelectedSuggestItem.IsSerialValid = true;
				SetCurrentSuggestItemSerialVisualState();
			}
		}

		/// <summary>
		/// With a mandatory item unavailable, the cancel is raised here so Closing skips the
		/// prompt. Otherwise Close runs through RaiseCancelSuggestItems.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			string productName = "";

			if (!AllMandatoryAvailable(out productName))
			{
				this._isCanceled = true;

				if (CancelSuggestItems != null)
				{
					CancelSuggestItems(_saleItem);
				}
			}
			this.Close();
		}

		/// <summary>
		/// Entering the grid puts its first Selected cell in edit mode. Editor_BeforeEnterEditMode
		/// may refuse this for a mandatory or unavailable item.
		/// </summary>
		private void dgSuggestItems_Enter(object sender, EventArgs e)
		{
			if (this.dgSuggestItems.Rows.Count > 0)
			{
				this.dgSuggestItems.ActiveCell = this.dgSuggestItems.Rows[0].Cells["Selected"];
				this.dgSuggestItems.PerformAction(UltraGridAction.EnterEditMode);
			}
		}

		/// <summary>
		/// Suppresses the grid's error message, keeps the entered value and leaves edit mode.
		/// </summary>
		private void dgSuggestItems_CellDataError(object sender, CellDataErrorEventArgs e)
		{
			e.RaiseErrorEvent = false;
			e.RestoreOriginalValue = false;
			e.StayInEditMode = false;
		}

		/// <summary>
		/// The interface call shows the form without a modal loop.
		/// </summary>
		void ISuggestItemForm.Show()
		{
			this.Show();
		}
	}
}
