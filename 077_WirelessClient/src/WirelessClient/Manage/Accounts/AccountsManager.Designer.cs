using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using ValnoLia.Client.CreditChecks.Pull;
using ValnoLia.Contract.Extensions.Wireless.UIP.Accounts;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Client.Interfaces;
using MelreVex.Wireless.Contract;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinToolbars;
using WirelessClient.UIProcess;
using Appearance = Infragistics.Win.Appearance;
using Timer = System.Windows.Forms.Timer;

namespace WirelessClient.Manage.Accounts;

public partial class AccountsManager : WirelessBaseForm, ISearchPage, IIntellectualSearch, IShowCustomer, ICustomerChooser, INotifyPropertyChanged, IObserver, IAccountsManager
{
    /// <summary>
    /// Builds the form's controls, grids, toolbars and popup menus. Layout and grid initialization
    /// stay suspended until every property is set, so each control lays out only once at the end.
    /// The SetChildIndex calls put the main panels at the front of the z-order. Docking is resolved
    /// from the back of that order, so the toolbar dock areas are placed first, then the search
    /// panel takes the top strip and pnlTables fills what remains. The hidden toolbars only hold
    /// the popup menus, and AccountsGridPopup is the context menu of dgAccounts. timer1 is given
    /// its interval here but is not started.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        Panel pnlDocuments = new Panel();
        Appearance appearance1 = new Appearance();
        Appearance appearance2 = new Appearance();
        Appearance appearance3 = new Appearance();
        Appearance appearance4 = new Appearance();
        ScrollBarLook scrollBarLook1 = new ScrollBarLook();
        Appearance appearance5 = new Appearance();
        Appearance appearance6 = new Appearance();
        Appearance appearance7 = new Appearance();
        Appearance appearance8 = new Appearance();
        ValueList valueList1 = new ValueList(227270869);
        ValueListItem valueListItem1 = new ValueListItem();
        Appearance appearance9 = new Appearance();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(AccountsManager));
        Panel pnlRigthSCD = new Panel();
        Appearance appearance10 = new Appearance();
        Appearance appearance11 = new Appearance();
        Appearance appearance12 = new Appearance();
        Appearance appearance13 = new Appearance();
        Appearance appearance14 = new Appearance();
        ScrollBarLook scrollBarLook2 = new ScrollBarLook();
        Appearance appearance15 = new Appearance();
        Appearance appearance16 = new Appearance();
        Appearance appearance17 = new Appearance();
        Appearance appearance18 = new Appearance();
        ValueList valueList2 = new ValueList(227270869);
        ValueListItem valueListItem2 = new ValueListItem();
        Appearance appearance19 = new Appearance();
        Appearance appearance20 = new Appearance();
        Appearance appearance21 = new Appearance();
        Appearance appearance22 = new Appearance();
        Appearance appearance23 = new Appearance();
        Appearance appearance24 = new Appearance();
        Appearance appearance25 = new Appearance();
        ScrollBarLook scrollBarLook3 = new ScrollBarLook();
        Appearance appearance26 = new Appearance();
        Appearance appearance27 = new Appearance();
        Appearance appearance28 = new Appearance();
        Appearance appearance29 = new Appearance();
        ValueList valueList3 = new ValueList(227270869);
        ValueListItem valueListItem3 = new ValueListItem();
        Appearance appearance30 = new Appearance();
        Appearance appearance31 = new Appearance();
        Appearance appearance32 = new Appearance();
        Appearance appearance33 = new Appearance();
        Appearance appearance34 = new Appearance();
        Appearance appearance35 = new Appearance();
        Appearance appearance36 = new Appearance();
        Appearance appearance37 = new Appearance();
        Appearance appearance38 = new Appearance();
        ScrollBarLook scrollBarLook4 = new ScrollBarLook();
        Appearance appearance39 = new Appearance();
        ValueList valueList4 = new ValueList(6007238);
        ValueListItem valueListItem4 = new ValueListItem();
        ValueListItem valueListItem5 = new ValueListItem();
        Appearance appearance40 = new Appearance();
        Appearance appearance41 = new Appearance();
        Appearance appearance42 = new Appearance();
        Appearance appearance43 = new Appearance();
        Appearance appearance44 = new Appearance();
        UltraToolbar ultraToolbar1 = new UltraToolbar("UltraToolbar1");
        PopupMenuTool popupMenuTool1 = new PopupMenuTool("AccountsGridPopup");
        ButtonTool cmdOpenCashRegistry = new ButtonTool("cmdOpenCashRegistry");
        ButtonTool cmdSalesSummary = new ButtonTool("cmdSalesSummary");
        ButtonTool cmdSalesDetail = new ButtonTool("cmdSalesDetail");
        PopupMenuTool popupMenuTool2 = new PopupMenuTool("AccountsGridPopup");
        ButtonTool cmdOpenCashRegistry1 = new ButtonTool("cmdOpenCashRegistry");
        ButtonTool cmdBillPayment = new ButtonTool("cmdBillPayment");
        ButtonTool cmdSalesSummary1 = new ButtonTool("cmdSalesSummary");
        ButtonTool cmdSalesDetail1 = new ButtonTool("cmdSalesDetail");
        ButtonTool cmdBillPayment1 = new ButtonTool("cmdBillPayment");
        UltraToolbar ultraToolbar2 = new UltraToolbar("UltraToolbar1");
        PopupMenuTool popupMenuTool3 = new PopupMenuTool("CreateActivationProcess");
        PopupMenuTool popupMenuTool4 = new PopupMenuTool("CreateActivationProcess");
        ButtonTool cmdNewActivation = new ButtonTool("NewActivation");
        ButtonTool cmdNewRenewal = new ButtonTool("CreateNewRenewal");
        ButtonTool cmdNewActivation1 = new ButtonTool("NewActivation");
        Appearance appearance45 = new Appearance();
        ButtonTool cmdNewRenewal1 = new ButtonTool("CreateNewRenewal");
        Appearance appearance46 = new Appearance();
        this.dgFiles = new UltraGrid();
        this.btnDeleteFile = new UltraButton();
        this.btnPrintFile = new UltraButton();
        this.btnOpenFile = new UltraButton();
        this.btnEditProfile = new UltraButton();
        this.btnAddFile = new UltraButton();
        this.pblSearch = new Panel();
        this.panelLegend = new Panel();
        this.labelExpired = new Label();
        this.labelInEffect = new Label();
        this.labelNotInEffect = new Label();
        this.label1 = new Label();
        this.txtSearchValue = new NorneMex.MaskedTextBox();
        this.cbSearchField = new ComboBox();
        this.btnSearch = new UltraButton();
        this.lblSearch = new Label();
        this.pnlTables = new Panel();
        this.splitter = new Splitter();
        this.pnlActivations = new Panel();
        this.panel1 = new Panel();
        this.tbcnlDetails = new TabControl();
        this.tabActivations = new TabPage();
        this.dgActivations = new UltraGrid();
        this.pnlActivationButtons = new Panel();
        this.btnDoActivations = new UltraButton();
        this.btnPrintSalesReciept = new UltraButton();
        this.btnActivationNotes = new UltraButton();
        this.btnEditActivation = new UltraButton();
        this.btnDeleteActivation = new UltraButton();
        this.tabSales = new TabPage();
        this.dgSales = new UltraGrid();
        this.panel3 = new Panel();
        this.btnCashRegister = new UltraButton();
        this.btnVoid = new UltraButton();
        this.btnSalesReceipt = new UltraButton();
        this.tabSCD = new TabPage();
        this.panel2 = new Panel();
        this.sbrDetails = new StatusBar();
        this.sbpRecords = new StatusBarPanel();
        this.sbpBalance = new StatusBarPanel();
        this.pnlAccounts = new Panel();
        this.panel4 = new Panel();
        this.dgAccounts = new UltraGrid();
        this.sbrAccounts = new StatusBar();
        this.pnlAccountButtons = new Panel();
        this.btnSelect = new UltraButton();
        this.btnAddressBook = new UltraButton();
        this.btnCreateAccount = new UltraButton();
        this.btnDeleteAccount = new UltraButton();
        this.btnEditAccount = new UltraButton();
        this.ultraToolbarsManager1 = new UltraToolbarsManager(this.components);
        this.ultraToolbarsManager2 = new UltraToolbarsManager(this.components);
        this._WirelessBaseForm_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
        this._WirelessBaseForm_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
        this._WirelessBaseForm_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
        this._WirelessBaseForm_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
        this.timer1 = new Timer(this.components);
        pnlDocuments.SuspendLayout();
        ((ISupportInitialize)this.dataset_internal).BeginInit();
        ((ISupportInitialize)this.dgFiles).BeginInit();
        pnlRigthSCD.SuspendLayout();
        this.pblSearch.SuspendLayout();
        this.panelLegend.SuspendLayout();
        this.pnlTables.SuspendLayout();
        this.pnlActivations.SuspendLayout();
        this.panel1.SuspendLayout();
        this.tbcnlDetails.SuspendLayout();
        this.tabActivations.SuspendLayout();
        ((ISupportInitialize)this.dgActivations).BeginInit();
        this.pnlActivationButtons.SuspendLayout();
        this.tabSales.SuspendLayout();
        ((ISupportInitialize)this.dgSales).BeginInit();
        this.panel3.SuspendLayout();
        this.tabSCD.SuspendLayout();
        ((ISupportInitialize)this.sbpRecords).BeginInit();
        ((ISupportInitialize)this.sbpBalance).BeginInit();
        this.pnlAccounts.SuspendLayout();
        this.panel4.SuspendLayout();
        ((ISupportInitialize)this.dgAccounts).BeginInit();
        this.pnlAccountButtons.SuspendLayout();
        ((ISupportInitialize)this.ultraToolbarsManager1).BeginInit();
        ((ISupportInitialize)this.ultraToolbarsManager2).BeginInit();
        this.SuspendLayout();
        // 
        // pnlDocuments
        // 
        pnlDocuments.BackColor = Color.Transparent;
        pnlDocuments.Controls.Add(this.dgFiles);
        pnlDocuments.Dock = DockStyle.Fill;
        pnlDocuments.Location = new Point(0, 0);
        pnlDocuments.Name = "pnlDocuments";
        pnlDocuments.Size = new Size(742, 166);
        pnlDocuments.TabIndex = 1;
        // 
        // dgFiles
        // 
        this.dgFiles.DisplayLayout.AddNewBox.Prompt = "Add ...";
        appearance1.BackColor = SystemColors.Window;
        this.dgFiles.DisplayLayout.Appearance = appearance1;
        this.dgFiles.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
        this.dgFiles.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
        this.dgFiles.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
        this.dgFiles.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.False;
        this.dgFiles.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
        this.dgFiles.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
        appearance2.FontData.BoldAsString = "False";
        this.dgFiles.DisplayLayout.Override.HeaderAppearance = appearance2;
        this.dgFiles.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
        this.dgFiles.DisplayLayout.Override.NullText = "";
        appearance3.BackColor = Color.Ivory;
        appearance3.FontData.SizeInPoints = 8F;
        this.dgFiles.DisplayLayout.Override.RowAppearance = appearance3;
        appearance4.ForeColor = Color.White;
        this.dgFiles.DisplayLayout.Override.RowSelectorAppearance = appearance4;
        this.dgFiles.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
        this.dgFiles.DisplayLayout.Override.RowSizing = RowSizing.Sychronized;
        this.dgFiles.DisplayLayout.Override.SelectTypeCell = SelectType.None;
        this.dgFiles.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
        this.dgFiles.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
        this.dgFiles.DisplayLayout.Override.TipStyleRowConnector = TipStyle.Hide;
        this.dgFiles.DisplayLayout.Override.TipStyleScroll = TipStyle.Hide;
        this.dgFiles.DisplayLayout.RowConnectorColor = SystemColors.ControlLight;
        appearance5.BackColor = SystemColors.Control;
        scrollBarLook1.Appearance = appearance5;
        scrollBarLook1.ShowMinMaxButtons = DefaultableBoolean.True;
        appearance6.BackColor = SystemColors.ControlLightLight;
        scrollBarLook1.TrackAppearance = appearance6;
        this.dgFiles.DisplayLayout.ScrollBarLook = scrollBarLook1;
        appearance7.BackColor = SystemColors.Control;
        this.dgFiles.DisplayLayout.SplitterBarHorizontalAppearance = appearance7;
        appearance8.BackColor = SystemColors.Control;
        this.dgFiles.DisplayLayout.SplitterBarVerticalAppearance = appearance8;
        this.dgFiles.DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;
        valueList1.DisplayStyle = ValueListDisplayStyle.Picture;
        appearance9.Image = ((System.Drawing.Image)(resources.GetObject("appearance9.Image")));
        valueListItem1.Appearance = appearance9;
        valueListItem1.DataValue = "Y";
        valueList1.ValueListItems.AddRange(new ValueListItem[] {
        valueListItem1});
        this.dgFiles.DisplayLayout.ValueLists.AddRange(new ValueList[] {
        valueList1});
        this.dgFiles.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
        this.dgFiles.Dock = DockStyle.Fill;
        this.dgFiles.Location = new Point(0, 0);
        this.dgFiles.Name = "dgFiles";
        this.dgFiles.Size = new Size(742, 166);
        this.dgFiles.TabIndex = 1;
        this.dgFiles.InitializeLayout += new InitializeLayoutEventHandler(this.dgFiles_InitializeLayout);
        this.dgFiles.InitializeRow += new InitializeRowEventHandler(dgFiles_InitializeRow);
        this.dgFiles.AfterSelectChange += new AfterSelectChangeEventHandler(this.dgFiles_AfterSelectChange);
        this.dgFiles.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(this.dgFiles_BeforeRowsDeleted);
        this.dgFiles.MouseClick += new MouseEventHandler(this.dgFiles_MouseClick);
        // 
        // pnlRigthSCD
        // 
        pnlRigthSCD.BackColor = Color.FromArgb(250, 250, 255);
        pnlRigthSCD.Controls.Add(this.btnDeleteFile);
        pnlRigthSCD.Controls.Add(this.btnPrintFile);
        pnlRigthSCD.Controls.Add(this.btnOpenFile);
        pnlRigthSCD.Controls.Add(this.btnEditProfile);
        pnlRigthSCD.Controls.Add(this.btnAddFile);
        pnlRigthSCD.Dock = DockStyle.Right;
        pnlRigthSCD.Location = new Point(742, 0);
        pnlRigthSCD.Margin = new Padding(0);
        pnlRigthSCD.Name = "pnlRigthSCD";
        pnlRigthSCD.Size = new Size(171, 166);
        pnlRigthSCD.TabIndex = 0;
        // 
        // btnDeleteFile
        // 
        this.btnDeleteFile.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
        this.btnDeleteFile.Enabled = false;
        this.btnDeleteFile.Location = new Point(5, 129);
        this.btnDeleteFile.Name = "btnDeleteFile";
        this.btnDeleteFile.Size = new Size(160, 26);
        this.btnDeleteFile.TabIndex = 4;
        this.btnDeleteFile.Text = "&Delete File(s)";
        this.btnDeleteFile.Click += new EventHandler(this.btnDeleteFile_Click);
        // 
        // btnPrintFile
        // 
        this.btnPrintFile.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
        this.btnPrintFile.Enabled = false;
        this.btnPrintFile.Location = new Point(5, 98);
        this.btnPrintFile.Name = "btnPrintFile";
        this.btnPrintFile.Size = new Size(160, 26);
        this.btnPrintFile.TabIndex = 3;
        this.btnPrintFile.Text = "&Print File(s)";
        this.btnPrintFile.Click += new EventHandler(this.btnPrintFile_Click);
        // 
        // btnOpenFile
        // 
        this.btnOpenFile.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
        this.btnOpenFile.Enabled = false;
        this.btnOpenFile.Location = new Point(5, 67);
        this.btnOpenFile.Name = "btnOpenFile";
        this.btnOpenFile.Size = new Size(160, 26);
        this.btnOpenFile.TabIndex = 2;
        this.btnOpenFile.Text = "&Open File(s)";
        this.btnOpenFile.Click += new EventHandler(this.btnOpenFile_Click);
        // 
        // btnEditProfile
        // 
        this.btnEditProfile.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
        this.btnEditProfile.Enabled = false;
        this.btnEditProfile.Location = new Point(5, 36);
        this.btnEditProfile.Name = "btnEditProfile";
        this.btnEditProfile.Size = new Size(160, 26);
        this.btnEditProfile.TabIndex = 1;
        this.btnEditProfile.Text = "&Edit Profile";
        this.btnEditProfile.Click += new EventHandler(this.btnEditProfile_Click);
        // 
        // btnAddFile
        // 
        this.btnAddFile.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
        this.btnAddFile.Enabled = false;
        this.btnAddFile.Location = new Point(5, 5);
        this.btnAddFile.Name = "btnAddFile";
        this.btnAddFile.Size = new Size(160, 26);
        this.btnAddFile.TabIndex = 0;
        this.btnAddFile.Text = "&Add File(s)";
        this.btnAddFile.Click += new EventHandler(this.btnAddFile_Click);
        // 
        // pblSearch
        // 
        this.pblSearch.BackColor = Color.Transparent;
        this.pblSearch.Controls.Add(this.panelLegend);
        this.pblSearch.Controls.Add(this.txtSearchValue);
        this.pblSearch.Controls.Add(this.cbSearchField);
        this.pblSearch.Controls.Add(this.btnSearch);
        this.pblSearch.Controls.Add(this.lblSearch);
        this.pblSearch.Dock = DockStyle.Top;
        this.pblSearch.Location = new Point(0, 0);
        this.pblSearch.Name = "pblSearch";
        this.pblSearch.Size = new Size(921, 55);
        this.pblSearch.TabIndex = 0;
        // 
        // panelLegend
        // 
        this.panelLegend.Controls.Add(this.labelExpired);
        this.panelLegend.Controls.Add(this.labelInEffect);
        this.panelLegend.Controls.Add(this.labelNotInEffect);
        this.panelLegend.Controls.Add(this.label1);
        this.panelLegend.Location = new Point(5, 1);
        this.panelLegend.Name = "panelLegend";
        this.panelLegend.Padding = new Padding(1);
        this.panelLegend.Size = new Size(280, 15);
        this.panelLegend.TabIndex = 3;
        this.panelLegend.Visible = false;
        // 
        // labelExpired
        // 
        this.labelExpired.BorderStyle = BorderStyle.Fixed3D;
        this.labelExpired.Dock = DockStyle.Left;
        this.labelExpired.Location = new Point(201, 1);
        this.labelExpired.Name = "labelExpired";
        this.labelExpired.Size = new Size(72, 13);
        this.labelExpired.TabIndex = 3;
        this.labelExpired.Text = "Expired";
        this.labelExpired.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // labelInEffect
        // 
        this.labelInEffect.BorderStyle = BorderStyle.Fixed3D;
        this.labelInEffect.Dock = DockStyle.Left;
        this.labelInEffect.Location = new Point(129, 1);
        this.labelInEffect.Name = "labelInEffect";
        this.labelInEffect.Size = new Size(72, 13);
        this.labelInEffect.TabIndex = 2;
        this.labelInEffect.Text = "In Effect";
        this.labelInEffect.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // labelNotInEffect
        // 
        this.labelNotInEffect.BorderStyle = BorderStyle.Fixed3D;
        this.labelNotInEffect.Dock = DockStyle.Left;
        this.labelNotInEffect.Location = new Point(57, 1);
        this.labelNotInEffect.Name = "labelNotInEffect";
        this.labelNotInEffect.Size = new Size(72, 13);
        this.labelNotInEffect.TabIndex = 1;
        this.labelNotInEffect.Text = "Not In Effect";
        this.labelNotInEffect.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label1
        // 
        this.label1.Dock = DockStyle.Left;
        this.label1.Location = new Point(1, 1);
        this.label1.Name = "label1";
        this.label1.Size = new Size(56, 13);
        this.label1.TabIndex = 0;
        this.label1.Text = "Legend:";
        this.label1.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // txtSearchValue
        // 
        this.txtSearchValue.Currency = null;
        this.txtSearchValue.Location = new Point(344, 20);
        this.txtSearchValue.Masked = NorneMex.Mask.None;
        this.txtSearchValue.Name = "txtSearchValue";
        this.txtSearchValue.Size = new Size(282, 21);
        this.txtSearchValue.TabIndex = 1;
        this.txtSearchValue.Enter += new EventHandler(this.txtSearchValue_Enter);
        this.txtSearchValue.KeyUp += new KeyEventHandler(this.txtSearchValue_KeyUp);
        // 
        // cbSearchField
        // 
        this.cbSearchField.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbSearchField.Location = new Point(104, 20);
        this.cbSearchField.Name = "cbSearchField";
        this.cbSearchField.Size = new Size(224, 21);
        this.cbSearchField.TabIndex = 0;
        this.cbSearchField.SelectedIndexChanged += new EventHandler(cbSearchField_SelectedIndexChanged);
        this.cbSearchField.KeyUp += new KeyEventHandler(this.cbSearchField_KeyUp);
        // 
        // btnSearch
        // 
        appearance10.BackColor = SystemColors.Control;
        appearance10.BackColorDisabled = SystemColors.Control;
        this.btnSearch.Appearance = appearance10;
        this.btnSearch.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
        this.btnSearch.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.btnSearch.ForeColor = Color.Black;
        this.btnSearch.Location = new Point(632, 17);
        this.btnSearch.Name = "btnSearch";
        this.btnSearch.Size = new Size(104, 26);
        this.btnSearch.TabIndex = 2;
        this.btnSearch.Text = "Search";
        this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
        // 
        // lblSearch
        // 
        this.lblSearch.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblSearch.Location = new Point(12, 19);
        this.lblSearch.Name = "lblSearch";
        this.lblSearch.Size = new Size(90, 23);
        this.lblSearch.TabIndex = 2;
        this.lblSearch.Text = "Search by:";
        this.lblSearch.TextAlign = ContentAlignment.MiddleRight;
        // 
        // pnlTables
        // 
        this.pnlTables.Controls.Add(this.splitter);
        this.pnlTables.Controls.Add(this.pnlActivations);
        this.pnlTables.Controls.Add(this.pnlAccounts);
        this.pnlTables.Dock = DockStyle.Fill;
        this.pnlTables.Location = new Point(0, 55);
        this.pnlTables.Margin = new Padding(0);
        this.pnlTables.Name = "pnlTables";
        this.pnlTables.Size = new Size(921, 470);
        this.pnlTables.TabIndex = 13;
        // 
        // splitter
        // 
        this.splitter.BackColor = SystemColors.Control;
        this.splitter.Dock = DockStyle.Top;
        this.splitter.Location = new Point(0, 254);
        this.splitter.Name = "splitter";
        this.splitter.Size = new Size(921, 4);
        this.splitter.TabIndex = 1;
        this.splitter.TabStop = false;
        // 
        // pnlActivations
        // 
        this.pnlActivations.BackColor = SystemColors.Control;
        this.pnlActivations.Controls.Add(this.panel1);
        this.pnlActivations.Controls.Add(this.sbrDetails);
        this.pnlActivations.Dock = DockStyle.Fill;
        this.pnlActivations.Location = new Point(0, 254);
        this.pnlActivations.Margin = new Padding(0);
        this.pnlActivations.Name = "pnlActivations";
        this.pnlActivations.Size = new Size(921, 216);
        this.pnlActivations.TabIndex = 1;
        // 
        // panel1
        // 
        this.panel1.BackColor = Color.FromArgb(242, 241, 240);
        this.panel1.Controls.Add(this.tbcnlDetails);
        this.panel1.Controls.Add(this.panel2);
        this.panel1.Dock = DockStyle.Fill;
        this.panel1.Location = new Point(0, 0);
        this.panel1.Margin = new Padding(0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new Size(921, 200);
        this.panel1.TabIndex = 4;
        // 
        // tbcnlDetails
        // 
        this.tbcnlDetails.Controls.Add(this.tabActivations);
        this.tbcnlDetails.Controls.Add(this.tabSales);
        this.tbcnlDetails.Controls.Add(this.tabSCD);
        this.tbcnlDetails.Dock = DockStyle.Fill;
        this.tbcnlDetails.ItemSize = new Size(150, 21);
        this.tbcnlDetails.Location = new Point(0, 5);
        this.tbcnlDetails.Margin = new Padding(0);
        this.tbcnlDetails.Name = "tbcnlDetails";
        this.tbcnlDetails.SelectedIndex = 0;
        this.tbcnlDetails.Size = new Size(921, 195);
        this.tbcnlDetails.SizeMode = TabSizeMode.Fixed;
        this.tbcnlDetails.TabIndex = 0;
        this.tbcnlDetails.SelectedIndexChanged += new EventHandler(this.tbcnlDetails_SelectedIndexChanged);
        // 
        // tabActivations
        // 
        this.tabActivations.BackColor = SystemColors.Control;
        this.tabActivations.Controls.Add(this.dgActivations);
        this.tabActivations.Controls.Add(this.pnlActivationButtons);
        this.tabActivations.ImageIndex = 0;
        this.tabActivations.Location = new Point(4, 25);
        this.tabActivations.Name = "tabActivations";
        this.tabActivations.Size = new Size(913, 166);
        this.tabActivations.TabIndex = 0;
        this.tabActivations.Text = "   Activations History   ";
        // 
        // dgActivations
        // 
        this.dgActivations.DisplayLayout.AddNewBox.Prompt = "Add ...";
        appearance11.BackColor = SystemColors.Window;
        this.dgActivations.DisplayLayout.Appearance = appearance11;
        this.dgActivations.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
        this.dgActivations.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
        this.dgActivations.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
        this.dgActivations.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.False;
        this.dgActivations.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
        this.dgActivations.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
        appearance12.FontData.BoldAsString = "False";
        this.dgActivations.DisplayLayout.Override.HeaderAppearance = appearance12;
        this.dgActivations.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
        this.dgActivations.DisplayLayout.Override.NullText = "";
        appearance13.BackColor = Color.Ivory;
        appearance13.FontData.SizeInPoints = 8F;
        this.dgActivations.DisplayLayout.Override.RowAppearance = appearance13;
        appearance14.ForeColor = Color.White;
        this.dgActivations.DisplayLayout.Override.RowSelectorAppearance = appearance14;
        this.dgActivations.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
        this.dgActivations.DisplayLayout.Override.RowSizing = RowSizing.Sychronized;
        this.dgActivations.DisplayLayout.Override.SelectTypeCell = SelectType.None;
        this.dgActivations.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
        this.dgActivations.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
        this.dgActivations.DisplayLayout.Override.TipStyleRowConnector = TipStyle.Hide;
        this.dgActivations.DisplayLayout.Override.TipStyleScroll = TipStyle.Hide;
        this.dgActivations.DisplayLayout.RowConnectorColor = SystemColors.ControlLight;
        appearance15.BackColor = SystemColors.Control;
        scrollBarLook2.Appearance = appearance15;
        scrollBarLook2.ShowMinMaxButtons = DefaultableBoolean.True;
        appearance16.BackColor = SystemColors.ControlLightLight;
        scrollBarLook2.TrackAppearance = appearance16;
        this.dgActivations.DisplayLayout.ScrollBarLook = scrollBarLook2;
        appearance17.BackColor = SystemColors.Control;
        this.dgActivations.DisplayLayout.SplitterBarHorizontalAppearance = appearance17;
        appearance18.BackColor = SystemColors.Control;
        this.dgActivations.DisplayLayout.SplitterBarVerticalAppearance = appearance18;
        this.dgActivations.DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;
        valueList2.DisplayStyle = ValueListDisplayStyle.Picture;
        appearance19.Image = ((System.Drawing.Image)(resources.GetObject("appearance18.Image")));
        valueListItem2.Appearance = appearance19;
        valueListItem2.DataValue = "Y";
        valueList2.ValueListItems.AddRange(new ValueListItem[] {
        valueListItem2});
        this.dgActivations.DisplayLayout.ValueLists.AddRange(new ValueList[] {
        valueList2});
        this.dgActivations.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
        this.dgActivations.Dock = DockStyle.Fill;
        this.dgActivations.Location = new Point(0, 0);
        this.dgActivations.Name = "dgActivations";
        this.dgActivations.Size = new Size(742, 166);
        this.dgActivations.TabIndex = 0;
        this.dgActivations.InitializeLayout += new InitializeLayoutEventHandler(this.dgActivations_InitializeLayout);
        this.dgActivations.InitializeRow += new InitializeRowEventHandler(dgActivations_InitializeRow);
        this.dgActivations.AfterSelectChange += new AfterSelectChangeEventHandler(this.dgActivations_AfterSelectChange);
        this.dgActivations.BeforeRowDeactivate += new CancelEventHandler(this.dgActivations_BeforeRowDeactivate);
        this.dgActivations.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(this.dgActivations_BeforeRowsDeleted);
        this.dgActivations.DoubleClick += new EventHandler(this.dgActivations_DoubleClick);
        // 
        // pnlActivationButtons
        // 
        this.pnlActivationButtons.BackColor = Color.FromArgb(250, 250, 255);
        this.pnlActivationButtons.Controls.Add(this.btnDoActivations);
        this.pnlActivationButtons.Controls.Add(this.btnPrintSalesReciept);
        this.pnlActivationButtons.Controls.Add(this.btnActivationNotes);
        this.pnlActivationButtons.Controls.Add(this.btnEditActivation);
        this.pnlActivationButtons.Controls.Add(this.btnDeleteActivation);
        this.pnlActivationButtons.Dock = DockStyle.Right;
        this.pnlActivationButtons.Location = new Point(742, 0);
        this.pnlActivationButtons.Name = "pnlActivationButtons";
        this.pnlActivationButtons.Size = new Size(171, 166);
        this.pnlActivationButtons.TabIndex = 11;
        // 
        // btnDoActivations
        // 
        this.btnDoActivations.AlphaBlendMode = AlphaBlendMode.Disabled;
        appearance20.BackColor = SystemColors.Control;
        appearance20.BackColorDisabled = SystemColors.Control;
        this.btnDoActivations.Appearance = appearance20;
        this.btnDoActivations.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
        this.btnDoActivations.Location = new Point(5, 5);
        this.btnDoActivations.Name = "btnDoActivations";
        this.btnDoActivations.Size = new Size(160, 26);
        this.btnDoActivations.TabIndex = 0;
        this.btnDoActivations.Text = "New Activation...";
        this.btnDoActivations.Click += new EventHandler(this.btnDoActivations_Click);
        // 
        // btnPrintSalesReciept
        // 
        this.btnPrintSalesReciept.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
        this.btnPrintSalesReciept.Location = new Point(5, 101);
        this.btnPrintSalesReciept.Name = "btnPrintSalesReciept";
        this.btnPrintSalesReciept.Size = new Size(160, 26);
        this.btnPrintSalesReciept.TabIndex = 3;
        this.btnPrintSalesReciept.Text = "Activation Form";
        this.btnPrintSalesReciept.Click += new EventHandler(this.btnPrintSalesReciept_Click);
        // 
        // btnActivationNotes
        // 
        appearance21.BackColor = SystemColors.Control;
        appearance21.BackColorDisabled = SystemColors.Control;
        this.btnActivationNotes.Appearance = appearance21;
        this.btnActivationNotes.BackColorInternal = SystemColors.Control;
        this.btnActivationNotes.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
        this.btnActivationNotes.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.btnActivationNotes.ForeColor = Color.Black;
        this.btnActivationNotes.Location = new Point(5, 69);
        this.btnActivationNotes.Name = "btnActivationNotes";
        this.btnActivationNotes.Size = new Size(160, 26);
        this.btnActivationNotes.TabIndex = 2;
        this.btnActivationNotes.Text = "Cust. Care Notes";
        this.btnActivationNotes.Click += new EventHandler(this.btnActivationNotes_Click);
        // 
        // btnEditActivation
        // 
        appearance22.BackColor = SystemColors.Control;
        appearance22.BackColorDisabled = SystemColors.Control;
        this.btnEditActivation.Appearance = appearance22;
        this.btnEditActivation.BackColorInternal = SystemColors.Control;
        this.btnEditActivation.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
        this.btnEditActivation.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.btnEditActivation.ForeColor = Color.Black;
        this.btnEditActivation.Location = new Point(5, 37);
        this.btnEditActivation.Name = "btnEditActivation";
        this.btnEditActivation.Size = new Size(160, 26);
        this.btnEditActivation.TabIndex = 1;
        this.btnEditActivation.Text = "View/Edit";
        this.btnEditActivation.Click += new EventHandler(this.btnEditActivation_Click);
        // 
        // btnDeleteActivation
        // 
        this.btnDeleteActivation.BackColorInternal = SystemColors.Control;
        this.btnDeleteActivation.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
        this.btnDeleteActivation.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.btnDeleteActivation.ForeColor = Color.Black;
        this.btnDeleteActivation.Location = new Point(5, 133);
        this.btnDeleteActivation.Name = "btnDeleteActivation";
        this.btnDeleteActivation.Size = new Size(160, 26);
        this.btnDeleteActivation.TabIndex = 4;
        this.btnDeleteActivation.Text = "Delete";
        this.btnDeleteActivation.Visible = false;
        this.btnDeleteActivation.Click += new EventHandler(this.btnDeleteActivation_Click);
        // 
        // tabSales
        // 
        this.tabSales.BackColor = SystemColors.Control;
        this.tabSales.Controls.Add(this.dgSales);
        this.tabSales.Controls.Add(this.panel3);
        this.tabSales.ImageIndex = 1;
        this.tabSales.Location = new Point(4, 25);
        this.tabSales.Name = "tabSales";
        this.tabSales.Size = new Size(913, 166);
        this.tabSales.TabIndex = 1;
        this.tabSales.Text = "   Sales History   ";
        // 
        // dgSales
        // 
        this.dgSales.DisplayLayout.AddNewBox.Prompt = "Add ...";
        appearance23.BackColor = SystemColors.Window;
        this.dgSales.DisplayLayout.Appearance = appearance23;
        this.dgSales.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
        this.dgSales.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
        this.dgSales.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
        this.dgSales.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.False;
        this.dgSales.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
        this.dgSales.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
        appearance24.FontData.BoldAsString = "True";
        this.dgSales.DisplayLayout.Override.HeaderAppearance = appearance24;
        this.dgSales.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
        this.dgSales.DisplayLayout.Override.NullText = "";
        this.dgSales.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
        this.dgSales.DisplayLayout.Override.RowSizing = RowSizing.Sychronized;
        this.dgSales.DisplayLayout.Override.SelectTypeCell = SelectType.None;
        this.dgSales.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
        this.dgSales.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
        this.dgSales.DisplayLayout.Override.TipStyleRowConnector = TipStyle.Hide;
        this.dgSales.DisplayLayout.Override.TipStyleScroll = TipStyle.Hide;
        appearance25.BackColor = SystemColors.Control;
        scrollBarLook3.Appearance = appearance25;
        scrollBarLook3.ShowMinMaxButtons = DefaultableBoolean.True;
        appearance26.BackColor = SystemColors.ControlLight;
        scrollBarLook3.TrackAppearance = appearance26;
        this.dgSales.DisplayLayout.ScrollBarLook = scrollBarLook3;
        appearance27.BackColor = SystemColors.Control;
        this.dgSales.DisplayLayout.SplitterBarHorizontalAppearance = appearance27;
        appearance28.BackColor = SystemColors.Control;
        this.dgSales.DisplayLayout.SplitterBarVerticalAppearance = appearance28;
        this.dgSales.DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;
        valueList3.DisplayStyle = ValueListDisplayStyle.DisplayTextAndPicture;
        appearance29.Image = ((System.Drawing.Image)(resources.GetObject("appearance26.Image")));
        valueListItem3.Appearance = appearance29;
        valueListItem3.DataValue = "Y";
        valueList3.ValueListItems.AddRange(new ValueListItem[] {
        valueListItem3});
        this.dgSales.DisplayLayout.ValueLists.AddRange(new ValueList[] {
        valueList3});
        this.dgSales.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
        this.dgSales.Dock = DockStyle.Fill;
        this.dgSales.Location = new Point(0, 0);
        this.dgSales.Name = "dgSales";
        this.dgSales.Size = new Size(742, 166);
        this.dgSales.TabIndex = 13;
        this.dgSales.InitializeLayout += new InitializeLayoutEventHandler(this.dgSales_InitializeLayout);
        this.dgSales.AfterSelectChange += new AfterSelectChangeEventHandler(this.dgSales_AfterSelectChange);
        this.dgSales.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(this.dgActivations_BeforeRowsDeleted);
        // 
        // panel3
        // 
        this.panel3.BackColor = Color.FromArgb(250, 250, 255);
        this.panel3.Controls.Add(this.btnCashRegister);
        this.panel3.Controls.Add(this.btnVoid);
        this.panel3.Controls.Add(this.btnSalesReceipt);
        this.panel3.Dock = DockStyle.Right;
        this.panel3.Location = new Point(742, 0);
        this.panel3.Name = "panel3";
        this.panel3.Size = new Size(171, 166);
        this.panel3.TabIndex = 12;
        // 
        // btnCashRegister
        // 
        this.btnCashRegister.BackColorInternal = SystemColors.Control;
        this.btnCashRegister.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
        this.btnCashRegister.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.btnCashRegister.ForeColor = Color.Black;
        this.btnCashRegister.Location = new Point(5, 69);
        this.btnCashRegister.Name = "btnCashRegister";
        this.btnCashRegister.Size = new Size(160, 26);
        this.btnCashRegister.TabIndex = 50;
        this.btnCashRegister.Text = "Cash Register";
        this.btnCashRegister.Click += new EventHandler(this.btnCashRegister_Click);
        // 
        // btnVoid
        // 
        this.btnVoid.BackColorInternal = SystemColors.Control;
        this.btnVoid.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
        this.btnVoid.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.btnVoid.ForeColor = Color.Black;
        this.btnVoid.Location = new Point(5, 37);
        this.btnVoid.Name = "btnVoid";
        this.btnVoid.Size = new Size(160, 26);
        this.btnVoid.TabIndex = 10;
        this.btnVoid.Text = "Void";
        this.btnVoid.Click += new EventHandler(this.btnVoid_Click);
        // 
        // btnSalesReceipt
        // 
        this.btnSalesReceipt.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
        this.btnSalesReceipt.Location = new Point(5, 5);
        this.btnSalesReceipt.Name = "btnSalesReceipt";
        this.btnSalesReceipt.Size = new Size(160, 26);
        this.btnSalesReceipt.TabIndex = 49;
        this.btnSalesReceipt.Text = "    Sales Receipt";
        this.btnSalesReceipt.Click += new EventHandler(this.btnSalesReceipt_Click);
        // 
        // tabSCD
        // 
        this.tabSCD.BackColor = SystemColors.Control;
        this.tabSCD.Controls.Add(pnlDocuments);
        this.tabSCD.Controls.Add(pnlRigthSCD);
        this.tabSCD.Location = new Point(4, 25);
        this.tabSCD.Margin = new Padding(0);
        this.tabSCD.Name = "tabSCD";
        this.tabSCD.Size = new Size(913, 166);
        this.tabSCD.TabIndex = 2;
        this.tabSCD.Text = "Scanned Documents";
        // 
        // panel2
        // 
        this.panel2.Dock = DockStyle.Top;
        this.panel2.Location = new Point(0, 0);
        this.panel2.Name = "panel2";
        this.panel2.Size = new Size(921, 5);
        this.panel2.TabIndex = 0;
        // 
        // sbrDetails
        // 
        this.sbrDetails.Font = new Font("Arial", 8.25F, FontStyle.Italic, GraphicsUnit.Point, 0);
        this.sbrDetails.Location = new Point(0, 200);
        this.sbrDetails.Name = "sbrDetails";
        this.sbrDetails.Panels.AddRange(new StatusBarPanel[] {
        this.sbpRecords,
        this.sbpBalance});
        this.sbrDetails.ShowPanels = true;
        this.sbrDetails.Size = new Size(921, 16);
        this.sbrDetails.SizingGrip = false;
        this.sbrDetails.TabIndex = 3;
        this.sbrDetails.DrawItem += new StatusBarDrawItemEventHandler(this.sbrDetails_DrawItem);
        // 
        // sbpRecords
        // 
        this.sbpRecords.BorderStyle = StatusBarPanelBorderStyle.None;
        this.sbpRecords.Name = "sbpRecords";
        // 
        // sbpBalance
        // 
        this.sbpBalance.BorderStyle = StatusBarPanelBorderStyle.None;
        this.sbpBalance.MinWidth = 0;
        this.sbpBalance.Name = "sbpBalance";
        this.sbpBalance.Width = 150;
        // 
        // pnlAccounts
        // 
        this.pnlAccounts.Controls.Add(this.panel4);
        this.pnlAccounts.Controls.Add(this.sbrAccounts);
        this.pnlAccounts.Controls.Add(this.pnlAccountButtons);
        this.pnlAccounts.Dock = DockStyle.Top;
        this.pnlAccounts.Location = new Point(0, 0);
        this.pnlAccounts.Name = "pnlAccounts";
        this.pnlAccounts.Size = new Size(921, 254);
        this.pnlAccounts.TabIndex = 0;
        // 
        // panel4
        // 
        this.panel4.Controls.Add(this.dgAccounts);
        this.panel4.Dock = DockStyle.Fill;
        this.panel4.Location = new Point(0, 0);
        this.panel4.Name = "panel4";
        this.panel4.Size = new Size(746, 238);
        this.panel4.TabIndex = 0;
        // 
        // dgAccounts
        // 
        this.ultraToolbarsManager1.SetContextMenuUltra(this.dgAccounts, "AccountsGridPopup");
        this.dgAccounts.DisplayLayout.AddNewBox.Prompt = "Add ...";
        appearance30.BackColor = SystemColors.Window;
        this.dgAccounts.DisplayLayout.Appearance = appearance30;
        appearance31.BackColor = Color.FromArgb(242, 241, 240);
        this.dgAccounts.DisplayLayout.CaptionAppearance = appearance31;
        this.dgAccounts.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
        this.dgAccounts.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
        this.dgAccounts.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.False;
        this.dgAccounts.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
        this.dgAccounts.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
        appearance32.FontData.BoldAsString = "False";
        this.dgAccounts.DisplayLayout.Override.HeaderAppearance = appearance32;
        this.dgAccounts.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
        this.dgAccounts.DisplayLayout.Override.NullText = "";
        this.dgAccounts.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
        this.dgAccounts.DisplayLayout.Override.RowSizing = RowSizing.Sychronized;
        this.dgAccounts.DisplayLayout.Override.SelectTypeCell = SelectType.None;
        this.dgAccounts.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
        appearance33.BackColor = SystemColors.Control;
        scrollBarLook4.Appearance = appearance33;
        scrollBarLook4.ShowMinMaxButtons = DefaultableBoolean.True;
        appearance34.BackColor = SystemColors.ControlLight;
        scrollBarLook4.TrackAppearance = appearance34;
        this.dgAccounts.DisplayLayout.ScrollBarLook = scrollBarLook4;
        this.dgAccounts.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
        appearance35.BackColor = SystemColors.Control;
        this.dgAccounts.DisplayLayout.SplitterBarHorizontalAppearance = appearance35;
        appearance36.BackColor = SystemColors.Control;
        this.dgAccounts.DisplayLayout.SplitterBarVerticalAppearance = appearance36;
        this.dgAccounts.DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;
        valueList4.DisplayStyle = ValueListDisplayStyle.DisplayTextAndPicture;
        valueListItem4.DataValue = "P";
        valueListItem4.DisplayText = "Personal";
        valueListItem5.DataValue = "B";
        valueListItem5.DisplayText = "Business";
        valueList4.ValueListItems.AddRange(new ValueListItem[] {
        valueListItem4,
        valueListItem5});
        this.dgAccounts.DisplayLayout.ValueLists.AddRange(new ValueList[] {
        valueList4});
        this.dgAccounts.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
        this.dgAccounts.Dock = DockStyle.Fill;
        this.dgAccounts.Location = new Point(0, 0);
        this.dgAccounts.Name = "dgAccounts";
        this.dgAccounts.Size = new Size(746, 238);
        this.dgAccounts.TabIndex = 0;
        this.dgAccounts.Text = "Accounts";
        this.dgAccounts.InitializeLayout += new InitializeLayoutEventHandler(this.dgAccounts_InitializeLayout);
        this.dgAccounts.AfterSelectChange += new AfterSelectChangeEventHandler(this.dgAccounts_AfterSelectChange);
        this.dgAccounts.BeforeRowDeactivate += new CancelEventHandler(this.dgAccounts_BeforeRowDeactivate);
        this.dgAccounts.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(this.dgAccounts_BeforeRowsDeleted);
        this.dgAccounts.DoubleClick += new EventHandler(this.dgAccounts_DoubleClick);
        // 
        // sbrAccounts
        // 
        this.sbrAccounts.Font = new Font("Tahoma", 8.25F, FontStyle.Italic, GraphicsUnit.Point, 0);
        this.sbrAccounts.Location = new Point(0, 238);
        this.sbrAccounts.Name = "sbrAccounts";
        this.sbrAccounts.Size = new Size(746, 16);
        this.sbrAccounts.SizingGrip = false;
        this.sbrAccounts.TabIndex = 1;
        // 
        // pnlAccountButtons
        // 
        this.pnlAccountButtons.Controls.Add(this.btnSelect);
        this.pnlAccountButtons.Controls.Add(this.btnAddressBook);
        this.pnlAccountButtons.Controls.Add(this.btnCreateAccount);
        this.pnlAccountButtons.Controls.Add(this.btnDeleteAccount);
        this.pnlAccountButtons.Controls.Add(this.btnEditAccount);
        this.pnlAccountButtons.Dock = DockStyle.Right;
        this.pnlAccountButtons.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.pnlAccountButtons.Location = new Point(746, 0);
        this.pnlAccountButtons.Name = "pnlAccountButtons";
        this.pnlAccountButtons.Size = new Size(175, 254);
        this.pnlAccountButtons.TabIndex = 1;
        // 
        // btnSelect
        // 
        this.btnSelect.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        appearance37.BackColor = SystemColors.Control;
        appearance37.BackColorDisabled = SystemColors.Control;
        appearance37.ForeColor = Color.RoyalBlue;
        this.btnSelect.Appearance = appearance37;
        this.btnSelect.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
        this.btnSelect.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.btnSelect.ForeColor = Color.Blue;
        this.btnSelect.Location = new Point(5, 133);
        this.btnSelect.Name = "btnSelect";
        this.btnSelect.Size = new Size(164, 26);
        this.btnSelect.TabIndex = 4;
        this.btnSelect.Text = "Select ";
        this.btnSelect.Visible = false;
        this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
        // 
        // btnAddressBook
        // 
        appearance38.BackColor = SystemColors.Control;
        appearance38.BackColorDisabled = SystemColors.Control;
        this.btnAddressBook.Appearance = appearance38;
        this.btnAddressBook.BackColorInternal = SystemColors.Control;
        this.btnAddressBook.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
        this.btnAddressBook.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.btnAddressBook.ForeColor = Color.Black;
        this.btnAddressBook.Location = new Point(5, 101);
        this.btnAddressBook.Name = "btnAddressBook";
        this.btnAddressBook.Size = new Size(164, 26);
        this.btnAddressBook.TabIndex = 3;
        this.btnAddressBook.Text = "  Address Book";
        this.btnAddressBook.Click += new EventHandler(this.btnAddressBook_Click);
        // 
        // btnCreateAccount
        // 
        appearance39.BackColor = SystemColors.Control;
        appearance39.BackColorDisabled = SystemColors.Control;
        this.btnCreateAccount.Appearance = appearance39;
        this.btnCreateAccount.BackColorInternal = SystemColors.Control;
        this.btnCreateAccount.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
        this.btnCreateAccount.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.btnCreateAccount.ForeColor = Color.Black;
        this.btnCreateAccount.Location = new Point(5, 5);
        this.btnCreateAccount.Name = "btnCreateAccount";
        this.btnCreateAccount.Size = new Size(164, 26);
        this.btnCreateAccount.TabIndex = 0;
        this.btnCreateAccount.Text = "  New Customer";
        this.btnCreateAccount.Click += new EventHandler(this.btnCreateAccount_Click);
        // 
        // btnDeleteAccount
        // 
        appearance40.BackColor = SystemColors.Control;
        appearance40.BackColorDisabled = SystemColors.Control;
        this.btnDeleteAccount.Appearance = appearance40;
        this.btnDeleteAccount.BackColorInternal = SystemColors.Control;
        this.btnDeleteAccount.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
        this.btnDeleteAccount.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.btnDeleteAccount.ForeColor = Color.Black;
        this.btnDeleteAccount.Location = new Point(5, 69);
        this.btnDeleteAccount.Name = "btnDeleteAccount";
        this.btnDeleteAccount.Size = new Size(164, 26);
        this.btnDeleteAccount.TabIndex = 2;
        this.btnDeleteAccount.Text = "Delete";
        this.btnDeleteAccount.Click += new EventHandler(this.btnDeleteAccount_Click);
        // 
        // btnEditAccount
        // 
        appearance41.BackColor = SystemColors.Control;
        appearance41.BackColorDisabled = SystemColors.Control;
        this.btnEditAccount.Appearance = appearance41;
        this.btnEditAccount.BackColorInternal = SystemColors.Control;
        this.btnEditAccount.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
        this.btnEditAccount.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.btnEditAccount.ForeColor = Color.Black;
        this.btnEditAccount.Location = new Point(5, 37);
        this.btnEditAccount.Name = "btnEditAccount";
        this.btnEditAccount.Size = new Size(164, 26);
        this.btnEditAccount.TabIndex = 1;
        this.btnEditAccount.Text = "View/Edit";
        this.btnEditAccount.Click += new EventHandler(this.btnEditAccount_Click);
        // 
        // ultraToolbarsManager1
        // 
        this.ultraToolbarsManager1.AlwaysShowMenusExpanded = DefaultableBoolean.True;
        this.ultraToolbarsManager1.DesignerFlags = 1;
        this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
        ultraToolbar1.DockedColumn = 0;
        ultraToolbar1.DockedRow = 0;
        ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[] {
        popupMenuTool1});
        ultraToolbar1.Settings.AllowDockTop = DefaultableBoolean.True;
        ultraToolbar1.Text = "UltraToolbar1";
        ultraToolbar1.Visible = false;
        this.ultraToolbarsManager1.Toolbars.AddRange(new UltraToolbar[] {
        ultraToolbar1});
        this.ultraToolbarsManager1.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;
        this.ultraToolbarsManager1.ToolbarSettings.AllowDockBottom = DefaultableBoolean.False;
        this.ultraToolbarsManager1.ToolbarSettings.AllowDockLeft = DefaultableBoolean.False;
        this.ultraToolbarsManager1.ToolbarSettings.AllowDockRight = DefaultableBoolean.False;
        this.ultraToolbarsManager1.ToolbarSettings.AllowDockTop = DefaultableBoolean.False;
        cmdOpenCashRegistry.SharedPropsInternal.Caption = "Cash Register ...";
        cmdSalesSummary.SharedPropsInternal.Caption = "Sales Summary Report by selected Customer ";
        cmdSalesSummary.SharedPropsInternal.Visible = false;
        cmdSalesDetail.SharedPropsInternal.Caption = "Sales Detail Report by selected Customer";
        cmdSalesDetail.SharedPropsInternal.Visible = false;
        popupMenuTool2.SharedPropsInternal.Caption = "AccountsGridPopup";
        cmdSalesSummary1.InstanceProps.IsFirstInGroup = true;
        popupMenuTool2.Tools.AddRange(new ToolBase[] {
        cmdOpenCashRegistry1,
        cmdBillPayment,
        cmdSalesSummary1,
        cmdSalesDetail1});
        cmdBillPayment1.SharedPropsInternal.Caption = "Bill Payment ...";
        cmdBillPayment1.SharedPropsInternal.Visible = false;
        this.ultraToolbarsManager1.Tools.AddRange(new ToolBase[] {
        cmdOpenCashRegistry,
        cmdSalesSummary,
        cmdSalesDetail,
        popupMenuTool2,
        cmdBillPayment1});
        this.ultraToolbarsManager1.ToolClick += new ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
        // 
        // ultraToolbarsManager2
        // 
        this.ultraToolbarsManager2.DesignerFlags = 1;
        this.ultraToolbarsManager2.DockWithinContainer = this;
        this.ultraToolbarsManager2.DockWithinContainerBaseType = typeof(WirelessBaseForm);
        this.ultraToolbarsManager2.ShowFullMenusDelay = 500;
        ultraToolbar2.DockedColumn = 0;
        ultraToolbar2.DockedRow = 0;
        ultraToolbar2.NonInheritedTools.AddRange(new ToolBase[] {
        popupMenuTool3});
        ultraToolbar2.Text = "UltraToolbar1";
        ultraToolbar2.Visible = false;
        this.ultraToolbarsManager2.Toolbars.AddRange(new UltraToolbar[] {
        ultraToolbar2});
        popupMenuTool4.SharedPropsInternal.Caption = "CreateActivationProcess";
        popupMenuTool4.Tools.AddRange(new ToolBase[] {
        cmdNewActivation,
        cmdNewRenewal});
        appearance45.Image = ((object)(resources.GetObject("appearance33.Image")));
        cmdNewActivation1.SharedPropsInternal.AppearancesSmall.Appearance = appearance45;
        cmdNewActivation1.SharedPropsInternal.Caption = "Create New ...";
        cmdNewActivation1.SharedPropsInternal.Enabled = false;
        appearance46.Image = ((object)(resources.GetObject("appearance34.Image")));
        cmdNewRenewal1.SharedPropsInternal.AppearancesSmall.Appearance = appearance46;
        cmdNewRenewal1.SharedPropsInternal.Caption = "Create New Renewal ...";
        cmdNewRenewal1.SharedPropsInternal.Enabled = false;
        this.ultraToolbarsManager2.Tools.AddRange(new ToolBase[] {
        popupMenuTool4,
        cmdNewActivation1,
        cmdNewRenewal1});
        this.ultraToolbarsManager2.ToolClick += new ToolClickEventHandler(this.ultraToolbarsManager2_ToolClick);
        // 
        // _WirelessBaseForm_Toolbars_Dock_Area_Left
        // 
        this._WirelessBaseForm_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
        this._WirelessBaseForm_Toolbars_Dock_Area_Left.BackColor = Color.FromArgb(250, 250, 255);
        this._WirelessBaseForm_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
        this._WirelessBaseForm_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
        this._WirelessBaseForm_Toolbars_Dock_Area_Left.Location = new Point(0, 0);
        this._WirelessBaseForm_Toolbars_Dock_Area_Left.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Left";
        this._WirelessBaseForm_Toolbars_Dock_Area_Left.Size = new Size(0, 525);
        this._WirelessBaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager2;
        // 
        // _WirelessBaseForm_Toolbars_Dock_Area_Right
        // 
        this._WirelessBaseForm_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
        this._WirelessBaseForm_Toolbars_Dock_Area_Right.BackColor = Color.FromArgb(250, 250, 255);
        this._WirelessBaseForm_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
        this._WirelessBaseForm_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
        this._WirelessBaseForm_Toolbars_Dock_Area_Right.Location = new Point(921, 0);
        this._WirelessBaseForm_Toolbars_Dock_Area_Right.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Right";
        this._WirelessBaseForm_Toolbars_Dock_Area_Right.Size = new Size(0, 525);
        this._WirelessBaseForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager2;
        // 
        // _WirelessBaseForm_Toolbars_Dock_Area_Top
        // 
        this._WirelessBaseForm_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
        this._WirelessBaseForm_Toolbars_Dock_Area_Top.BackColor = Color.FromArgb(250, 250, 255);
        this._WirelessBaseForm_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
        this._WirelessBaseForm_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
        this._WirelessBaseForm_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
        this._WirelessBaseForm_Toolbars_Dock_Area_Top.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Top";
        this._WirelessBaseForm_Toolbars_Dock_Area_Top.Size = new Size(921, 0);
        this._WirelessBaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager2;
        // 
        // _WirelessBaseForm_Toolbars_Dock_Area_Bottom
        // 
        this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
        this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.BackColor = Color.FromArgb(250, 250, 255);
        this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
        this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
        this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Location = new Point(0, 525);
        this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Bottom";
        this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Size = new Size(921, 0);
        this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager2;
        // 
        // timer1
        // 
        this.timer1.Interval = 500;
        this.timer1.Tick += new EventHandler(this.timer1_Tick);
        // 
        // AccountsManager
        // 
        this.AutoScaleBaseSize = new Size(5, 14);
        this.BackColor = Color.FromArgb(250, 250, 255);
        this.ClientSize = new Size(921, 525);
        this.Controls.Add(this.pnlTables);
        this.Controls.Add(this.pblSearch);
        this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Left);
        this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Right);
        this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Top);
        this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom);
        this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        this.MinimumSize = new Size(904, 545);
        this.Name = "AccountsManager";
        this.Text = "Account Manager";
        this.Closed += new EventHandler(this.AccountsManager_Closed);
        this.Load += new EventHandler(this.AccountsManager_Load);
        this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom, 0);
        this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Top, 0);
        this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Right, 0);
        this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Left, 0);
        this.Controls.SetChildIndex(this.btnAccept, 0);
        this.Controls.SetChildIndex(this.pblSearch, 0);
        this.Controls.SetChildIndex(this.pnlTables, 0);
        ((ISupportInitialize)this.dataset_internal).EndInit();
        pnlDocuments.ResumeLayout(false);
        ((ISupportInitialize)(this.dgFiles)).EndInit();
        pnlRigthSCD.ResumeLayout(false);
        this.pblSearch.ResumeLayout(false);
        this.pblSearch.PerformLayout();
        this.panelLegend.ResumeLayout(false);
        this.pnlTables.ResumeLayout(false);
        this.pnlActivations.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.tbcnlDetails.ResumeLayout(false);
        this.tabActivations.ResumeLayout(false);
        ((ISupportInitialize)(this.dgActivations)).EndInit();
        this.pnlActivationButtons.ResumeLayout(false);
        this.tabSales.ResumeLayout(false);
        ((ISupportInitialize)(this.dgSales)).EndInit();
        this.panel3.ResumeLayout(false);
        this.tabSCD.ResumeLayout(false);
        ((ISupportInitialize)this.sbpRecords).EndInit();
        ((ISupportInitialize)this.sbpBalance).EndInit();
        this.pnlAccounts.ResumeLayout(false);
        this.panel4.ResumeLayout(false);
        ((ISupportInitialize)(this.dgAccounts)).EndInit();
        this.pnlAccountButtons.ResumeLayout(false);
        ((ISupportInitialize)this.ultraToolbarsManager1).EndInit();
        ((ISupportInitialize)this.ultraToolbarsManager2).EndInit();
        this.ResumeLayout(false);
    }
}
