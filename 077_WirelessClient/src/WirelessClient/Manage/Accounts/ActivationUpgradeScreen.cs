/*
 * Shows the plan records of one activation line in a read-only grid and lets the user add, modify
 * or delete them. The constructor checks access and links the three action buttons to permission
 * signatures. The Load handler then asks the server for the line's rows, limited to the stores the
 * user may see, and merges the reply into the form's dataset. The record with the highest ID is
 * treated as the current plan: it is drawn in bold, it can't be deleted here, and
 * GetCurrentUpgradeRecord returns it. Upgrade and Modify open ActivationUpgradeEntryScreen
 * modally; its callbacks patch the local table and pass the plan details on to this form's own
 * listeners through the Raise methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;

using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Client.Localization;

using Infragistics.Win.UltraWinGrid;

using WirelessClient.CommonLibrary.Permissions;

using WW.Common.Data;

using wscommon;

namespace WirelessClient.Manage.Accounts
{
    public class ActivationUpgradeScreen : WirelessBaseForm
    {
        /// <summary>
        /// Line whose records are listed. It is assigned at the end of the constructor, so it stays
        /// 0 when access is refused. It feeds the Load filter and both entry screens.
        /// </summary>
        public long lineNumber;
        public ActivationScreen activationScreen;
        /// <summary>
        /// Holds each action button with its function signature. AfterSelectChange passes it the
        /// store of the selected row.
        /// </summary>
        private ScreenFunctionPermissionManager sfpManagerDG;
        public DataView dv;
        System.Windows.Forms.Button btnUpgrade;
        System.Windows.Forms.Button btnEdit;
        System.Windows.Forms.Button btnDelete;
        System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components;
        System.Windows.Forms.Panel pnlButtons;
        System.Windows.Forms.Panel pnlDataGrid;
        System.Windows.Forms.StatusBar sbrUpgrades;
        System.Windows.Forms.GroupBox gbxButtons;
        /// <summary>
        /// Bound in InitializeComponent to the vw_activation_details table. AllowUpdate is off, so
        /// changes come only through the entry screen or the delete request, never through cell
        /// editing.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid dgUpgrades;
        public DataView dView;

        public ActivationUpgradeScreen(ActivationScreen activationScreen, long lineNumber)
        {
            this.activationScreen = activationScreen;

            // The permission manager used below is read from this client, so it must be set before
            // the permissions block.
            this.applicationClient = activationScreen.applicationClient;

            this.MdiParent = this.activationScreen.applicationClient;

            // Screen signature. The button signatures below add F001 to F003 to it, and Load asks
            // which stores are allowed for this same value.
            this.Signature = "M002A001S006";

            // The screen builds only when this returns Accessible.AllowSuccess; any other value returns
            // before InitializeComponent, leaving every control null. The entry screen is tested
            // the same way before DoModal.
            if (isAccessAllowed() != Accessible.AllowSuccess)
                return;

            InitializeComponent();

            #region Permissions

            sfpManagerDG = new ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);

            // Each button is registered with its own function signature. The flag passed is false
            // for Upgrade and true for Edit and Delete.
            sfpManagerDG.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S006F001"), this.btnUpgrade, false);
            sfpManagerDG.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S006F002"), this.btnEdit, true);
            sfpManagerDG.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S006F003"), this.btnDelete, true);

            // Applies the registered permissions once at construction; AfterSelectChange later
            // gives the same manager the selected row's store.
            this.sfpManagerDG.CheckManagedItemsPermissions();

            #endregion

            // Reached only when access succeeded; see the lineNumber field.
            this.lineNumber = lineNumber;
        }

        public event OnPlanUpgradeCompleletedDelegate OnPlanUpgradeCompleletedEvent;

        /// <summary>
        /// Passes a finished upgrade on to this form's listeners. DynamicInvoke takes the arguments
        /// as an object array in the delegate's parameter order, so the array must match that
        /// signature. With no subscribers, the null check turns the call into a no-op.
        /// </summary>
        public void RaiseOnPlanUpgradeCompleletedEvent(long iLineNumber, int ActivationDetailID, int storeID,
            int servicePlanID, DateTime changeDate, string planDescription,
            int contractTermID, int contractTypeID, int commissionItemID)
        {
            if (this.OnPlanUpgradeCompleletedEvent != null)
            {
                this.OnPlanUpgradeCompleletedEvent.DynamicInvoke(new object[] { iLineNumber, ActivationDetailID, storeID, servicePlanID, changeDate, planDescription,
                    contractTermID, contractTypeID, commissionItemID });
            }
        }

        public event OnPlanUpgradeRecordUpdatedDelegate OnPlanUpgradeRecordUpdatedEvent;

        /// <summary>
        /// Same null-checked DynamicInvoke pattern as the completed event, for listeners of record
        /// updates.
        /// </summary>
        public void RaiseOnPlanUpgradeRecordUpdatedEvent(long iLineNumber, int ActivationDetailID, int storeID,
            int servicePlanID, DateTime changeDate, string planDescription,
            int contractTermID, int contractTypeID, int commissionItemID)
        {
            if (this.OnPlanUpgradeRecordUpdatedEvent != null)
            {
                this.OnPlanUpgradeRecordUpdatedEvent.DynamicInvoke(new object[] { iLineNumber, ActivationDetailID, storeID, servicePlanID, changeDate, planDescription,
                    contractTermID, contractTypeID, commissionItemID });
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Also reached directly from btnCancel_Click, which disposes the form to close it.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the controls and the grid layout. Hidden columns carry keys and audit fields that
        /// the code reads but users don't see. The two value lists added to
        /// DisplayLayout.ValueLists become indexes 0 and 1, which dgUpgrades_InitializeLayout fills
        /// with stores and carriers, so their order here must stay as it is.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationUpgradeScreen));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("vw_activation_details", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("lineNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("activationTypeID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ActivationTypeName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ChangeDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("servicePlan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("planDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("accessFee");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("includedMinutes");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cityOfService");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TermID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("contractTerms");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("commissionreceived");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StoreID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("carrier_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("network");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedTS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModifiedUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModifiedTS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EqupmentRebateReceived");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractItems");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractItemsName");
            Infragistics.Win.Appearance appearance1d = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance1c = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(6056960);
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(61885127);
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.gbxButtons = new System.Windows.Forms.GroupBox();
            this.pnlDataGrid = new System.Windows.Forms.Panel();
            this.dgUpgrades = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.sbrUpgrades = new System.Windows.Forms.StatusBar();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.gbxButtons.SuspendLayout();
            this.pnlDataGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgUpgrades)).BeginInit();
            this.SuspendLayout();
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnUpgrade.Image = ((System.Drawing.Image)(resources.GetObject("btnUpgrade.Image")));
            this.btnUpgrade.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpgrade.Location = new System.Drawing.Point(86, 16);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(184, 24);
            this.btnUpgrade.TabIndex = 1;
            this.btnUpgrade.Text = "Upgrade/Downgrade Plan";
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(276, 16);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(136, 24);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Modify Selected";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(420, 16);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(104, 24);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(532, 16);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.gbxButtons);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(5, 176);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(646, 48);
            this.pnlButtons.TabIndex = 7;
            // 
            // gbxButtons
            // 
            this.gbxButtons.Controls.Add(this.btnUpgrade);
            this.gbxButtons.Controls.Add(this.btnDelete);
            this.gbxButtons.Controls.Add(this.btnEdit);
            this.gbxButtons.Controls.Add(this.btnCancel);
            this.gbxButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbxButtons.Location = new System.Drawing.Point(0, 0);
            this.gbxButtons.Name = "gbxButtons";
            this.gbxButtons.Size = new System.Drawing.Size(646, 48);
            this.gbxButtons.TabIndex = 6;
            this.gbxButtons.TabStop = false;
            // 
            // pnlDataGrid
            // 
            this.pnlDataGrid.Controls.Add(this.dgUpgrades);
            this.pnlDataGrid.Controls.Add(this.sbrUpgrades);
            this.pnlDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDataGrid.Location = new System.Drawing.Point(5, 5);
            this.pnlDataGrid.Name = "pnlDataGrid";
            this.pnlDataGrid.Size = new System.Drawing.Size(646, 171);
            this.pnlDataGrid.TabIndex = 8;
            // 
            // dgUpgrades
            // 
            this.dgUpgrades.DataSource = this.dataset_internal.vw_activation_details;
            this.dgUpgrades.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.LightGray;
            appearance1.FontData.SizeInPoints = 8F;
            this.dgUpgrades.DisplayLayout.Appearance = appearance1;
            ultraGridColumn24.Header.VisiblePosition = 0;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn25.Header.VisiblePosition = 1;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn26.Header.VisiblePosition = 2;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn27.Header.Caption = "Contract Type";
            ultraGridColumn27.Header.VisiblePosition = 6;
            ultraGridColumn28.Format = "";
            ultraGridColumn28.Header.Caption = "Change Date";
            ultraGridColumn28.Header.VisiblePosition = 8;
            ultraGridColumn28.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridColumn29.Header.Caption = "Service Plan";
            ultraGridColumn29.Header.VisiblePosition = 5;
            ultraGridColumn29.Width = 168;
            ultraGridColumn30.Header.Caption = "Description";
            ultraGridColumn30.Header.VisiblePosition = 9;
            ultraGridColumn31.Format = "$####0.00";
            ultraGridColumn31.Header.Caption = "Monthly Fee";
            ultraGridColumn31.Header.VisiblePosition = 10;
            ultraGridColumn31.NullText = "0.00";
            ultraGridColumn32.Header.Caption = "Included Minutes";
            ultraGridColumn32.Header.VisiblePosition = 11;
            ultraGridColumn32.NullText = "99999";
            ultraGridColumn33.Header.VisiblePosition = 12;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn34.Header.VisiblePosition = 13;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn35.Header.Caption = "Contract Term";
            ultraGridColumn35.Header.VisiblePosition = 7;
            ultraGridColumn36.Header.Caption = "Commission Received";
            ultraGridColumn36.Header.VisiblePosition = 14;
            ultraGridColumn36.NullText = "N";
            ultraGridColumn37.Header.Caption = "Store";
            ultraGridColumn37.Header.VisiblePosition = 15;
            ultraGridColumn38.Header.Caption = "Carrier";
            ultraGridColumn38.Header.VisiblePosition = 4;
            ultraGridColumn38.Width = 164;
            ultraGridColumn39.Header.VisiblePosition = 16;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn40.Header.VisiblePosition = 17;
            ultraGridColumn40.Hidden = true;
            ultraGridColumn41.Header.VisiblePosition = 18;
            ultraGridColumn41.Hidden = true;
            ultraGridColumn42.Header.VisiblePosition = 19;
            ultraGridColumn42.Hidden = true;
            ultraGridColumn43.Header.VisiblePosition = 20;
            ultraGridColumn43.Hidden = true;
            ultraGridColumn44.Header.VisiblePosition = 21;
            ultraGridColumn44.Hidden = true;
            ultraGridColumn45.Header.Caption = "Equipment Rebate";
            ultraGridColumn45.Header.VisiblePosition = 22;
            ultraGridColumn45.NullText = "N";
            ultraGridColumn46.Header.VisiblePosition = 23;
            ultraGridColumn46.Hidden = true;
            ultraGridColumn47.Header.Caption = "Type";
            ultraGridColumn47.Header.VisiblePosition = 3;
            ultraGridColumn47.Width = 141;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47});
            this.dgUpgrades.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance10.BackColor = System.Drawing.Color.SlateGray;
            appearance10.BackColor2 = System.Drawing.Color.Silver;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.BorderColor = System.Drawing.Color.SlateGray;
            appearance10.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance10.FontData.BoldAsString = "False";
            appearance10.FontData.SizeInPoints = 9.25F;
            appearance10.ForeColor = System.Drawing.Color.White;
            appearance10.TextHAlign = Infragistics.Win.HAlign.Left;
            this.dgUpgrades.DisplayLayout.CaptionAppearance = appearance10;
            this.dgUpgrades.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgUpgrades.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.dgUpgrades.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.dgUpgrades.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgUpgrades.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance11.BackColor = System.Drawing.Color.Gainsboro;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance11.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance11.ForeColor = System.Drawing.Color.Black;
            this.dgUpgrades.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.dgUpgrades.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgUpgrades.DisplayLayout.Override.NullText = "";
            appearance1d.BackColor = System.Drawing.Color.AliceBlue;
            appearance1d.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgUpgrades.DisplayLayout.Override.RowAlternateAppearance = appearance1d;
            appearance4.BackColor = System.Drawing.Color.Ivory;
            appearance4.FontData.SizeInPoints = 8F;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgUpgrades.DisplayLayout.Override.RowAppearance = appearance4;
            appearance5.ForeColor = System.Drawing.Color.White;
            this.dgUpgrades.DisplayLayout.Override.RowSelectorAppearance = appearance5;
            this.dgUpgrades.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgUpgrades.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
            appearance6.BackColor = System.Drawing.Color.LightSlateGray;
            appearance6.ForeColor = System.Drawing.Color.White;
            this.dgUpgrades.DisplayLayout.Override.SelectedRowAppearance = appearance6;
            this.dgUpgrades.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgUpgrades.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgUpgrades.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook1.Appearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            appearance8.ForeColor = System.Drawing.Color.Black;
            scrollBarLook1.ButtonAppearance = appearance8;
            appearance1c.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance1c.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.ThumbAppearance = appearance1c;
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            appearance3.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.TrackAppearance = appearance3;
            this.dgUpgrades.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgUpgrades.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance12.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueList1.Appearance = appearance12;
            valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
            appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
            appearance13.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance13.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem1.Appearance = appearance13;
            valueListItem1.DataValue = "Y";
            valueList1.ValueListItems.Add(valueListItem1);
            this.dgUpgrades.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2});
            this.dgUpgrades.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgUpgrades.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgUpgrades.Location = new System.Drawing.Point(0, 0);
            this.dgUpgrades.Name = "dgUpgrades";
            this.dgUpgrades.Size = new System.Drawing.Size(646, 155);
            this.dgUpgrades.TabIndex = 4;
            this.dgUpgrades.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgUpgrades_InitializeLayout);
            this.dgUpgrades.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgUpgrades_AfterSelectChange);
            this.dgUpgrades.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.dgUpgrades_BeforeRowsDeleted);
            this.dgUpgrades.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgUpgrades_KeyDown);
            // 
            // sbrUpgrades
            // 
            this.sbrUpgrades.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbrUpgrades.Location = new System.Drawing.Point(0, 155);
            this.sbrUpgrades.Name = "sbrUpgrades";
            this.sbrUpgrades.Size = new System.Drawing.Size(646, 16);
            this.sbrUpgrades.TabIndex = 1;
            this.sbrUpgrades.Text = "Records:";
            // 
            // ActivationUpgradeScreen
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(656, 229);
            this.Controls.Add(this.pnlDataGrid);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ActivationUpgradeScreen";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "Activation Plan Upgrade/Downgrade";
            this.Load += new System.EventHandler(this.ActivationUpgradeScreen_Load);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.pnlDataGrid, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.gbxButtons.ResumeLayout(false);
            this.pnlDataGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgUpgrades)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Closes the form by disposing it directly; nothing is passed back to the opening screen.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Dispose(true);
        }

        private void ActivationUpgradeScreen_Load(object sender, System.EventArgs e)
        {
            // Comma-separated store IDs the user may see on this screen. When the list is empty no
            // request is sent, so the grid stays empty and the status bar keeps its design text.
            string storesWithAccess = this.applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(new wscommon.UserAccessControl.ItemSignature("M002A001S006"), false);

            if (storesWithAccess.Length > 0)
            {
                SelectMessage msSelect = new SelectMessage("vw_activation_details");
                // The CSV is inserted as it stands. Example: lineNumber 5551234 with stores "3,7"
                // gives " lineNumber=5551234 AND StoreID in (3,7)".
                msSelect.Where = " lineNumber=" + this.lineNumber.ToString() + " AND StoreID in (" + storesWithAccess + ")";

                // The reply is handled in onLoadResponse.
                this.SendRequest(new onResponseFunctionPointer(this.onLoadResponse), msSelect.ToString());
            }
        }

        private void onLoadResponse(string response)
        {
            // When TryResponse rejects the reply, the grid and dataset are left untouched.
            if (this.TryResponse(response))
            {
                try
                {

                    // Clears the activation_details table of the form's dataset before the new
                    // rows are merged.
                    this.dataset.activation_details.Clear();

                    ResponseMessage responseMsg = ResponseMessage.RestoreObject(response);								// convert the xml in ResponseMessage
                    using (DataSet newDataSet = new DataSet())
                    {
                        // The response Data is XML holding the selected rows; ReadXml builds
                        // tables from it.
                        newDataSet.ReadXml(new StringReader(responseMsg.Data));                     // create a dataset with data in it

                        if (newDataSet.Tables.IndexOf("vw_activation_details") != -1)
                            newDataSet.Tables["vw_activation_details"].TableName = "vw_activation_details";

                        // Merges the read tables into this.dataset, matched by the
                        // vw_activation_details table name.
                        CDataSetUtils.MergeColumnDataTypeAware(this.dataset, newDataSet);          // merge the changes from the one dataset in another dataset
                    }
                    // Update the count of records
                    this.sbrUpgrades.Text = this.GetLocalizedString("RecordsWord")
                        + ": " + this.dgUpgrades.Rows.Count.ToString();     // means the Upgrade screen got how many records selected
                    // Must run after the merge so that it sees the new rows.
                    this.HighlightCurrentUpgradeRecord();
                }
                catch (Exception ex)
                {
                    // Failures are only logged; the grid keeps whatever the merge left.
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }

        /// <summary>
        /// Returns the highest ID among the grid rows, or 0 when the grid is empty. This highest ID
        /// is what marks the current plan. Example: rows with IDs 12, 15 and 9 give 15.
        /// </summary>
        private long GetCurrentUpgradeID()
        {
            long currentUpgradeID = 0;

            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.dgUpgrades.Rows)
            {
                if (Convert.ToInt32(row.Cells["ID"].Value) > currentUpgradeID)
                    currentUpgradeID = Convert.ToInt32(row.Cells["ID"].Value);
            }
            return currentUpgradeID;
        }

        /// <summary>
        /// Finds the current plan's row in vw_activation_details by sorting a DataView on ID and
        /// calling Find. Returns null when no row has that ID, for example when the grid is empty
        /// and the ID is 0.
        /// </summary>
        private WirelessDataSet.vw_activation_detailsRow GetCurrentUpgradeRecord() // which means to get the new plan, newest one
        {
            WirelessDataSet.vw_activation_detailsRow upgradeRow = null;
            DataView vwUpgrade = new DataView(this.dataset.vw_activation_details);
            vwUpgrade.Sort = "ID";

            int foundIndex = -1;
            if ((foundIndex = vwUpgrade.Find(this.GetCurrentUpgradeID())) != -1)
            {
                upgradeRow = (WirelessDataSet.vw_activation_detailsRow)vwUpgrade[foundIndex].Row;
            }

            return upgradeRow;
        }
        /// <summary>
        /// Removes bold from every row and bolds the row with the highest ID. It uses the same
        /// strict greater-than test as GetCurrentUpgradeID, so the bold row is the one treated as
        /// current. With no rows, nothing is bolded.
        /// </summary>
        private void HighlightCurrentUpgradeRecord()
        {
            Infragistics.Win.UltraWinGrid.UltraGridRow currentUpgradeRow = null;
            long currentUpgradeID = 0;
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.dgUpgrades.Rows)
            {
                row.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                if (Convert.ToInt32(row.Cells["ID"].Value) > currentUpgradeID)
                {
                    currentUpgradeID = Convert.ToInt32(row.Cells["ID"].Value);
                    currentUpgradeRow = row;
                }
            }
            if (currentUpgradeRow != null) currentUpgradeRow.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                #region Pre-Validations

                // Only the first selected row is used; SelectTypeRow is Single, so there is at
                // most one.
                if (this.dgUpgrades.Selected.Rows.Count == 0)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.PleaseSelectRecordForDelete), ResManager.GetString(ResourceMessage.TaskInfoCaption), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Rows whose commission item name equals the Original item's name can't be removed
                // here.
                if (Convert.ToString(this.dgUpgrades.Selected.Rows[0].Cells["ContractItemsName"].Value).Equals(CommissionItemDictionary.Original.Name))
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.CantDeleteOriginalAssessedComission), ResManager.GetString(ResourceMessage.TaskInfoCaption));
                    return;
                }
                #endregion

                // The current plan (highest ID) can't be deleted here either; the message points
                // the user to Edit.
                if (Convert.ToInt32(this.dgUpgrades.Selected.Rows[0].Cells["ID"].Value) == this.GetCurrentUpgradeID())
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.UseEditToDeleteActivePlan), ResManager.GetString(ResourceMessage.TaskInfoCaption));
                    return;
                }
                if (MessageBox.Show(this, ResManager.GetString(ResourceMessage.ConfirmDeleteSelectedRecord), ResManager.GetString(ResourceMessage.TaskInfoCaption),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                // Deletion runs on the server as a stored procedure call with vCase PLAN and the
                // row ID as key. The grid row is removed only later, in onDeleteResponse.
                RequestMessage rmSave = new RequestMessage("sp_execute", "spActivationAdditionalInfoDelete");
                rmSave.addParameter("vCase", "PLAN");
                rmSave.addParameter("vKey", Convert.ToString(this.dgUpgrades.Selected.Rows[0].Cells["ID"].Value));
                // Delete stays disabled while the request is pending, but only when SendRequest
                // reports that the request was sent.
                if (this.SendRequest(new onResponseFunctionPointer(this.onDeleteResponse), rmSave.ToString()))
                    this.btnDelete.Enabled = false;

            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Re-enables Delete whatever the outcome. On success it moves the selection to a neighbour
        /// row, removes the deleted row locally and re-bolds the current plan. Example: deleting
        /// index 0 of three rows selects index 1, and deleting index 2 also selects index 1. With a
        /// single row, nothing is reselected.
        /// </summary>
        public void onDeleteResponse(string response)
        {
            this.btnDelete.Enabled = true;
            if (this.TryResponse(response))
            {
                // Captured before reselection, because selecting the neighbour replaces
                // Selected.Rows[0].
                UltraGridRow currentRow = this.dgUpgrades.Selected.Rows[0];
                UltraGridRow elementAfterDeleted = null;

                if (this.dgUpgrades.Rows.Count > 1)
                {
                    if (currentRow.Index - 1 < 0)
                    {
                        elementAfterDeleted = this.dgUpgrades.Rows[1];
                    }
                    else
                    {
                        elementAfterDeleted = this.dgUpgrades.Rows[currentRow.Index - 1];
                    }
                    elementAfterDeleted.Selected = true;
                    elementAfterDeleted.Activate();
                }

                // No grid confirmation appears here, because dgUpgrades_BeforeRowsDeleted turns
                // that prompt off.
                currentRow.Delete();
                this.HighlightCurrentUpgradeRecord();
            }
        }

        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            // With an empty grid the button does nothing. Otherwise the entry screen gets the line
            // number and the first row in the grid's current order, in Upgrade mode.
            if (this.dgUpgrades.Rows.Count > 0)
            {
                ActivationUpgradeEntryScreen ActivationUpgradeEntryScreen = new ActivationUpgradeEntryScreen(this.lineNumber, this.dgUpgrades.Rows[0], ActivationUpgradeEntryScreen.ScreenModeType.Upgrade);
                // Subscribed before the dialog is shown, so the callback can arrive while the
                // dialog is open.
                ActivationUpgradeEntryScreen.OnPlanUpgradeCompleletedEvent += new OnPlanUpgradeCompleletedDelegate(OnPlanUpgradeCompleleted);
                // The same access check the constructor makes; when it fails, no dialog is shown.
                if (ActivationUpgradeEntryScreen.isAccessAllowed() == Accessible.AllowSuccess)
                    DoModal(ActivationUpgradeEntryScreen);
            }
        }

        /// <summary>
        /// Adds the new plan record reported by the entry screen. The term and contract type are
        /// looked up in the chosen plan's carrier. Dates are stored as MM/dd/yyyy strings, the
        /// format that OnPlanUpgradeRecordUpdated parses back. If a lookup or field write throws,
        /// the error is logged and no row is added, but highlighting, scrolling and the forwarded
        /// event still run.
        /// </summary>
        private void OnPlanUpgradeCompleleted(long iLineNumber, int ActivationDetailID, int storeID,
                int servicePlanID, DateTime changeDate, string planDescription,
                int contractTermID, int contractTypeID, int commissionItemID)
        {

            try
            {
                DataRow newRow = this.dataset.vw_activation_details.NewRow();

                ServicePlan servicePlan = ServicePlanDictionary.GetServicePlanByID(servicePlanID, true);
                CarrierContractTerm term = servicePlan.OwnerServicePlanGroup.OwnerCarrier.ContractTerms.GetByID(contractTermID);
                CarrierContractType contType = servicePlan.OwnerServicePlanGroup.OwnerCarrier.ContractTypes.GetByID(contractTypeID); // Get one carrier's contract who is the owner of the carrier's plan
                CommissionItem comissionItem = CommissionItemDictionary.GetByID(commissionItemID);

                newRow["ID"] = ActivationDetailID;
                newRow["linenumber"] = iLineNumber;
                newRow["ActivationTypeID"] = contType.Identity;
                newRow["ActivationTypeName"] = contType.Name;
                newRow["ChangeDate"] = changeDate.ToString("MM/dd/yyyy");
                newRow["ServicePlan"] = servicePlan.ServicePlanName;
                newRow["PlanDescription"] = planDescription;
                // DBNull when the plan specifies no fee or minutes, so the grid shows the column's
                // NullText instead of a number.
                newRow["AccessFee"] = servicePlan.MonthlyFeeSpecified ? (object)servicePlan.MonthlyFee : DBNull.Value;
                newRow["IncludedMinutes"] = servicePlan.AirtimeMinutesSpecified ? (object)servicePlan.AirtimeMinutes : DBNull.Value;
                newRow["CityofService"] = servicePlan.ServiceArea;
                newRow["ContractTerms"] = term.Term.ToString();
                newRow["TermID"] = term.Identity;
                newRow["CommissionReceived"] = null;
                newRow["StoreID"] = storeID;
                newRow["carrier_id"] = servicePlan.OwnerServicePlanGroup.OwnerCarrier.Identity;
                newRow["Network"] = servicePlan.Network;
                newRow["PlanID"] = servicePlanID;
                newRow["CreatedTS"] = DateTime.Now.ToString("MM/dd/yyyy");
                newRow["CreatedUser"] = this.applicationClient.UserName;
                newRow["ModifiedUser"] = this.applicationClient.UserName;
                newRow["ModifiedTS"] = DateTime.Now.ToString("MM/dd/yyyy");
                newRow["ContractItems"] = comissionItem.ID;
                newRow["ContractItemsName"] = comissionItem.Name;

                // Adding the row to the bound table shows it in the grid. If its ID is the
                // highest, it becomes the bold current plan.
                this.dataset.vw_activation_details.Rows.Add(newRow);
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }

            this.HighlightCurrentUpgradeRecord();
            this.ScrollUp();

            // Passes the same arguments on to this form's listeners.
            this.RaiseOnPlanUpgradeCompleletedEvent(iLineNumber, ActivationDetailID, storeID, servicePlanID,
                changeDate, planDescription, contractTermID, contractTypeID, commissionItemID);
        }

        /// <summary>
        /// Activates the first cell of the first row to bring the grid to the top. Any exception,
        /// such as when there are no rows, is swallowed.
        /// </summary>
        public void ScrollUp()
        {
            try
            {
                this.dgUpgrades.Rows[0].Cells[0].Activate();
            }
            catch
            {
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {

            // Reuses the delete prompt text when nothing is selected.
            if (this.dgUpgrades.Selected.Rows.Count == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.PleaseSelectRecordForDelete), ResManager.GetString(ResourceMessage.TaskInfoCaption),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            // Modify mode gets the selected row, while Upgrade always gets the first row.
            ActivationUpgradeEntryScreen ActivationUpgradeEntryScreen = new ActivationUpgradeEntryScreen(
                this.lineNumber, this.dgUpgrades.Selected.Rows[0], ActivationUpgradeEntryScreen.ScreenModeType.Modify);
            ActivationUpgradeEntryScreen.OnPlanUpgradeRecordUpdatedEvent += new OnPlanUpgradeRecordUpdatedDelegate(OnPlanUpgradeRecordUpdated);

            if (ActivationUpgradeEntryScreen.isAccessAllowed() == Accessible.AllowSuccess)
                DoModal(ActivationUpgradeEntryScreen);

        }

        /// <summary>
        /// Applies an edit reported by the entry screen to the row with that ID, found through a
        /// DataView sorted on ID. If no row matches, the method returns at once and no event is
        /// raised.
        /// </summary>
        private void OnPlanUpgradeRecordUpdated(long iLineNumber, int ActivationDetailID,
                int storeID, int servicePlanID, DateTime changeDate, string planDescription,
                int contractTermID, int contractTypeID, int commissionItemID)
        {

            try
            {
                DataView vwUpgrade = new DataView(this.dataset.vw_activation_details);
                vwUpgrade.Sort = "ID";

                int foundIndex = vwUpgrade.Find(ActivationDetailID);

                if (foundIndex < 0) return; // No need to update the record

                ServicePlan servicePlan = ServicePlanDictionary.GetServicePlanByID(servicePlanID, true);
                CarrierContractTerm term = servicePlan.OwnerServicePlanGroup.OwnerCarrier.ContractTerms.GetByID(contractTermID);
                CarrierContractType contType = servicePlan.OwnerServicePlanGroup.OwnerCarrier.ContractTypes.GetByID(contractTypeID); // Get one carrier's contract who is the owner of the carrier's plan
                CommissionItem comissionItem = CommissionItemDictionary.GetByID(commissionItemID);

                DataRow updateRow = vwUpgrade[foundIndex].Row;

                updateRow["ContractItems"] = comissionItem.ID;
                updateRow["ContractItemsName"] = comissionItem.Name;

                #region New Plan, modified so that now we won't create new plan again
                updateRow["ChangeDate"] = changeDate.ToString("MM/dd/yyyy");
                updateRow["ServicePlan"] = servicePlan.ServicePlanName;
                updateRow["PlanDescription"] = planDescription;
                updateRow["AccessFee"] = servicePlan.MonthlyFeeSpecified ? (object)servicePlan.MonthlyFee : DBNull.Value;
                updateRow["IncludedMinutes"] = servicePlan.AirtimeMinutesSpecified ? (object)servicePlan.AirtimeMinutes : DBNull.Value;
                updateRow["CityofService"] = servicePlan.ServiceArea;

                updateRow["ContractTerms"] = term.Term.ToString();
                updateRow["TermID"] = term.Identity;
                updateRow["activationTypeID"] = contType.Identity;
                updateRow["ActivationTypeName"] = contType.Name;
                updateRow["CommissionReceived"] = null;
                updateRow["StoreID"] = storeID;
                updateRow["Network"] = servicePlan.Network;
                updateRow["PlanID"] = servicePlanID;
                updateRow["CreatedTS"] = DateTime.Now.ToString("MM/dd/yyyy");
                updateRow["CreatedUser"] = this.applicationClient.UserName;
                updateRow["ModifiedUser"] = this.applicationClient.UserName;
                updateRow["ModifiedTS"] = DateTime.Now.ToString("MM/dd/yyyy");
                #endregion

                // Leaves the row in the Unchanged state, so the table doesn't carry the edit as a
                // pending change.
                updateRow.AcceptChanges();

                // When the edit chose the Original commission item, its contract type is copied to
                // every row. Example: an Original edit to contract type 4 sets activationTypeID 4
                // on all rows.
                if (commissionItemID == CommissionItemDictionary.Original.ID)
                {
                    foreach (WirelessDataSet.vw_activation_detailsRow vr in this.dataset.vw_activation_details)
                    {
                        vr.activationTypeID = contType.Identity;
                        vr.ActivationTypeName = contType.Name;
                        vr.AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }

            // If the edited row is the current plan, its new values are forwarded as a completed
            // upgrade. Otherwise an Original edit may still have changed the current plan's
            // contract type, so the current plan's stored values are forwarded instead. ChangeDate
            // is parsed with the invariant culture because it was written as MM/dd/yyyy.
            if (this.GetCurrentUpgradeID() == ActivationDetailID)
            {
                this.RaiseOnPlanUpgradeCompleletedEvent(iLineNumber, ActivationDetailID, storeID, servicePlanID,
                    changeDate, planDescription, contractTermID, contractTypeID, commissionItemID);
            }
            else if (commissionItemID == CommissionItemDictionary.Original.ID)
            {
                WirelessDataSet.vw_activation_detailsRow currentPlan = this.GetCurrentUpgradeRecord();

                this.RaiseOnPlanUpgradeCompleletedEvent((long)currentPlan.lineNumber, currentPlan.ID, currentPlan.StoreID,
                    currentPlan.PlanID, DateTime.Parse(currentPlan.ChangeDate, System.Globalization.CultureInfo.InvariantCulture), currentPlan.planDescription,
                    currentPlan.TermID, currentPlan.activationTypeID, currentPlan.ContractItems);
            }
        }

        /// <summary>
        /// Localizes the N NullText of the two flag columns and the fee format. It then fills the
        /// designer's value lists: list 0 with stores for storeID, each ID shown as Nick and added
        /// after the designer's Y item; list 1 with carriers for carrier_id, each Identity shown as
        /// Name.
        /// </summary>
        private void dgUpgrades_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns["EqupmentRebateReceived"].NullText = this.GetLocalizedString("NWord");
            e.Layout.Bands[0].Columns["commissionreceived"].NullText = this.GetLocalizedString("NWord");

            LocalizationHelper localizationHelper = this.GetLocalizationHelper();
            e.Layout.Bands[0].Columns["accessFee"].Format = localizationHelper.LocalizeCurFormat("$##0.00");

            #region Set up Store ValueList

            Infragistics.Win.ValueList vlStore = this.dgUpgrades.DisplayLayout.ValueLists[0];
            foreach (DataRow drStore in ApplicationClient.dataset.stores.Rows)
            {
                Infragistics.Win.ValueListItem item = new Infragistics.Win.ValueListItem();
                item.DataValue = Convert.ToInt32(drStore["ID"]);
                item.DisplayText = Convert.ToString(drStore["Nick"]);
                vlStore.ValueListItems.Add(item);
            }
            this.dgUpgrades.DisplayLayout.ValueLists.Add(vlStore);
            e.Layout.Bands[0].Columns["storeID"].ValueList = this.dgUpgrades.DisplayLayout.ValueLists[0];

            #endregion

            #region Set up Carrier ValueList

            Infragistics.Win.ValueList vlCarrier = this.dgUpgrades.DisplayLayout.ValueLists[1];
            // Get the list of Carriers so that it can just refer to an ID rather than duplicating the
            // name of the carrier over and over
            CarrierDictionary carriers = new CarrierDictionary();
            foreach (Carrier c in carriers.Carriers)
            {
                Infragistics.Win.ValueListItem item = new Infragistics.Win.ValueListItem();
                item.DataValue = c.Identity;
                item.DisplayText = c.Name;
                vlCarrier.ValueListItems.Add(item);
            }
            this.dgUpgrades.DisplayLayout.ValueLists.Add(vlCarrier);
            e.Layout.Bands[0].Columns["carrier_id"].ValueList = this.dgUpgrades.DisplayLayout.ValueLists[1];

            #endregion
        }

        /// <summary>
        /// Gives the permission manager the selected row's store.
        /// </summary>
        private void dgUpgrades_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            sfpManagerDG.SetCurrentStoreID(this.dgUpgrades.Selected.Rows[0].Cells["storeID"].Value);
        }

        /// <summary>
        /// Turns off the grid's own prompt, because btnDelete_Click has already asked the user to
        /// confirm.
        /// </summary>
        private void dgUpgrades_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// Rows therefore leave the grid only through onDeleteResponse, after the server request.
        /// </summary>
        private void dgUpgrades_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Don't allow the deletion to be done by pressing Delete.
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

    }
}
