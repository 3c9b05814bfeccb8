/*
 * Lets the user find documents sent by the logged-in store and tick some of them, then hands back
 * their header ids and the receiving customer. The first tab filters by a customer picked through
 * InvoicingCustomerChooser plus optional amount and date ranges; the second filters by a typed
 * number. Both searches bind the second table returned by DocumentFinderManager.FindDocument to
 * the grid, whose InitializeLayout handler adds and resets a bool "Selected" column. Mouse clicks
 * toggle that column through GridHelper and enable Select. Select stores the checked ids and the
 * first checked row's receiver, closes with OK, and the caller then reads GetSelectedDocuments and
 * the Customer properties.
 */
namespace ValnoLia.Documents.UI.Components.Document.Invoicing
{
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using ValnoLia.Documents.Client.Common.SelectDocuments;
    using ValnoLia.Documents.Contract.SelectDocuments;
    using ValnoLia.Documents.UI.Core;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog form; its result state lives in selectedIds and the three customer fields, which the
    /// search, select and clear handlers all write.
    /// </summary>
    public class InvoicingSaleOrdersChooser : FormBase
    {
        /// <summary>
        /// Wraps grdDocuments for hit-testing and for reading selected and checked rows; built in
        /// the constructor after InitializeComponent so the grid already exists.
        /// </summary>
        private GridHelper gridHelper;
        /// <summary>
        /// Stays null until Select is clicked with at least one row checked.
        /// </summary>
        private Guid[] selectedIds;
        private IContainer components;
        private Panel pnlButtons;
        private Panel pnlGrid;
        private Panel pnlFilter;
        private UltraToolbarsDockArea _pnlGrid_Toolbars_Dock_Area_Left;
        private UltraToolbarsManager MainToolbarManager;
        private UltraToolbarsDockArea _pnlGrid_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _pnlGrid_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _pnlGrid_Toolbars_Dock_Area_Bottom;
        private UltraGrid grdDocuments;
        private UltraButton btnClose;
        private UltraButton btnSelect;
        private UltraTabControl tabFilterControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl pageCustomerFilter;
        private UltraTabPageControl pageSalesOrderFilter;
        private UltraCurrencyEditor currencyEditorAmountTo;
        private UltraLabel labelAmountTo;
        private UltraCurrencyEditor currencyEditorAmount;
        private UltraLabel labelAmount;
        private UltraLabel ultraLabel2;
        private UltraTextEditor teCustomer;
        private UltraLabel lblDateTo;
        private UltraLabel lblDateFrom;
        private UltraDateTimeEditor deDateTo;
        private UltraDateTimeEditor deDateFrom;
        private UltraLabel ultraLabel1;
        private UltraTextEditor teSalesOrderNumber;
        private UltraButton btnClear;
        private UltraButton btnSearch;
        private UltraButton btnSearch2;
        private UltraButton btnClear2;
        private UltraLabel lblDocCount;
        /// <summary>
        /// -1 in code and id means no customer is chosen; btnSearch_Click refuses to query while
        /// _customerId is -1.
        /// </summary>
        private int _customerCode = -1;
        private int _customerId = -1;
        private string _customerName = string.Empty;

        public InvoicingSaleOrdersChooser()
        {
            this.InitializeComponent();
            this.gridHelper = new GridHelper(this.grdDocuments);
        }

        internal int CustomerCode
        {
            get
            {
                return this._customerCode;
            }
        }

        internal int CustomerId
        {
            get
            {
                return this._customerId;
            }
        }

        internal string CustomerName
        {
            get
            {
                return this._customerName;
            }
        }

        /// <summary>
        /// Returns the stored array itself, or null when the dialog closed without a successful
        /// Select.
        /// </summary>
        internal Guid[] GetSelectedDocuments()
        {
            return this.selectedIds;
        }

        /// <summary>
        /// Lets a caller preset the customer before showing the form; the text box is read-only, so
        /// this and the editor buttons are the ways its text changes.
        /// </summary>
        internal void SetCustomer(int CustomerCode, int CustomerId, string CustomerName)
        {
            this._customerCode = CustomerCode;
            this._customerId = CustomerId;
            this._customerName = CustomerName;
            this.teCustomer.Text = CustomerName;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The customer tab cannot search without a customer, because the receiver filter below
            // needs its code.
            if (this._customerId == -1)
            {
                MessageBox.Show("Select customer Before Searching", MelreVex.Wireless.Client.ResManager.DefaultMessageCaption);
            }
            else
            {
                DocumentFinderManager manager = new DocumentFinderManager();
                DocumentFilter documentFilter = new DocumentFilter();
                // Type and status codes are fixed here and match the number search; the sender is
                // the logged-in store and the receiver is the customer code, not the version id.
                documentFilter.AppendDoumentType(0x18);
                documentFilter.AppendDocumentStatus(2);
                documentFilter.AppendDocumentStatus(3);
                documentFilter.SenderID = WorkspaceCore.GetCurrentLoginedStoreID();
                documentFilter.ReceiverID = this._customerCode;
                documentFilter.IsFromChooser = true;
                // A missing bound is sent as -1 for amounts and an empty string for dates; for
                // example From = 100 with To left blank gives TotalAmountFrom 100 and
                // TotalAmountTo -1.
                if (this.currencyEditorAmount.ValueObject != null)
                {
                    documentFilter.TotalAmountFrom = this.currencyEditorAmount.Value;
                }
                else
                {
                    documentFilter.TotalAmountFrom = -1M;
                }
                if (this.currencyEditorAmountTo.ValueObject != null)
                {
                    documentFilter.TotalAmountTo = this.currencyEditorAmountTo.Value;
                }
                else
                {
                    documentFilter.TotalAmountTo = -1M;
                }
                if (this.deDateFrom.Value != null)
                {
                    // DateTime.ToString() formats with the current culture, so the finder receives
                    // the date as culture-formatted text.
                    documentFilter.DateFrom = this.deDateFrom.DateTime.ToString();
                }
                else
                {
                    documentFilter.DateFrom = string.Empty;
                }
                if (this.deDateTo.Value != null)
                {
                    documentFilter.DateTo = this.deDateTo.DateTime.ToString();
                }
                else
                {
                    documentFilter.DateTo = string.Empty;
                }
                this.grdDocuments.DataSource = manager.FindDocument(documentFilter).Tables[1];
                // Every row belongs to the chosen customer, so the Customer column is hidden on
                // this tab.
                this.grdDocuments.DisplayLayout.Bands[0].Columns["ReceiverName"].Hidden = true;
                this.lblDocCount.Text = (this.grdDocuments.Rows.Count == 0) ? "No documents" : string.Format("{0} documents", this.grdDocuments.Rows.Count);
                // New rows start unchecked, so Select is disabled until a click checks one.
                this.btnSelect.Enabled = false;
            }
        }

        private void teCustomer_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Dispatches on the editor button keys set in InitializeComponent: "Select" opens the
            // customer chooser, "Clear" resets the code and id to -1.
            if (!(e.Button.Key == "Select"))
            {
                if (e.Button.Key == "Clear")
                {
                    this._customerId = -1;
                    this._customerCode = -1;
                    this.teCustomer.Text = string.Empty;
                }
            }
            else
            {
                InvoicingCustomerChooser chooser = new InvoicingCustomerChooser();
                if (chooser.DoSemiModal(this) == DialogResult.OK)
                {
                    // _customerCode takes the customer's CustomerID while _customerId takes
                    // CustomerLastVersionId; the search uses the first as receiver and the second
                    // only as the chosen-customer flag.
                    this._customerCode = chooser.SelectedCustomer.CustomerID;
                    this._customerId = chooser.CustomerLastVersionId;
                    // Account type "P" shows "First, Last", for example "Ann, Lee"; any other type
                    // shows the company name.
                    if (chooser.SelectedCustomer.AccountType.ToUpper() == "P")
                    {
                        this.teCustomer.Text = string.Format("{0}, {1}", chooser.SelectedCustomer.FirstName.ToString(), chooser.SelectedCustomer.LastName.ToString());
                    }
                    else
                    {
                        this.teCustomer.Text = chooser.SelectedCustomer.CompanyName;
                    }
                    this._customerName = this.teCustomer.Text;
                }
            }
        }

        /// <summary>
        /// The designer band already declares "Selected", so the Exists check stops a duplicate
        /// column. Every other column becomes read-only, clicks select whole rows, and every row is
        /// reset to unchecked, with UpdateData committing those values.
        /// </summary>
        private void grdDocuments_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            if (!this.grdDocuments.DisplayLayout.Bands[0].Columns.Exists("Selected"))
            {
                UltraGridColumn column = this.grdDocuments.DisplayLayout.Bands[0].Columns.Add("Selected", "");
                column.DataType = typeof(bool);
                column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                column.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                column.Header.VisiblePosition = 0;
                column.Width = 20;
                column.CellActivation = Activation.AllowEdit;
            }
            foreach (UltraGridColumn column2 in this.grdDocuments.DisplayLayout.Bands[0].Columns)
            {
                if (column2.Key != "Selected")
                {
                    column2.CellActivation = Activation.NoEdit;
                }
                column2.CellClickAction = CellClickAction.RowSelect;
            }
            foreach (UltraGridRow row in this.grdDocuments.Rows)
            {
                row.Cells["Selected"].Value = false;
            }
            this.grdDocuments.UpdateData();
        }

        private void grdDocuments_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks on a cell or a row select that row and flip its Selected value; the exact
            // type check leaves other elements, such as headers, untoggled.
            ISelectableItem itemUnderCursor = this.gridHelper.GetItemUnderCursor(e.Location);
            if (itemUnderCursor != null)
            {
                if (itemUnderCursor.GetType().Equals(typeof(UltraGridCell)) || itemUnderCursor.GetType().Equals(typeof(UltraGridRow)))
                {
                    this.gridHelper.SelectRowUnderCursor(e.Location);
                    this.gridHelper.InvertSelectedBoolCell(this.gridHelper.GetSelectedRow(), "Selected");
                }
            }
            // Runs for every click, toggled or not, so the Select button follows the current
            // number of checked rows.
            this.btnSelect.Enabled = this.gridHelper.GetCheckedRow().Length != 0;
        }

        private void grdDocuments_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // The View tool works on the selected row, not the checked ones, so it is enabled only
            // while a row is selected.
            this.MainToolbarManager.Tools["View"].SharedProps.Enabled = this.gridHelper.GetSelectedRow() != null;
        }

        private void InvoicingSaleOrdersChooser_Load(object sender, EventArgs e)
        {
            // Blanks the editors so the search handlers read null and send no date or amount
            // bounds.
            this.deDateFrom.Value = null;
            this.deDateTo.Value = null;
            this.currencyEditorAmount.ValueObject = null;
            this.currencyEditorAmountTo.ValueObject = null;
        }

        /// <summary>
        /// Both Clear buttons are wired here, so either tab's Clear resets the customer, number,
        /// date and amount inputs together.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this._customerId = -1;
            this._customerCode = -1;
            this.teCustomer.Text = string.Empty;
            this.teSalesOrderNumber.Text = string.Empty;
            this.deDateFrom.Value = null;
            this.deDateTo.Value = null;
            this.currencyEditorAmount.ValueObject = null;
            this.currencyEditorAmountTo.ValueObject = null;
        }

        /// <summary>
        /// Select button handler. Gathers DocHeaderId from each checked row, then overwrites the
        /// customer fields with the first checked row's receiver, so the number search can also set
        /// the customer. With nothing checked the form stays open.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            List<Guid> list = new List<Guid>();
            foreach (UltraGridRow row in this.gridHelper.GetCheckedRow())
            {
                list.Add((Guid)row.Cells["DocHeaderId"].Value);
            }
            this.selectedIds = list.ToArray();
            if (this.selectedIds.Length != 0)
            {
                // Direct casts assume the cells hold int and string values; a DBNull cell would
                // throw here.
                this._customerCode = (int)this.gridHelper.GetCheckedRow()[0].Cells["ReceiverCode"].Value;
                this._customerId = (int)this.gridHelper.GetCheckedRow()[0].Cells["ReceiverId"].Value;
                this._customerName = (string)this.gridHelper.GetCheckedRow()[0].Cells["ReceiverName"].Value;
                this.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// Number search keeps the store as sender but sets no receiver, so results can span
        /// customers and the Customer column is shown.
        /// </summary>
        private void btnSearch2_Click(object sender, EventArgs e)
        {
            DocumentFinderManager manager = new DocumentFinderManager();
            DocumentFilter documentFilter = new DocumentFilter();
            documentFilter.AppendDoumentType(0x18);
            documentFilter.AppendDocumentStatus(2);
            documentFilter.AppendDocumentStatus(3);
            documentFilter.SenderID = WorkspaceCore.GetCurrentLoginedStoreID();
            documentFilter.IsFromChooser = true;
            // Blank or whitespace-only input shows a message and returns before any query, leaving
            // the grid unchanged.
            if (this.teSalesOrderNumber.Text.Trim() != string.Empty)
            {
                documentFilter.Number = this.teSalesOrderNumber.Text.Trim();
            }
            else
            {
                MessageBox.Show("Enter Sales Order # before Start Searching.", MelreVex.Wireless.Client.ResManager.DefaultMessageCaption);
                return;
            }
            this.grdDocuments.DataSource = manager.FindDocument(documentFilter).Tables[1];
            this.grdDocuments.DisplayLayout.Bands[0].Columns["ReceiverName"].Hidden = false;
            // Chooses "No documents", "1 document" or "N documents" from the row count.
            this.lblDocCount.Text = (this.grdDocuments.Rows.Count == 0) ? "No documents" : ((this.grdDocuments.Rows.Count == 1) ? "1 document" : string.Format("{0} documents", this.grdDocuments.Rows.Count));
            this.btnSelect.Enabled = false;
        }

        /// <summary>
        /// View opens the selected row's document editor when DocumentFactory grants permission for
        /// its DocumentTypeId; otherwise it shows access denied, and any exception goes to
        /// WorkspaceCore.HandleException.
        /// </summary>
        private void MainToolbarManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "View")
            {
                if (this.gridHelper.GetSelectedRow() != null)
                {
                    try
                    {
                        if (DocumentFactory.CheckPermission((int)this.gridHelper.GetSelectedRow().Cells["DocumentTypeId"].Value))
                        {
                            DocumentFactory.OpenDocumentEditor((Guid)this.gridHelper.GetSelectedRow().Cells["DocHeaderId"].Value);
                        }
                        else
                        {
                            MelreVex.Wireless.Client.MessageBoxEx.ShowAccessDeniedException();
                        }
                    }
                    catch (Exception exception)
                    {
                        WorkspaceCore.HandleException(exception);
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns MainToolbarManager, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: two filter tabs, a grid band of twenty declared columns with most
        /// hidden, and a toolbar whose View tool starts disabled. Select also starts disabled and
        /// is wired to ultraButton3_Click, while both Clear buttons are wired to btnClear_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            EditorButton button = new EditorButton("Select");
            EditorButton button2 = new EditorButton("Clear");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            UltraGridBand band = new UltraGridBand("Band 0", -1);
            UltraGridColumn column = new UltraGridColumn("Selected");
            UltraGridColumn column2 = new UltraGridColumn("DocNumber");
            UltraGridColumn column3 = new UltraGridColumn("Title");
            UltraGridColumn column4 = new UltraGridColumn("CreatingDate");
            UltraGridColumn column5 = new UltraGridColumn("StatusName");
            UltraGridColumn column6 = new UltraGridColumn("StatusId");
            UltraGridColumn column7 = new UltraGridColumn("SenderName");
            UltraGridColumn column8 = new UltraGridColumn("SenderCode");
            UltraGridColumn column9 = new UltraGridColumn("ReceiverName");
            UltraGridColumn column10 = new UltraGridColumn("ReceiverCode");
            UltraGridColumn column11 = new UltraGridColumn("TotalAmount");
            UltraGridColumn column12 = new UltraGridColumn("TrackingNumber");
            UltraGridColumn column13 = new UltraGridColumn("DocumentTypeId");
            UltraGridColumn column14 = new UltraGridColumn("DocumentTypeName");
            UltraGridColumn column15 = new UltraGridColumn("BackTotalQuantity");
            UltraGridColumn column16 = new UltraGridColumn("ReferenceNumber");
            UltraGridColumn column17 = new UltraGridColumn("EStatus");
            UltraGridColumn column18 = new UltraGridColumn("DocHeaderId");
            UltraGridColumn column19 = new UltraGridColumn("SenderID");
            UltraGridColumn column20 = new UltraGridColumn("ReceiverID");
            UltraToolbar toolbar = new UltraToolbar("MainToolBar");
            ButtonTool tool = new ButtonTool("View");
            ButtonTool tool2 = new ButtonTool("View");
            UltraTab tab = new UltraTab();
            UltraTab tab2 = new UltraTab();
            this.pageCustomerFilter = new UltraTabPageControl();
            this.btnSearch = new UltraButton();
            this.btnClear = new UltraButton();
            this.currencyEditorAmountTo = new UltraCurrencyEditor();
            this.labelAmountTo = new UltraLabel();
            this.currencyEditorAmount = new UltraCurrencyEditor();
            this.labelAmount = new UltraLabel();
            this.ultraLabel2 = new UltraLabel();
            this.teCustomer = new UltraTextEditor();
            this.lblDateTo = new UltraLabel();
            this.lblDateFrom = new UltraLabel();
            this.deDateTo = new UltraDateTimeEditor();
            this.deDateFrom = new UltraDateTimeEditor();
            this.pageSalesOrderFilter = new UltraTabPageControl();
            this.btnSearch2 = new UltraButton();
            this.btnClear2 = new UltraButton();
            this.ultraLabel1 = new UltraLabel();
            this.teSalesOrderNumber = new UltraTextEditor();
            this.pnlButtons = new Panel();
            this.btnSelect = new UltraButton();
            this.btnClose = new UltraButton();
            this.pnlGrid = new Panel();
            this.lblDocCount = new UltraLabel();
            this.grdDocuments = new UltraGrid();
            this._pnlGrid_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this.MainToolbarManager = new UltraToolbarsManager(this.components);
            this._pnlGrid_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._pnlGrid_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._pnlGrid_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this.pnlFilter = new Panel();
            this.tabFilterControl = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.pageCustomerFilter.SuspendLayout();
            this.currencyEditorAmountTo.BeginInit();
            this.currencyEditorAmount.BeginInit();
            this.teCustomer.BeginInit();
            this.deDateTo.BeginInit();
            this.deDateFrom.BeginInit();
            this.pageSalesOrderFilter.SuspendLayout();
            this.teSalesOrderNumber.BeginInit();
            this.pnlButtons.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.grdDocuments.BeginInit();
            this.MainToolbarManager.BeginInit();
            this.pnlFilter.SuspendLayout();
            this.tabFilterControl.BeginInit();
            this.tabFilterControl.SuspendLayout();
            base.SuspendLayout();
            this.pageCustomerFilter.Controls.Add(this.btnSearch);
            this.pageCustomerFilter.Controls.Add(this.btnClear);
            this.pageCustomerFilter.Controls.Add(this.currencyEditorAmountTo);
            this.pageCustomerFilter.Controls.Add(this.labelAmountTo);
            this.pageCustomerFilter.Controls.Add(this.currencyEditorAmount);
            this.pageCustomerFilter.Controls.Add(this.labelAmount);
            this.pageCustomerFilter.Controls.Add(this.ultraLabel2);
            this.pageCustomerFilter.Controls.Add(this.teCustomer);
            this.pageCustomerFilter.Controls.Add(this.lblDateTo);
            this.pageCustomerFilter.Controls.Add(this.lblDateFrom);
            this.pageCustomerFilter.Controls.Add(this.deDateTo);
            this.pageCustomerFilter.Controls.Add(this.deDateFrom);
            this.pageCustomerFilter.Location = new Point(2, 0x15);
            this.pageCustomerFilter.Name = "pageCustomerFilter";
            this.pageCustomerFilter.Size = new Size(0x2af, 0x3d);
            this.btnSearch.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
            this.btnSearch.Location = new Point(0x203, 0x13);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(0x4b, 0x17);
            this.btnSearch.TabIndex = 0x24;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.btnClear.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.btnClear.Location = new Point(0x254, 0x13);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(0x4b, 0x17);
            this.btnClear.TabIndex = 0x25;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.currencyEditorAmountTo.Location = new Point(0x18b, 30);
            this.currencyEditorAmountTo.Name = "currencyEditorAmountTo";
            this.currencyEditorAmountTo.Size = new Size(90, 0x15);
            this.currencyEditorAmountTo.TabIndex = 0x33;
            appearance.TextVAlign = VAlign.Middle;
            this.labelAmountTo.Appearance = appearance;
            this.labelAmountTo.Location = new Point(0x16d, 0x22);
            this.labelAmountTo.Name = "labelAmountTo";
            this.labelAmountTo.Size = new Size(0x11, 14);
            this.labelAmountTo.TabIndex = 50;
            this.labelAmountTo.Text = "T&o";
            this.currencyEditorAmount.Location = new Point(0x10d, 30);
            this.currencyEditorAmount.Name = "currencyEditorAmount";
            this.currencyEditorAmount.Size = new Size(90, 0x15);
            this.currencyEditorAmount.TabIndex = 0x31;
            appearance2.TextVAlign = VAlign.Middle;
            this.labelAmount.Appearance = appearance2;
            this.labelAmount.Location = new Point(0xda, 0x22);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new Size(0x2b, 14);
            this.labelAmount.TabIndex = 0x30;
            this.labelAmount.Text = "&Amount";
            appearance3.TextHAlign = HAlign.Center;
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.Location = new Point(0xce, 7);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new Size(0x37, 14);
            this.ultraLabel2.TabIndex = 0x2f;
            this.ultraLabel2.Text = "&Customer";
            button.Key = "Select";
            button.Text = "...";
            button2.Key = "Clear";
            button2.Text = "X";
            this.teCustomer.ButtonsRight.Add(button);
            this.teCustomer.ButtonsRight.Add(button2);
            this.teCustomer.Location = new Point(0x10d, 3);
            this.teCustomer.Name = "teCustomer";
            this.teCustomer.ReadOnly = true;
            this.teCustomer.Size = new Size(0xd8, 0x15);
            this.teCustomer.TabIndex = 0x2e;
            this.teCustomer.EditorButtonClick += new EditorButtonEventHandler(this.teCustomer_EditorButtonClick);
            appearance4.TextHAlign = HAlign.Center;
            this.lblDateTo.Appearance = appearance4;
            this.lblDateTo.Location = new Point(0x10, 0x22);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new Size(50, 0x12);
            this.lblDateTo.TabIndex = 0x2d;
            this.lblDateTo.Text = "Date To";
            appearance5.TextHAlign = HAlign.Center;
            this.lblDateFrom.Appearance = appearance5;
            this.lblDateFrom.Location = new Point(4, 7);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new Size(0x3e, 0x12);
            this.lblDateFrom.TabIndex = 0x2c;
            this.lblDateFrom.Text = "Date From";
            this.deDateTo.Location = new Point(0x51, 30);
            this.deDateTo.Name = "deDateTo";
            this.deDateTo.Size = new Size(100, 0x15);
            this.deDateTo.TabIndex = 0x2b;
            this.deDateFrom.Location = new Point(0x51, 3);
            this.deDateFrom.Name = "deDateFrom";
            this.deDateFrom.Size = new Size(100, 0x15);
            this.deDateFrom.TabIndex = 0x2a;
            this.pageSalesOrderFilter.Controls.Add(this.btnSearch2);
            this.pageSalesOrderFilter.Controls.Add(this.btnClear2);
            this.pageSalesOrderFilter.Controls.Add(this.ultraLabel1);
            this.pageSalesOrderFilter.Controls.Add(this.teSalesOrderNumber);
            this.pageSalesOrderFilter.Location = new Point(-10000, -10000);
            this.pageSalesOrderFilter.Name = "pageSalesOrderFilter";
            this.pageSalesOrderFilter.Size = new Size(0x2af, 0x3d);
            this.btnSearch2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
            this.btnSearch2.Location = new Point(0x203, 0x13);
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Size = new Size(0x4b, 0x17);
            this.btnSearch2.TabIndex = 0x2e;
            this.btnSearch2.Text = "Search";
            this.btnSearch2.Click += new EventHandler(this.btnSearch2_Click);
            this.btnClear2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.btnClear2.Location = new Point(0x254, 0x13);
            this.btnClear2.Name = "btnClear2";
            this.btnClear2.Size = new Size(0x4b, 0x17);
            this.btnClear2.TabIndex = 0x2f;
            this.btnClear2.Text = "Clear";
            this.btnClear2.Click += new EventHandler(this.btnClear_Click);
            appearance6.TextHAlign = HAlign.Center;
            this.ultraLabel1.Appearance = appearance6;
            this.ultraLabel1.Location = new Point(4, 0x16);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(0x4f, 0x12);
            this.ultraLabel1.TabIndex = 0x2d;
            this.ultraLabel1.Text = "Sales Order #";
            this.teSalesOrderNumber.Location = new Point(0x59, 0x13);
            this.teSalesOrderNumber.Name = "teSalesOrderNumber";
            this.teSalesOrderNumber.Size = new Size(100, 0x15);
            this.teSalesOrderNumber.TabIndex = 1;
            this.pnlButtons.Controls.Add(this.btnSelect);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Location = new Point(0, 0x11c);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(0x2b3, 0x24);
            this.pnlButtons.TabIndex = 1;
            this.btnSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSelect.Enabled = false;
            this.btnSelect.Location = new Point(0x205, 7);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(90, 0x17);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Text = "Select";
            this.btnSelect.Click += new EventHandler(this.ultraButton3_Click);
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.Location = new Point(0x265, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x4b, 0x17);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.pnlGrid.Controls.Add(this.lblDocCount);
            this.pnlGrid.Controls.Add(this.grdDocuments);
            this.pnlGrid.Controls.Add(this._pnlGrid_Toolbars_Dock_Area_Left);
            this.pnlGrid.Controls.Add(this._pnlGrid_Toolbars_Dock_Area_Right);
            this.pnlGrid.Controls.Add(this._pnlGrid_Toolbars_Dock_Area_Top);
            this.pnlGrid.Controls.Add(this._pnlGrid_Toolbars_Dock_Area_Bottom);
            this.pnlGrid.Dock = DockStyle.Fill;
            this.pnlGrid.Location = new Point(0, 0x54);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new Size(0x2b3, 200);
            this.pnlGrid.TabIndex = 2;
            this.lblDocCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            appearance7.ForeColor = Color.RoyalBlue;
            appearance7.TextHAlign = HAlign.Center;
            this.lblDocCount.Appearance = appearance7;
            this.lblDocCount.Location = new Point(0x24f, 8);
            this.lblDocCount.Name = "lblDocCount";
            this.lblDocCount.Size = new Size(0x61, 0x11);
            this.lblDocCount.TabIndex = 9;
            this.lblDocCount.Text = "No documents";
            this.grdDocuments.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            column.Header.Caption = "";
            column.Header.VisiblePosition = 0;
            column.Width = 0x1f;
            column2.Header.Caption = "Sales Order #";
            column2.Header.VisiblePosition = 1;
            column2.Width = 0x6b;
            column3.Header.VisiblePosition = 3;
            column3.Width = 0x7c;
            column4.Header.Caption = "Date";
            column4.Header.VisiblePosition = 4;
            column5.Header.Caption = "Status";
            column5.Header.VisiblePosition = 5;
            column5.Width = 0x7b;
            column6.Header.VisiblePosition = 7;
            column6.Hidden = true;
            column7.Header.VisiblePosition = 9;
            column7.Hidden = true;
            column8.Header.VisiblePosition = 10;
            column8.Hidden = true;
            column9.Header.Caption = "Customer";
            column9.Header.VisiblePosition = 2;
            column9.Hidden = true;
            column10.Header.VisiblePosition = 12;
            column10.Hidden = true;
            column11.CellDisplayStyle = CellDisplayStyle.FormattedText;
            column11.Format = "$###,##0.00";
            column11.Header.Caption = "Total";
            column11.Header.VisiblePosition = 13;
            column11.Width = 0x68;
            column12.Header.VisiblePosition = 14;
            column12.Hidden = true;
            column13.Header.VisiblePosition = 15;
            column13.Hidden = true;
            column14.Header.VisiblePosition = 0x10;
            column14.Hidden = true;
            column15.Header.VisiblePosition = 0x11;
            column15.Hidden = true;
            column16.Header.Caption = "Ref. Number";
            column16.Header.VisiblePosition = 0x12;
            column16.Width = 100;
            column17.Header.VisiblePosition = 0x13;
            column17.Hidden = true;
            column18.Header.VisiblePosition = 6;
            column18.Hidden = true;
            column19.Header.VisiblePosition = 8;
            column19.Hidden = true;
            column20.Header.VisiblePosition = 11;
            column20.Hidden = true;
            band.Columns.AddRange(new object[] { column, column2, column3, column4, column5, column6, column7, column8, column9, column10, 
                column11, column12, column13, column14, column15, column16, column17, column18, column19, column20 });
            this.grdDocuments.DisplayLayout.BandsSerializer.Add(band);
            this.grdDocuments.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.grdDocuments.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.grdDocuments.DisplayLayout.MaxColScrollRegions = 1;
            this.grdDocuments.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdDocuments.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            this.grdDocuments.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            this.grdDocuments.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            this.grdDocuments.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            this.grdDocuments.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.grdDocuments.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.grdDocuments.Dock = DockStyle.Fill;
            this.grdDocuments.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.grdDocuments.Location = new Point(0, 0x18);
            this.grdDocuments.Name = "grdDocuments";
            this.grdDocuments.Size = new Size(0x2b3, 0xb0);
            this.grdDocuments.TabIndex = 4;
            this.grdDocuments.AfterSelectChange += new AfterSelectChangeEventHandler(this.grdDocuments_AfterSelectChange);
            this.grdDocuments.InitializeLayout += new InitializeLayoutEventHandler(this.grdDocuments_InitializeLayout);
            this.grdDocuments.MouseClick += new MouseEventHandler(this.grdDocuments_MouseClick);
            this._pnlGrid_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._pnlGrid_Toolbars_Dock_Area_Left.BackColor = SystemColors.Control;
            this._pnlGrid_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._pnlGrid_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            this._pnlGrid_Toolbars_Dock_Area_Left.Location = new Point(0, 0x18);
            this._pnlGrid_Toolbars_Dock_Area_Left.Name = "_pnlGrid_Toolbars_Dock_Area_Left";
            this._pnlGrid_Toolbars_Dock_Area_Left.Size = new Size(0, 0xb0);
            this._pnlGrid_Toolbars_Dock_Area_Left.ToolbarsManager = this.MainToolbarManager;
            this.MainToolbarManager.DesignerFlags = 1;
            this.MainToolbarManager.DockWithinContainer = this.pnlGrid;
            this.MainToolbarManager.ShowFullMenusDelay = 500;
            toolbar.DockedColumn = 0;
            toolbar.DockedRow = 0;
            toolbar.Text = "MainToolBar";
            toolbar.Tools.AddRange(new ToolBase[] { tool });
            this.MainToolbarManager.Toolbars.AddRange(new UltraToolbar[] { toolbar });
            tool2.SharedProps.Caption = "View";
            tool2.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            tool2.SharedProps.Enabled = false;
            this.MainToolbarManager.Tools.AddRange(new ToolBase[] { tool2 });
            this.MainToolbarManager.ToolClick += new ToolClickEventHandler(this.MainToolbarManager_ToolClick);
            this._pnlGrid_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._pnlGrid_Toolbars_Dock_Area_Right.BackColor = SystemColors.Control;
            this._pnlGrid_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._pnlGrid_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            this._pnlGrid_Toolbars_Dock_Area_Right.Location = new Point(0x2b3, 0x18);
            this._pnlGrid_Toolbars_Dock_Area_Right.Name = "_pnlGrid_Toolbars_Dock_Area_Right";
            this._pnlGrid_Toolbars_Dock_Area_Right.Size = new Size(0, 0xb0);
            this._pnlGrid_Toolbars_Dock_Area_Right.ToolbarsManager = this.MainToolbarManager;
            this._pnlGrid_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._pnlGrid_Toolbars_Dock_Area_Top.BackColor = SystemColors.Control;
            this._pnlGrid_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._pnlGrid_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            this._pnlGrid_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
            this._pnlGrid_Toolbars_Dock_Area_Top.Name = "_pnlGrid_Toolbars_Dock_Area_Top";
            this._pnlGrid_Toolbars_Dock_Area_Top.Size = new Size(0x2b3, 0x18);
            this._pnlGrid_Toolbars_Dock_Area_Top.ToolbarsManager = this.MainToolbarManager;
            this._pnlGrid_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._pnlGrid_Toolbars_Dock_Area_Bottom.BackColor = SystemColors.Control;
            this._pnlGrid_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._pnlGrid_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            this._pnlGrid_Toolbars_Dock_Area_Bottom.Location = new Point(0, 200);
            this._pnlGrid_Toolbars_Dock_Area_Bottom.Name = "_pnlGrid_Toolbars_Dock_Area_Bottom";
            this._pnlGrid_Toolbars_Dock_Area_Bottom.Size = new Size(0x2b3, 0);
            this._pnlGrid_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.MainToolbarManager;
            this.pnlFilter.Controls.Add(this.tabFilterControl);
            this.pnlFilter.Dock = DockStyle.Top;
            this.pnlFilter.Location = new Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new Size(0x2b3, 0x54);
            this.pnlFilter.TabIndex = 2;
            this.tabFilterControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabFilterControl.Controls.Add(this.pageCustomerFilter);
            this.tabFilterControl.Controls.Add(this.pageSalesOrderFilter);
            this.tabFilterControl.Dock = DockStyle.Fill;
            this.tabFilterControl.Location = new Point(0, 0);
            this.tabFilterControl.Name = "tabFilterControl";
            this.tabFilterControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabFilterControl.Size = new Size(0x2b3, 0x54);
            this.tabFilterControl.Style = UltraTabControlStyle.VisualStudio2005;
            this.tabFilterControl.TabIndex = 0;
            tab.TabPage = this.pageCustomerFilter;
            tab.Text = "Search Parameters";
            tab2.TabPage = this.pageSalesOrderFilter;
            tab2.Text = "Search By Sales Order #";
            this.tabFilterControl.Tabs.AddRange(new UltraTab[] { tab, tab2 });
            this.ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new Size(0x2af, 0x3d);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2b3, 320);
            base.Controls.Add(this.pnlGrid);
            base.Controls.Add(this.pnlFilter);
            base.Controls.Add(this.pnlButtons);
            this.MinimumSize = new Size(0x2bb, 0x15b);
            base.Name = "InvoicingSaleOrdersChooser";
            this.Text = "Customer Sales Order Chooser";
            base.Load += new EventHandler(this.InvoicingSaleOrdersChooser_Load);
            this.pageCustomerFilter.ResumeLayout(false);
            this.pageCustomerFilter.PerformLayout();
            this.currencyEditorAmountTo.EndInit();
            this.currencyEditorAmount.EndInit();
            this.teCustomer.EndInit();
            this.deDateTo.EndInit();
            this.deDateFrom.EndInit();
            this.pageSalesOrderFilter.ResumeLayout(false);
            this.pageSalesOrderFilter.PerformLayout();
            this.teSalesOrderNumber.EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.grdDocuments.EndInit();
            this.MainToolbarManager.EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.tabFilterControl.EndInit();
            this.tabFilterControl.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
