/*
 * A Windows Forms MDI child screen that lets a user pick a customer and browse that customer's
 * bill accounts, with the payments of the active account below them, and start payments from
 * there. Choosing a customer from a search page clears both grids and then starts an asynchronous
 * lookup through BillPaymentOperation behind a modal wait dialog. The finished lookup fills the
 * bill grid and restores a remembered row. Activating a bill row loads its payments into the lower
 * grid. The toolbar opens dialogs for creating an account, making a payment, viewing a payment,
 * exporting, or reloading. A completed payment reloads the data and tries to reactivate the bill
 * that was paid. _defaultBill and _defaultPayment carry the row positions to restore across the
 * async round trip.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Entities.BillPayment;
using MelreVex.Wireless.Client.Common.Dialogs;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business.Dictionaries;

namespace WirelessClient.Manage.BillPayment
{
	public class BillPaymentHistory : ModalForm
	{
        /// <summary>
        /// Lets UpdateCurSelCustomer re-enter itself on the UI thread through BeginInvoke when a
        /// search page reports its selection from another thread.
        /// </summary>
        private delegate void UpdateCurSelCustomerDelegate(Customer customer);
        /// <summary>
        /// Lets UpdateBillPaymentInfo re-enter itself on the UI thread, since the lookup result can
        /// arrive from a worker thread.
        /// </summary>
        private delegate void UpdateBillPaymentInfoDelegate(BillEntity[] bills, int evbeLixCustomerID);

        #region private Property

        private Customer _curSelCustomer = null;
        /// <summary>
        /// Reading this property while no customer is set shows an error box and returns null.
        /// Every null check on it therefore also prompts the user, and the toolbar cases use that
        /// as their "select a customer" message.
        /// </summary>
        private Customer CurSelCustomer
        {
            get
            {
                if (this._curSelCustomer == null)
                {
                    MessageBox.Show(this, ResManager.GetString(ResourceMessage.PleaseSelectCustomer), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                return this._curSelCustomer;
            }
            set { this._curSelCustomer = value; }
        }

        /// <summary>
        /// Reads the binding position of the bill collection, which is -1 when the collection is
        /// empty or has no current row. In that case it warns and returns null. Each read of this
        /// property repeats that check.
        /// </summary>
        private BillEntity CurSelBill
        {
            get
            {
                int curBillIndex = this.BindingContext[this._billCC.Collection].Position;
                if (curBillIndex < 0)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.PleaseSelectBill), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
                else
                {
                    return this._billCC.Collection[curBillIndex] as BillEntity;
                }
            }
        }

        /// <summary>
        /// Works like CurSelBill, but for the payment collection shown in the lower grid.
        /// </summary>
        private PaymentEntity CurSelPayment
        {
            get
            {
                int curPaymentIndex = this.BindingContext[this._paymentCC.Collection].Position;
                if (curPaymentIndex < 0)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.PleaseSelectPayment), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
                else
                {
                    return this._paymentCC.Collection[curPaymentIndex] as PaymentEntity;
                }
            }
        }

        /// <summary>
        /// Customer identifier returned with the last lookup result. It is passed on to each
        /// MakePayment form and is not reset when the customer is cleared.
        /// </summary>
        private int _evbeLixCustomerID = 0;
        /// <summary>
        /// Bill grid row to activate when the next lookup result arrives. For example, it is set to
        /// 2 before paying the third visible bill, so the same row is active again after the
        /// reload.
        /// </summary>
        private int _defaultBill = 0;
        /// <summary>
        /// Payment grid row to activate on the next bill-row activation. It is cleared back to 0 as
        /// soon as it is used.
        /// </summary>
        private int _defaultPayment = 0;

        #endregion

        #region constructor
        public BillPaymentHistory()
        {
            // The MDI parent is set before the controls are built, so the form opens as a child of
            // the main application window.
            this.MdiParent = ApplicationClient.Instance;
            InitializeComponent();
        }
        #endregion

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Export definition for the account list: five columns with captions, and the account
        /// number formatted as text ("@").
        /// </summary>
        protected ExcelHelper.ExcelHelper excelHelperAccount;
        /// <summary>
        /// Export definition for payments: seven columns, again with the account number forced to
        /// text.
        /// </summary>
        protected ExcelHelper.ExcelHelper excelHelperPayment;
        /// <summary>
        /// Owns the list that is bound to _ugBillList. The BindingContext position of its
        /// Collection is what CurSelBill reads.
        /// </summary>
        private BillCollectionController _billCC;
        /// <summary>
        /// Owns the list that is bound to _ugPaymentHistory. It is refilled from the active bill's
        /// Payments on each row activation.
        /// </summary>
        private PaymentCollectionController _paymentCC;
        private ExcelHelper.ExportColumn exportBillId;
        private ExcelHelper.ExportColumn exportFriendlyName;
        private ExcelHelper.ExportColumn exportBillerName;
        private ExcelHelper.ExportColumn exportCustomerName;
        private ExcelHelper.ExportColumn exportAccountNumber;
        private ExcelHelper.ExportColumn exportPaymentBillId;
        private ExcelHelper.ExportColumn exportPaymentId;
        private ExcelHelper.ExportColumn exportPaymentBillerName;
        private ExcelHelper.ExportColumn exportPaymentCustomerName;
        private ExcelHelper.ExportColumn exportPaymentAccountNumber;
        private ExcelHelper.ExportColumn exportAmount;
        private ExcelHelper.ExportColumn exportDueDate;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.Label _lblPaymentRecordsCount;
        private System.Windows.Forms.Panel _panel1;
        private System.Windows.Forms.Splitter _splitter1;
        /// <summary>
        /// Raises ToolClick with the tool Key strings that _utmBillPaymet_ToolClick switches on.
        /// The Excel tool is created with Visible set to false.
        /// </summary>
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager _utmBillPaymet;
        private System.Windows.Forms.Label _lblBillRecordsCount;
        private System.Windows.Forms.Label _label1;
        /// <summary>
        /// Read-only customer picker. Its select button opens the customer search, and its reset
        /// clears the whole screen.
        /// </summary>
        public WW.Controls.SelectBox _sbCustomer;
        private Infragistics.Win.UltraWinGrid.UltraGrid _ugPaymentHistory;
        private Infragistics.Win.UltraWinGrid.UltraGrid _ugBillList;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillerID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NameOnBill");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FriendlyName");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DueDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CurrentStatus4View");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BillID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Amount");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerID");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarCreateAccount");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarMakePayment");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarViewPayment");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarExcel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarRefreshCustomerInfo");
            Infragistics.Win.UltraWinToolbars.ButtonTool _ButtonTool_Excel = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarExcel");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BillPaymentHistory));
            Infragistics.Win.UltraWinToolbars.ButtonTool _ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarCreateAccount");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool _ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarMakePayment");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool _ButtonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarViewPayment");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool _ButtonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolbarRefreshCustomerInfo");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            this._billCC = new BillCollectionController(this.components);
            this._ugBillList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._paymentCC = new PaymentCollectionController(this.components);
            this._ugPaymentHistory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._utmBillPaymet = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.excelHelperAccount = new ExcelHelper.ExcelHelper();
            this.exportBillId = new ExcelHelper.ExportColumn();
            this.exportFriendlyName = new ExcelHelper.ExportColumn();
            this.exportBillerName = new ExcelHelper.ExportColumn();
            this.exportCustomerName = new ExcelHelper.ExportColumn();
            this.exportAccountNumber = new ExcelHelper.ExportColumn();
            this.excelHelperPayment = new ExcelHelper.ExcelHelper();
            this.exportPaymentBillId = new ExcelHelper.ExportColumn();
            this.exportPaymentId = new ExcelHelper.ExportColumn();
            this.exportPaymentBillerName = new ExcelHelper.ExportColumn();
            this.exportPaymentCustomerName = new ExcelHelper.ExportColumn();
            this.exportPaymentAccountNumber = new ExcelHelper.ExportColumn();
            this.exportAmount = new ExcelHelper.ExportColumn();
            this.exportDueDate = new ExcelHelper.ExportColumn();
            this._WirelessBaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel1 = new System.Windows.Forms.Panel();
            this._lblBillRecordsCount = new System.Windows.Forms.Label();
            this._splitter1 = new System.Windows.Forms.Splitter();
            this._lblPaymentRecordsCount = new System.Windows.Forms.Label();
            this._label1 = new System.Windows.Forms.Label();
            this._sbCustomer = new WW.Controls.SelectBox();
            ((System.ComponentModel.ISupportInitialize)(this._ugBillList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ugPaymentHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._utmBillPaymet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.excelHelperAccount.DataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.excelHelperPayment.DataView)).BeginInit();
            this._panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _billCC
            // 
            this._billCC.Grid = this._ugBillList;
            // 
            // _ugBillList
            // 
            appearance24.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._ugBillList.DisplayLayout.Appearance = appearance24;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn18.Header.Caption = "Customer ID";
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn19.Header.Caption = "Account Number";
            ultraGridColumn19.Header.VisiblePosition = 3;
            ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn20.Header.Caption = "Biller ID";
            ultraGridColumn20.Header.VisiblePosition = 4;
            ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn21.Header.Caption = "Name On Bill";
            ultraGridColumn21.Header.VisiblePosition = 5;
            ultraGridColumn21.Width = 154;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn22.Header.Caption = "Friendly Name";
            ultraGridColumn22.Header.VisiblePosition = 2;
            ultraGridColumn22.Width = 141;
            ultraGridBand1.Columns.Add(ultraGridColumn11);
            ultraGridBand1.Columns.Add(ultraGridColumn18);
            ultraGridBand1.Columns.Add(ultraGridColumn19);
            ultraGridBand1.Columns.Add(ultraGridColumn20);
            ultraGridBand1.Columns.Add(ultraGridColumn21);
            ultraGridBand1.Columns.Add(ultraGridColumn22);
            ultraGridBand1.SummaryFooterCaption = "Grand Summaries";
            this._ugBillList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance2.BackColor = System.Drawing.Color.RoyalBlue;
            appearance2.BackColor2 = System.Drawing.Color.Transparent;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance2.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
            this._ugBillList.DisplayLayout.CaptionAppearance = appearance2;
            appearance3.BackColor = System.Drawing.Color.Navy;
            appearance3.ForeColor = System.Drawing.Color.White;
            this._ugBillList.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this._ugBillList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ugBillList.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this._ugBillList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this._ugBillList.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.SmartFit;
            this._ugBillList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this._ugBillList.DisplayLayout.Override.MaxSelectedCells = 1;
            this._ugBillList.DisplayLayout.Override.MaxSelectedRows = 1;
            appearance4.BackColor = System.Drawing.Color.Ivory;
            appearance4.BorderColor = System.Drawing.Color.Gray;
            this._ugBillList.DisplayLayout.Override.RowAlternateAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.AliceBlue;
            appearance5.BorderColor = System.Drawing.Color.Gray;
            this._ugBillList.DisplayLayout.Override.RowAppearance = appearance5;
            this._ugBillList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ugBillList.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ugBillList.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugBillList.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugBillList.DisplayLayout.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugBillList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugBillList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._ugBillList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._ugBillList.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this._ugBillList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ugBillList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._ugBillList.Location = new System.Drawing.Point(0, 0);
            this._ugBillList.Name = "_ugBillList";
            this._ugBillList.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._ugBillList.Size = new System.Drawing.Size(528, 159);
            this._ugBillList.SupportThemes = false;
            this._ugBillList.TabIndex = 0;
            this._ugBillList.Text = "Bill List";
            this._ugBillList.AfterRowActivate += new System.EventHandler(this._ugBillList_AfterRowActivate);
            // 
            // _paymentCC
            // 
            this._paymentCC.Grid = this._ugPaymentHistory;
            // 
            // _ugPaymentHistory
            // 
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._ugPaymentHistory.DisplayLayout.Appearance = appearance6;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn23.Header.Caption = "Due Date";
            ultraGridColumn23.Header.VisiblePosition = 4;
            ultraGridColumn23.Width = 82;
            ultraGridColumn3.Header.Caption = "Current Status";
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn24.Header.VisiblePosition = 0;
            ultraGridColumn24.Width = 53;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn10.Header.Caption = "Bill ID";
            ultraGridColumn10.Header.VisiblePosition = 2;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn25.Format = "$#####0.00";
            ultraGridColumn25.Header.VisiblePosition = 5;
            ultraGridColumn25.Width = 81;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn26.Header.Caption = "Customer ID";
            ultraGridColumn26.Header.VisiblePosition = 3;
            ultraGridColumn26.Hidden = true;
            ultraGridBand2.Columns.Add(ultraGridColumn23);
            ultraGridBand2.Columns.Add(ultraGridColumn3);
            ultraGridBand2.Columns.Add(ultraGridColumn24);
            ultraGridBand2.Columns.Add(ultraGridColumn10);
            ultraGridBand2.Columns.Add(ultraGridColumn25);
            ultraGridBand2.Columns.Add(ultraGridColumn26);
            ultraGridBand2.SummaryFooterCaption = "Grand Summaries";
            this._ugPaymentHistory.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            appearance7.BackColor = System.Drawing.Color.RoyalBlue;
            appearance7.BackColor2 = System.Drawing.Color.Transparent;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.BorderColor = System.Drawing.Color.Transparent;
            appearance7.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance7.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            appearance7.FontData.SizeInPoints = 10F;
            appearance7.ForeColor = System.Drawing.Color.White;
            appearance7.TextHAlign = Infragistics.Win.HAlign.Center;
            this._ugPaymentHistory.DisplayLayout.CaptionAppearance = appearance7;
            appearance8.BackColor = System.Drawing.Color.Navy;
            appearance8.ForeColor = System.Drawing.Color.White;
            this._ugPaymentHistory.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this._ugPaymentHistory.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ugPaymentHistory.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this._ugPaymentHistory.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this._ugPaymentHistory.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.SmartFit;
            this._ugPaymentHistory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this._ugPaymentHistory.DisplayLayout.Override.MaxSelectedCells = 1;
            this._ugPaymentHistory.DisplayLayout.Override.MaxSelectedRows = 1;
            appearance9.BackColor = System.Drawing.Color.Ivory;
            appearance9.BorderColor = System.Drawing.Color.Gray;
            this._ugPaymentHistory.DisplayLayout.Override.RowAlternateAppearance = appearance9;
            appearance10.BackColor = System.Drawing.Color.AliceBlue;
            appearance10.BorderColor = System.Drawing.Color.Gray;
            this._ugPaymentHistory.DisplayLayout.Override.RowAppearance = appearance10;
            this._ugPaymentHistory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ugPaymentHistory.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ugPaymentHistory.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugPaymentHistory.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugPaymentHistory.DisplayLayout.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugPaymentHistory.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugPaymentHistory.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._ugPaymentHistory.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._ugPaymentHistory.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this._ugPaymentHistory.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._ugPaymentHistory.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._ugPaymentHistory.Location = new System.Drawing.Point(0, 181);
            this._ugPaymentHistory.Name = "_ugPaymentHistory";
            this._ugPaymentHistory.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._ugPaymentHistory.Size = new System.Drawing.Size(528, 144);
            this._ugPaymentHistory.SupportThemes = false;
            this._ugPaymentHistory.TabIndex = 3;
            this._ugPaymentHistory.Text = "Payment History";
            // 
            // _utmBillPaymet
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this._utmBillPaymet.Appearance = appearance11;
            this._utmBillPaymet.DockWithinContainer = this;
            this._utmBillPaymet.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this._utmBillPaymet.LockToolbars = true;
            this._utmBillPaymet.MdiMergeable = false;
            this._utmBillPaymet.ShowFullMenusDelay = 500;
            this._utmBillPaymet.ShowQuickCustomizeButton = false;
            this._utmBillPaymet.ShowShortcutsInToolTips = true;
            this._utmBillPaymet.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.ToolbarsManager;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowText;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "toolbar";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool7});
            this._utmBillPaymet.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance14.Image = ((object)(resources.GetObject("appearance12.Image")));
            _ButtonTool_Excel.SharedProps.AppearancesSmall.Appearance = appearance14;
            _ButtonTool_Excel.SharedProps.Caption = "Export to Excel";
            _ButtonTool_Excel.SharedProps.Visible = false;
            appearance17.Image = ((object)(resources.GetObject("appearance13.Image")));
            _ButtonTool1.SharedProps.AppearancesSmall.Appearance = appearance17;
            _ButtonTool1.SharedProps.Caption = "Create Account";
            _ButtonTool1.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F2;
            appearance20.Image = ((object)(resources.GetObject("appearance14.Image")));
            _ButtonTool2.SharedProps.AppearancesSmall.Appearance = appearance20;
            _ButtonTool2.SharedProps.Caption = "Make Payment";
            _ButtonTool2.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F4;
            appearance21.Image = ((object)(resources.GetObject("appearance15.Image")));
            _ButtonTool3.SharedProps.AppearancesSmall.Appearance = appearance21;
            _ButtonTool3.SharedProps.Caption = "View Payment";
            _ButtonTool3.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F3;
            appearance23.Image = ((object)(resources.GetObject("appearance16.Image")));
            _ButtonTool7.SharedProps.AppearancesSmall.Appearance = appearance23;
            _ButtonTool7.SharedProps.Caption = "Refersh Customer Info";
            _ButtonTool7.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F5;
            this._utmBillPaymet.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            _ButtonTool_Excel,
            _ButtonTool1,
            _ButtonTool2,
            _ButtonTool3,
            _ButtonTool7});
            this._utmBillPaymet.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this._utmBillPaymet_ToolClick);
            // 
            // excelHelperAccount
            // 
            this.excelHelperAccount.ExportColumns.AddRange(new ExcelHelper.ExportColumn[] {
            this.exportBillId,
            this.exportFriendlyName,
            this.exportBillerName,
            this.exportCustomerName,
            this.exportAccountNumber});
            this.excelHelperAccount.HeaderCellFormat.BackColor = System.Drawing.Color.Transparent;
            this.excelHelperAccount.ReportCaption = "Account History";
            this.excelHelperAccount.ReportName = "AccountHistory";
            // 
            // exportBillId
            // 
            this.exportBillId.Caption = "Bill Id";
            this.exportBillId.ColumnName = "BillId";
            // 
            // exportFriendlyName
            // 
            this.exportFriendlyName.Caption = "Friendly Name";
            this.exportFriendlyName.ColumnName = "FriendlyName";
            // 
            // exportBillerName
            // 
            this.exportBillerName.Caption = "Biller Name";
            this.exportBillerName.ColumnName = "BillerName";
            // 
            // exportCustomerName
            // 
            this.exportCustomerName.Caption = "Customer Name";
            this.exportCustomerName.ColumnName = "CustomerName";
            // 
            // exportAccountNumber
            // 
            this.exportAccountNumber.Caption = "Account Number";
            this.exportAccountNumber.ColumnName = "AccountNumber";
            this.exportAccountNumber.Format = "@";
            // 
            // excelHelperPayment
            // 
            this.excelHelperPayment.ExportColumns.AddRange(new ExcelHelper.ExportColumn[] {
            this.exportPaymentBillId,
            this.exportPaymentId,
            this.exportPaymentBillerName,
            this.exportPaymentCustomerName,
            this.exportPaymentAccountNumber,
            this.exportAmount,
            this.exportDueDate});
            this.excelHelperPayment.HeaderCellFormat.BackColor = System.Drawing.Color.Transparent;
            this.excelHelperPayment.ReportCaption = "Payment History";
            this.excelHelperPayment.ReportName = "PaymentHistory";
            // 
            // exportPaymentBillId
            // 
            this.exportPaymentBillId.Caption = "Bill Id";
            this.exportPaymentBillId.ColumnName = "BillId";
            // 
            // exportPaymentId
            // 
            this.exportPaymentId.Caption = "Payment Id";
            this.exportPaymentId.ColumnName = "PaymentId";
            // 
            // exportPaymentBillerName
            // 
            this.exportPaymentBillerName.Caption = "Biller Name";
            this.exportPaymentBillerName.ColumnName = "BillerName";
            // 
            // exportPaymentCustomerName
            // 
            this.exportPaymentCustomerName.Caption = "Customer Name";
            this.exportPaymentCustomerName.ColumnName = "CustomerName";
            // 
            // exportPaymentAccountNumber
            // 
            this.exportPaymentAccountNumber.Caption = "Account Number";
            this.exportPaymentAccountNumber.ColumnName = "AccountNumber";
            this.exportPaymentAccountNumber.Format = "@";
            // 
            // exportAmount
            // 
            this.exportAmount.Caption = "Amount";
            this.exportAmount.ColumnName = "Amount";
            // 
            // exportDueDate
            // 
            this.exportDueDate.Caption = "DueDate";
            this.exportDueDate.ColumnName = "DueDate";
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Left
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Left";
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 370);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this._utmBillPaymet;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Right
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(528, 35);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Right";
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 370);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ToolbarsManager = this._utmBillPaymet;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Top
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Top";
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(528, 35);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this._utmBillPaymet;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 405);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Bottom";
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(528, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this._utmBillPaymet;
            // 
            // _panel1
            // 
            this._panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panel1.Controls.Add(this._ugBillList);
            this._panel1.Controls.Add(this._lblBillRecordsCount);
            this._panel1.Controls.Add(this._splitter1);
            this._panel1.Controls.Add(this._ugPaymentHistory);
            this._panel1.Controls.Add(this._lblPaymentRecordsCount);
            this._panel1.Location = new System.Drawing.Point(0, 64);
            this._panel1.Name = "_panel1";
            this._panel1.Size = new System.Drawing.Size(528, 341);
            this._panel1.TabIndex = 2;
            // 
            // _lblBillRecordsCount
            // 
            this._lblBillRecordsCount.BackColor = System.Drawing.SystemColors.Info;
            this._lblBillRecordsCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._lblBillRecordsCount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._lblBillRecordsCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._lblBillRecordsCount.Location = new System.Drawing.Point(0, 159);
            this._lblBillRecordsCount.Name = "_lblBillRecordsCount";
            this._lblBillRecordsCount.Size = new System.Drawing.Size(528, 16);
            this._lblBillRecordsCount.TabIndex = 1;
            this._lblBillRecordsCount.Text = "Bill Records (0)";
            // 
            // _splitter1
            // 
            this._splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._splitter1.Location = new System.Drawing.Point(0, 175);
            this._splitter1.Name = "_splitter1";
            this._splitter1.Size = new System.Drawing.Size(528, 6);
            this._splitter1.TabIndex = 2;
            this._splitter1.TabStop = false;
            // 
            // _lblPaymentRecordsCount
            // 
            this._lblPaymentRecordsCount.BackColor = System.Drawing.SystemColors.Info;
            this._lblPaymentRecordsCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._lblPaymentRecordsCount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._lblPaymentRecordsCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._lblPaymentRecordsCount.Location = new System.Drawing.Point(0, 325);
            this._lblPaymentRecordsCount.Name = "_lblPaymentRecordsCount";
            this._lblPaymentRecordsCount.Size = new System.Drawing.Size(528, 16);
            this._lblPaymentRecordsCount.TabIndex = 4;
            this._lblPaymentRecordsCount.Text = "Payment Records (0)";
            // 
            // _label1
            // 
            this._label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._label1.Location = new System.Drawing.Point(8, 40);
            this._label1.Name = "_label1";
            this._label1.Size = new System.Drawing.Size(104, 20);
            this._label1.TabIndex = 0;
            this._label1.Text = "Select Customer :";
            this._label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _sbCustomer
            // 
            this._sbCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._sbCustomer.BackColor = System.Drawing.SystemColors.ControlLight;
            this._sbCustomer.DefaultText = " < None >";
            this._sbCustomer.DefaultValue = 0;
            this._sbCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._sbCustomer.Location = new System.Drawing.Point(112, 40);
            this._sbCustomer.Name = "_sbCustomer";
            this._sbCustomer.ReadOnly = true;
            this._sbCustomer.Size = new System.Drawing.Size(408, 20);
            this._sbCustomer.TabIndex = 1;
            this._sbCustomer.Value = 0;
            this._sbCustomer.SelectButtonClickedEvent += new WW.Controls.SelectBox.OnSelectButtonClickedHandler(this._sbCustomer_SelectButtonClickedEvent);
            this._sbCustomer.ResetValueEvent += new WW.Controls.SelectBox.OnResetValueHandler(this._sbCustomer_ResetValueEvent);
            // 
            // BillPaymentHistory
            // 
            this.AcceptButton = null;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(528, 405);
            this.Controls.Add(this._panel1);
            this.Controls.Add(this._sbCustomer);
            this.Controls.Add(this._label1);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom);
            this.MinimumSize = new System.Drawing.Size(472, 392);
            this.Name = "BillPaymentHistory";
            this.Text = "Bill Payment History";
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this._label1, 0);
            this.Controls.SetChildIndex(this._sbCustomer, 0);
            this.Controls.SetChildIndex(this._panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this._ugBillList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ugPaymentHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._utmBillPaymet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.excelHelperAccount.DataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.excelHelperPayment.DataView)).EndInit();
            this._panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region ISelectPage interface implementation

        /// <summary>
        /// Unsubscribes first so that a search page which raises Selected again does not call back
        /// into this form twice. Only the first selected object is used.
        /// </summary>
        private void OnSelectCustomer(object sender, ObjectSelectedEventArgs e)
        {
            ((ISearchPage)sender).Selected -= new ObjectSelectedEventHandler(OnSelectCustomer);

            if (e.SelectedObjects.Length > 0)
                this.UpdateCurSelCustomer((Customer)e.SelectedObjects[0]);
            else
                this.UpdateCurSelCustomer(null);
        }
        #endregion

        #region private Method

        /// <summary>
        /// Clears both grids and the current customer before storing the new one. A failed or empty
        /// selection therefore leaves an empty screen rather than stale rows. With a null customer,
        /// the display and fetch steps each read CurSelCustomer and show its error box.
        /// </summary>
        private void UpdateCurSelCustomer(Customer customer)
        {
            if (!this.InvokeRequired)
            {
                this._sbCustomer_ResetValueEvent();
                this.CurSelCustomer = customer;
                this.SetCurSelCustomerInfo();
                this.GetCurSelCustomerBillPaymentInfo(0, 0);
            }
            else
            {
                UpdateCurSelCustomerDelegate del = new UpdateCurSelCustomerDelegate(this.UpdateCurSelCustomer);
                this.BeginInvoke(del, new object[] { customer });
            }
        }
    
        /// <summary>
        /// Records the row positions to restore and hooks the wait dialog and result handler to the
        /// static BillPaymentOperation events. It starts the lookup, hooks the abort handler, and
        /// only then blocks in DoModal. The result handler must already be attached when
        /// FindCustomerWithPayments runs, or a fast reply would be missed.
        /// </summary>
        private void GetCurSelCustomerBillPaymentInfo(int selectedBillIndex, int selectedPaymentIndex)
        {
            if (this.CurSelCustomer == null)
            {
                // Returning here leaves the remembered row positions and the grids unchanged.
                return;
            }

            this._defaultBill = selectedBillIndex;
            this._defaultPayment = selectedPaymentIndex;

            WaitDialog waitDlg = new WaitDialog("Searching customer with payments.\n\nPlease Wait...", true, ApplicationClient.Instance, 100000);

            // Closes the wait dialog when the operation signals it has finished.
            BillPaymentOperation.BillPaymentOperationFinished += new EventHandler(waitDlg.OnWaitFinished);
            BillPaymentOperation.FindCustomerWithPaymentsFinished += new CustomerWithPaymentsActionHandler(this.OnFindCustomerWithPaymentsFinished);
            BillPaymentOperation.FindCustomerWithPayments(this.CurSelCustomer);

            // If the user aborts the wait, this handler detaches the result subscription so that a
            // late reply does not fill the grids.
            waitDlg.OperationAbort += new EventHandler(this.OnFindCustomerWithPaymentsAbort);

            this.DoModal(waitDlg);
        }

        private void OnFindCustomerWithPaymentsFinished(object sender, CustomerWithPaymentsActionEventArgs ea)
        {
            // The handler removes itself from the static event on the first result, so each lookup
            // fills the grids at most once. Removing a newly created delegate works because
            // delegates compare by target and method.
            BillPaymentOperation.FindCustomerWithPaymentsFinished -= new CustomerWithPaymentsActionHandler(this.OnFindCustomerWithPaymentsFinished);
            this.UpdateBillPaymentInfo(ea.Bills, ea.EvbeLixCustomerID);
        }

        /// <summary>
        /// Undoes both subscriptions tied to this wait: the dialog's abort event and the pending
        /// result handler.
        /// </summary>
        private void OnFindCustomerWithPaymentsAbort(object sender, EventArgs ea)
        {
            ((WaitDialog)sender).OperationAbort -= new EventHandler(this.OnFindCustomerWithPaymentsAbort);
            BillPaymentOperation.FindCustomerWithPaymentsFinished -= new CustomerWithPaymentsActionHandler(this.OnFindCustomerWithPaymentsFinished);
        }

        /// <summary>
        /// Runs on the UI thread, and marshals itself there if needed. It stores the customer
        /// identifier, replaces the bill list, focuses the bill grid and activates row
        /// _defaultBill. If that activation raises AfterRowActivate, the payments of that bill load
        /// with it. The count labels are refreshed last, so they reflect both lists.
        /// </summary>
        private void UpdateBillPaymentInfo(BillEntity[] bills, int evbeLixCustomerID)
        {
            if (!this.InvokeRequired)
            {
                this._evbeLixCustomerID = evbeLixCustomerID;
                this.ChangeBillList(bills);

                this._ugBillList.Focus();

                ViewHelper.SetActiveRow(this._ugBillList, this._defaultBill);
                this.RefreshGridInfo();
            }
            else
            {
                UpdateBillPaymentInfoDelegate del = new UpdateBillPaymentInfoDelegate(this.UpdateBillPaymentInfo);
                this.BeginInvoke(del, new object[] { bills, evbeLixCustomerID });
            }

        }

        private void SetCurSelCustomerInfo()
        {
            if (this.CurSelCustomer == null)
            {
                this._sbCustomer.Text = "";
                this._sbCustomer.Value = 0;
            }
            else
            {
                // The display text is first name, last name, then middle initial, separated by
                // spaces. For example, John, Smith and Q give "John Smith Q". The select box value
                // carries the customer ID.
                this._sbCustomer.Text = this.CurSelCustomer.FirstName.ToString() + " " + this.CurSelCustomer.LastName.ToString() + " " + this.CurSelCustomer.MI.ToString();
                this._sbCustomer.Value = this.CurSelCustomer.CustomerID;
            }
        }

        public void GetExcelDataType(string strExcelDataType)
        {
        }
        #endregion

        #region Event Handle

        private void _utmBillPaymet_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Each case key matches a ButtonTool key set up in InitializeComponent. Any unknown
            // key does nothing.
            switch (e.Tool.Key)
            {
                case "toolbarCreateAccount":
                    {
                        // Continues with the payment in OnManageBillersForm_Closed, once the
                        // biller dialog closes.
                        if (this.CurSelCustomer != null)
                        {
                            ManageBillersDebitCard manageBillersForm = new ManageBillersDebitCard();
                            manageBillersForm.Closed += new EventHandler(this.OnManageBillersForm_Closed);
                            this.DoModal(manageBillersForm);
                        }
                        break;
                    }
                case "toolbarMakePayment":
                    {
                        // Short-circuit order matters here. With no customer, only the customer
                        // error shows. With a customer but no bill row, the bill warning shows
                        // instead.
                        if (this.CurSelCustomer != null && this.CurSelBill != null)
                        {
                            this.MakePayment(this.CurSelBill);
                        }
                        break;
                    }
                case "toolbarViewPayment":
                    {
                        if (this.CurSelCustomer != null && this.CurSelPayment != null)
                        {
                            // CurSelBill is read here as well, so a missing bill row shows its
                            // warning, but the payment view still opens with a null bill.
                            PaymentView paymentView = new PaymentView(this.CurSelPayment, this.CurSelBill, this.CurSelCustomer);
                            this.DoModal(paymentView);
                        }
                        break;
                    }
                case "toolbarExcel":
                    {
                        BillPaymentHistoryExcelExport BPHExportExcel = new BillPaymentHistoryExcelExport(ApplicationClient.Instance);
                        BPHExportExcel.MyEventExcel += new BillPaymentHistoryExcelExport.MyExcel2Handler(this.GetExcelDataType);
                        this.DoModal(BPHExportExcel);
                        break;
                    }
                case "toolbarRefreshCustomerInfo":
                    {
                        // Reloads the current customer and goes back to the first bill and payment
                        // rows. Without a customer, it only shows the error box.
                        this.GetCurSelCustomerBillPaymentInfo(0, 0);
                        break;
                    }
                default: break;
            }
        }

        private void _sbCustomer_SelectButtonClickedEvent()
        {
            // Opens the account search page as a non-modal MDI child. The result comes back later
            // through OnSelectCustomer rather than from this call.
            ISearchPage page = TaskManager.Instance.CallSearchTask("WirelessClient.Manage.Accounts.AccountsManager", "ClientLibrary");
            page.Initialize(null);
            ((Form)page).MdiParent = ApplicationClient.Instance;
            page.Selected += new ObjectSelectedEventHandler(this.OnSelectCustomer);
            ((Form)page).Show();

        }

        /// <summary>
        /// Clears the bill list before the payment list, then the customer, then updates the
        /// counts. After this, every Record label shows (0). UpdateCurSelCustomer also calls it
        /// directly to wipe the screen before each new selection.
        /// </summary>
        private void _sbCustomer_ResetValueEvent()
        {
            this.ChangeBillList(null);
            this.ChangePaymentHistory(null);
            this.CurSelCustomer = null;
            this.RefreshGridInfo();
        }
        #endregion

        #region

        private void OnManageBillersForm_Closed(object sender, EventArgs e)
        {
            ManageBillersDebitCard manageBillersForm = (ManageBillersDebitCard)sender;
            manageBillersForm.Closed -= new EventHandler(this.OnManageBillersForm_Closed);

            // No biller selected means the dialog was dismissed, so no payment form opens.
            if (manageBillersForm.SelectedBiller != null)
            {
                this.MakePayment(manageBillersForm.SelectedBiller, manageBillersForm.AccountNumber);
            }
        }

        /// <summary>
        /// Payment for a newly chosen biller and account rather than an existing bill. The bill row
        /// to restore is set to the first row.
        /// </summary>
        private void MakePayment(BillerEntity biller, string accountNumber)
        {
            this._defaultBill = 0;
            MakePayment makePaymentForm = new MakePayment(this.CurSelCustomer, this._evbeLixCustomerID, biller, null, accountNumber);

            makePaymentForm.Closed += new EventHandler(this.OnMakePayment_Closed);

            this.DoModal(makePaymentForm);
        }

        private void MakePayment(BillEntity bill)
        {
            // Remembers the grid row of the bill being paid, so that OnMakePayment_Closed can
            // reactivate it after the reload.
            int billViewIndex = this.GetBillViewIndex(bill);
            this._defaultBill = billViewIndex;

            MakePayment makePaymentForm = new MakePayment(this.CurSelCustomer, this._evbeLixCustomerID, null, bill, "");

            makePaymentForm.Closed += new EventHandler(this.OnMakePayment_Closed);

            this.DoModal(makePaymentForm);
        }

        private void OnMakePayment_Closed(object sender, EventArgs e)
        {
            MakePayment makePaymentForm = (MakePayment)sender;
            makePaymentForm.Closed -= new EventHandler(this.OnMakePayment_Closed);

            // Data is reloaded only when the payment form reports a completed tender. The saved
            // bill row is restored and the payment grid starts from its first row.
            if (makePaymentForm.TenderComplete)
            {
                this.GetCurSelCustomerBillPaymentInfo(this._defaultBill, 0);
            }
        }

        private void RefreshGridInfo()
        {
            // Both labels show the current list sizes. For example, 3 bills and 2 payments give
            // "Account Records (3)" and "Payment Records (2)".
            this._lblBillRecordsCount.Text = "Account Records (" + this._billCC.Collection.Count.ToString() + ")";
            this._lblPaymentRecordsCount.Text = "Payment Records (" + this._paymentCC.Collection.Count.ToString() + ")";
        }

        private void _ugBillList_AfterRowActivate(object sender, System.EventArgs e)
        {
            // When no bill row is current, the getter has already warned, and the payment grid
            // keeps its previous rows.
            if (this.CurSelBill == null)
            {
                return;
            }

            this.ChangePaymentHistory(this.CurSelBill.Payments);

            ViewHelper.SetActiveRow(this._ugPaymentHistory, this._defaultPayment);

            // Resetting here means later activations, made by the user clicking rows, start at the
            // first payment instead of a stale restored position.
            this._defaultPayment = 0;
            this.RefreshGridInfo();
        }

        #endregion

        #region Helper Function

        /// <summary>
        /// A null array leaves the list empty. Refresh redraws the grid after the bound collection
        /// has been changed in place.
        /// </summary>
        private void ChangeBillList(BillEntity[] bills)
        {
            this._billCC.Collection.Clear();

            if (bills != null)
            {
                this._billCC.Collection.AddRange(bills);
            }

            this._ugBillList.Refresh();
        }

        /// <summary>
        /// Same clear-then-fill pattern as ChangeBillList, applied to the payment list.
        /// </summary>
        private void ChangePaymentHistory(PaymentEntity[] payments)
        {
            this._paymentCC.Collection.Clear();

            if (payments != null)
            {
                this._paymentCC.Collection.AddRange(payments);
            }

            this._ugPaymentHistory.Refresh();
        }

        /// <summary>
        /// Turns a bill into a grid row count in two passes. First, it finds the bill's position in
        /// the collection by ID, which equals Count if no ID matches. Then it counts grid rows in
        /// enumeration order until one has that Index. For example, a bill at collection position 2
        /// with rows enumerated with Index 0, 1, 2 returns 2.
        /// </summary>
        private int GetBillViewIndex(BillEntity bill)
        {
            int index = 0;
            foreach (BillEntity tempBill in this._billCC.Collection)
            {
                if (tempBill.ID == bill.ID)
                {
                    break;
                }
                index++;
            }

            int billViewIndex = 0;
            foreach (UltraGridRow row in this._ugBillList.Rows)
            {
                if (row.Index == index)
                {
                    return billViewIndex;
                }
                else
                {
                    billViewIndex++;
                }
            }

            // No row matched, for example because the bill's ID is not in the collection, so the
            // index equals Count and no row carries it.
            return -1;
        }
        #endregion
    }
}
