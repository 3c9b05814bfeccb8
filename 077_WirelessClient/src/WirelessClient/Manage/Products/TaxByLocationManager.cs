/*
 * Lists the tax codes of each store in a grid and lets the user change the selected code's rate or
 * rate bands, agency name and tax account, then saves them with a spTaxCodes_Modify request. On
 * load the form requests the full list and merges the reply into the shared application dataset,
 * and a filtered view over its vw_TaxByStore table feeds the upper grid. Selecting a row copies
 * its agency and account into the editors and calls LoadTaxCaps to fill the lower grid. Two
 * configuration flags set _enableTaxCaps: when it is on, the lower grid holds From/To/TaxValue
 * bands from the server, which ValidateTaxCaps keeps contiguous; when it is off, the grid holds a
 * single rate row built locally. Saving first validates, then snapshots the values, sends them,
 * and writes them back into the selected row when the server accepts them.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using MelreVex.Wireless.Client;
using wscommon;
using WirelessClient.CommonLibrary.Permissions;

namespace WirelessClient.Manage.Products
{
	/// <summary>
	/// Summary description for TaxByLocationManager.
	/// </summary>
	public class TaxByLocationManager : WirelessBaseForm
	{
        /// <summary>
        /// Localization helper fetched in the constructor after the access check, so it stays null
        /// on an instance whose access was refused.
        /// </summary>
        private MelreVex.Wireless.Client.Localization.LocalizationHelper Lhlp;

        #region Class members

        #region Constant and lookup data
		/// <summary>
		/// Links btnAction to its own screen-function signature; it is built and checked once, in
		/// the constructor.
		/// </summary>
		private WirelessClient.CommonLibrary.Permissions.ScreenFunctionPermissionManager sfpManager;

        #endregion

        #region DataSource
        /// <summary>
        /// Filtered view over the shared vw_TaxByStore table that backs dgTaxCodes;
        /// cbxStores_SelectedIndexChanged replaces its RowFilter. ValidateTaxCaps declares a local
        /// with the same name that points at the caps grid's view instead.
        /// </summary>
        private DataView dv;
	    #endregion
        #endregion

        #region Constructor and Form loading methods
		/// <summary>
		/// The signature is set before the access check. When access is not Allowed, the
		/// constructor returns before InitializeComponent, so that instance has no controls, view
		/// or permission manager.
		/// </summary>
		public TaxByLocationManager(ApplicationClient applicationClient)
		{
			this.applicationClient = applicationClient;
			MdiParent = applicationClient;
            this.Signature = "M008A011";
            if (this.isAccessAllowed() != wscommon.Accessible.Allowed)
                return;

            Lhlp = this.GetLocalizationHelper();

            // The controls exist only after this call, so every binding below has to follow it.
            InitializeComponent();
            
            DataTable tbl = ApplicationClient.dataset.vw_TaxByStore;
            // The column is made writable because onResponse writes the saved rate back into the
            // selected row's TaxValue cell.
            tbl.Columns["TaxValue"].ReadOnly = false;
            dv = new DataView(tbl);
            // The first filter only hides rows whose TaxID is 0. The store combo later replaces it
            // with TaxID>0, optionally narrowed to one store.
            dv.RowFilter = "TaxID<>0";

            // Binding the view raises the grid's InitializeLayout, which maps store IDs to names
            // and sets the captions.
            dgTaxCodes.DataSource = dv;

            // The combo lists only the stores this user may reach for the screen's signature. Its
            // ID values become SelectedKey, which cbxStores_SelectedIndexChanged puts into the row
            // filter.
            cbxStores.DataSource = this.applicationClient.MyPermissionManager.GetAllowedStoresForItemDataTable(new wscommon.UserAccessControl.ItemSignature("M008A011"), false, true);
            cbxStores.DisplayMember = "NickName";
            cbxStores.ValueMember = "ID";


            sfpManager = new ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);
            // Registers the Set button under a sub-signature of the screen;
            // CheckManagedItemsPermissions then applies the user's rights to it.
            sfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M008A011S001F001"), this.btnAction, true, true);
            sfpManager.CheckManagedItemsPermissions();

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            IsDefaultLanguage();
        }

        /// <summary>
        /// Disposing the designer container also releases the context menu, because the menu was
        /// created with that container; the base form then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

		private Infragistics.Win.UltraWinGrid.UltraGrid dgTaxCodes;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnAction;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Store selector; its SelectedKey drives the tax codes filter.
		/// </summary>
		public WW.Controls.DropDownBox cbxStores;
		private System.Windows.Forms.GroupBox groupBox3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTaxAccount;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTaxAgencyName;
		///<summary>
		///Required designer variable.
		///</summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tax caps grid control.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid dgTaxCaps;
        /// <summary>
        /// Tax caps validation checker.
        /// </summary>
        private bool _enableTaxCaps = false;
        /// <summary>
        /// Context menu strip for dgTaxCaps grid.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip mnuTaxCaps;
        /// <summary>
        /// Only item of mnuTaxCaps; clicking it removes the active band and re-runs the band
        /// repair.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuTaxCapsDeleteRow;
        /// <summary>
        /// Upper bound for band amounts. ValidateTaxCaps removes a just-edited row whose value is
        /// above it, and it stretches or appends the last band so that band ends exactly here.
        /// </summary>
        private const Decimal MAX_TAX_CAP_VALUE = 99999.99M;

        #endregion
        /// <summary>
        /// Designer layout. The tax codes grid is read-only with single-row selection, while the
        /// caps grid allows edits and new rows and carries the delete menu. valueList1 sits at
        /// index 0 of the codes grid's value lists, and dgTaxCodes_InitializeLayout later fills it
        /// with store names. The base form's btnAccept is also positioned here.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label lblTaxAgencyName;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxByLocationManager));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(12340295);
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(12340295);
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("Select");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("Clear");
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAction = new System.Windows.Forms.Button();
            this.dgTaxCodes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgTaxCaps = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.mnuTaxCaps = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuTaxCapsDeleteRow = new System.Windows.Forms.ToolStripMenuItem();
            this.txtTaxAccount = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTaxAgencyName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbxStores = new WW.Controls.DropDownBox();
            this.label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            lblTaxAgencyName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgTaxCodes)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTaxCaps)).BeginInit();
            this.mnuTaxCaps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxAgencyName)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            //
            // btnAccept
            //
            this.btnAccept.TabIndex = 2;
            this.btnAccept.Location = new System.Drawing.Point(12, 121);
            //
            // label1
            //
            label1.Location = new System.Drawing.Point(0, 152);
            label1.Name = "lblTaxAccount";
            label1.Size = new System.Drawing.Size(114, 18);
            label1.TabIndex = 16;
            label1.Text = "Tax Account";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lblTaxAgencyName
            //
            lblTaxAgencyName.Location = new System.Drawing.Point(-3, 126);
            lblTaxAgencyName.Name = "lblTaxAgencyName";
            lblTaxAgencyName.Size = new System.Drawing.Size(119, 18);
            lblTaxAgencyName.TabIndex = 14;
            lblTaxAgencyName.Text = "Tax Agency Name";
            lblTaxAgencyName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // btnClose
            //
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(474, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 25);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // btnAction
            //
            this.btnAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAction.Image = ((System.Drawing.Image)(resources.GetObject("btnAction.Image")));
            this.btnAction.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAction.Location = new System.Drawing.Point(474, 125);
            this.btnAction.Name = "btnAction";
            this.btnAction.Size = new System.Drawing.Size(88, 25);
            this.btnAction.TabIndex = 3;
            this.btnAction.Text = "Set";
            this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
            //
            // dgTaxCodes
            //
            this.dgTaxCodes.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BorderColor = System.Drawing.Color.LightGray;
            appearance2.FontData.SizeInPoints = 8F;
            this.dgTaxCodes.DisplayLayout.Appearance = appearance2;
            appearance1.BackColor = System.Drawing.Color.SlateGray;
            appearance1.BackColor2 = System.Drawing.Color.Silver;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.Color.SlateGray;
            appearance1.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance1.FontData.BoldAsString = "False";
            appearance1.FontData.SizeInPoints = 9.25F;
            appearance1.ForeColor = System.Drawing.Color.White;
            appearance1.TextHAlignAsString = "Left";
            this.dgTaxCodes.DisplayLayout.CaptionAppearance = appearance1;
            this.dgTaxCodes.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgTaxCodes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgTaxCodes.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.dgTaxCodes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgTaxCodes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance6.BackColor = System.Drawing.Color.Gainsboro;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance6.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance6.ForeColor = System.Drawing.Color.Black;
            this.dgTaxCodes.DisplayLayout.Override.HeaderAppearance = appearance6;
            this.dgTaxCodes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgTaxCodes.DisplayLayout.Override.NullText = "";
            appearance7.BackColor = System.Drawing.Color.AliceBlue;
            appearance7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgTaxCodes.DisplayLayout.Override.RowAlternateAppearance = appearance7;
            appearance9.BackColor = System.Drawing.Color.Ivory;
            appearance9.FontData.SizeInPoints = 8F;
            appearance9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgTaxCodes.DisplayLayout.Override.RowAppearance = appearance9;
            appearance11.ForeColor = System.Drawing.Color.White;
            this.dgTaxCodes.DisplayLayout.Override.RowSelectorAppearance = appearance11;
            this.dgTaxCodes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgTaxCodes.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
            appearance13.BackColor = System.Drawing.Color.LightSlateGray;
            appearance13.ForeColor = System.Drawing.Color.White;
            this.dgTaxCodes.DisplayLayout.Override.SelectedRowAppearance = appearance13;
            this.dgTaxCodes.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgTaxCodes.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgTaxCodes.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook1.Appearance = appearance19;
            appearance20.BackColor = System.Drawing.SystemColors.Control;
            appearance20.ForeColor = System.Drawing.Color.Black;
            scrollBarLook1.ButtonAppearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance21.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.ThumbAppearance = appearance21;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.TrackAppearance = appearance22;
            this.dgTaxCodes.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgTaxCodes.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            this.dgTaxCodes.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
            this.dgTaxCodes.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgTaxCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTaxCodes.Location = new System.Drawing.Point(5, 56);
            this.dgTaxCodes.Name = "dgTaxCodes";
            this.dgTaxCodes.Size = new System.Drawing.Size(572, 136);
            this.dgTaxCodes.TabIndex = 1;
            this.dgTaxCodes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgTaxCodes_InitializeLayout);
            this.dgTaxCodes.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgTaxCodes_AfterSelectChange);
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(5, 375);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(572, 48);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.dgTaxCaps);
            this.groupBox2.Controls.Add(this.txtTaxAccount);
            this.groupBox2.Controls.Add(label1);
            this.groupBox2.Controls.Add(this.txtTaxAgencyName);
            this.groupBox2.Controls.Add(lblTaxAgencyName);
            this.groupBox2.Controls.Add(this.btnAction);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(5, 192);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(572, 183);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            //
            // dgTaxCaps
            //
            this.dgTaxCaps.ContextMenuStrip = this.mnuTaxCaps;
            this.dgTaxCaps.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance31.BackColor = System.Drawing.Color.White;
            appearance31.BorderColor = System.Drawing.Color.LightGray;
            appearance31.FontData.SizeInPoints = 8F;
            this.dgTaxCaps.DisplayLayout.Appearance = appearance31;
            appearance3.BackColor = System.Drawing.Color.SlateGray;
            appearance3.BackColor2 = System.Drawing.Color.Silver;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.Color.SlateGray;
            appearance3.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance3.FontData.BoldAsString = "False";
            appearance3.FontData.SizeInPoints = 9.25F;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.TextHAlignAsString = "Left";
            this.dgTaxCaps.DisplayLayout.CaptionAppearance = appearance3;
            this.dgTaxCaps.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgTaxCaps.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.dgTaxCaps.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.dgTaxCaps.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgTaxCaps.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            appearance28.BackColor = System.Drawing.Color.Gainsboro;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance28.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance28.ForeColor = System.Drawing.Color.Black;
            this.dgTaxCaps.DisplayLayout.Override.HeaderAppearance = appearance28;
            this.dgTaxCaps.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.dgTaxCaps.DisplayLayout.Override.NullText = "";
            appearance29.BackColor = System.Drawing.Color.AliceBlue;
            appearance29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgTaxCaps.DisplayLayout.Override.RowAlternateAppearance = appearance29;
            appearance30.BackColor = System.Drawing.Color.Ivory;
            appearance30.FontData.SizeInPoints = 8F;
            appearance30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgTaxCaps.DisplayLayout.Override.RowAppearance = appearance30;
            appearance32.ForeColor = System.Drawing.Color.White;
            this.dgTaxCaps.DisplayLayout.Override.RowSelectorAppearance = appearance32;
            this.dgTaxCaps.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgTaxCaps.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
            appearance33.BackColor = System.Drawing.Color.LightSlateGray;
            appearance33.ForeColor = System.Drawing.Color.White;
            this.dgTaxCaps.DisplayLayout.Override.SelectedRowAppearance = appearance33;
            this.dgTaxCaps.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgTaxCaps.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgTaxCaps.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook2.Appearance = appearance34;
            appearance35.BackColor = System.Drawing.SystemColors.Control;
            appearance35.ForeColor = System.Drawing.Color.Black;
            scrollBarLook2.ButtonAppearance = appearance35;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance36.ForeColor = System.Drawing.Color.White;
            scrollBarLook2.ThumbAppearance = appearance36;
            appearance37.BackColor = System.Drawing.SystemColors.Control;
            appearance37.ForeColor = System.Drawing.Color.White;
            scrollBarLook2.TrackAppearance = appearance37;
            this.dgTaxCaps.DisplayLayout.ScrollBarLook = scrollBarLook2;
            this.dgTaxCaps.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            valueList2.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            this.dgTaxCaps.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList2});
            this.dgTaxCaps.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgTaxCaps.Location = new System.Drawing.Point(0, 9);
            this.dgTaxCaps.Name = "dgTaxCaps";
            this.dgTaxCaps.Size = new System.Drawing.Size(380, 110);
            this.dgTaxCaps.TabIndex = 18;
            this.dgTaxCaps.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgTaxCaps_AfterCellUpdate);
            this.dgTaxCaps.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.dgTaxCaps_Error);
            //
            // mnuTaxCaps
            //
            this.mnuTaxCaps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTaxCapsDeleteRow});
            this.mnuTaxCaps.Name = "mnuTaxCaps";
            this.mnuTaxCaps.Size = new System.Drawing.Size(134, 26);
            //
            // mnuTaxCapsDeleteRow
            //
            this.mnuTaxCapsDeleteRow.Name = "mnuTaxCapsDeleteRow";
            this.mnuTaxCapsDeleteRow.Size = new System.Drawing.Size(133, 22);
            this.mnuTaxCapsDeleteRow.Text = "Delete Row";
            this.mnuTaxCapsDeleteRow.Click += new System.EventHandler(this.mnuTaxCapsDeleteRow_Click);
            //
            // txtTaxAccount
            //
            this.txtTaxAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance40.BackColor = System.Drawing.Color.White;
            this.txtTaxAccount.Appearance = appearance40;
            this.txtTaxAccount.BackColor = System.Drawing.Color.White;
            editorButton3.Key = "Select";
            editorButton3.Text = "...";
            editorButton4.Key = "Clear";
            editorButton4.Text = "X";
            this.txtTaxAccount.ButtonsRight.Add(editorButton3);
            this.txtTaxAccount.ButtonsRight.Add(editorButton4);
            this.txtTaxAccount.Location = new System.Drawing.Point(117, 152);
            this.txtTaxAccount.MaxLength = 100;
            this.txtTaxAccount.Name = "txtTaxAccount";
            this.txtTaxAccount.ReadOnly = true;
            this.txtTaxAccount.Size = new System.Drawing.Size(266, 21);
            this.txtTaxAccount.TabIndex = 17;
            this.txtTaxAccount.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtTaxAccount_EditorButtonClick);
            this.txtTaxAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTaxAccount_KeyDown);
            //
            // txtTaxAgencyName
            //
            this.txtTaxAgencyName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTaxAgencyName.Location = new System.Drawing.Point(117, 125);
            this.txtTaxAgencyName.MaxLength = 100;
            this.txtTaxAgencyName.Name = "txtTaxAgencyName";
            this.txtTaxAgencyName.Size = new System.Drawing.Size(266, 21);
            this.txtTaxAgencyName.TabIndex = 15;
            this.txtTaxAgencyName.TextChanged += new System.EventHandler(this.txtTaxAgencyName_TextChanged);
            //
            // groupBox3
            //
            this.groupBox3.Controls.Add(this.cbxStores);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(5, 5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(572, 51);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            //
            // cbxStores
            //
            this.cbxStores.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbxStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStores.Location = new System.Drawing.Point(64, 16);
            this.cbxStores.Name = "cbxStores";
            this.cbxStores.SelectedKey = ((long)(0));
            this.cbxStores.Size = new System.Drawing.Size(188, 21);
            this.cbxStores.TabIndex = 1;
            this.cbxStores.SelectedIndexChanged += new System.EventHandler(this.cbxStores_SelectedIndexChanged);
            //
            // label2
            //
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(4, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "Store:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TaxByLocationManager
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(582, 428);
            this.Controls.Add(this.dgTaxCodes);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MinimumSize = new System.Drawing.Size(590, 398);
            this.Name = "TaxByLocationManager";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "Tax By Location Manager";
            this.Load += new System.EventHandler(this.TaxByLocationManager_Load);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.dgTaxCodes, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgTaxCodes)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTaxCaps)).EndInit();
            this.mnuTaxCaps.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaxAgencyName)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Screen Loading!
        /// <summary>
        /// Resets the account editor to the no-account state, reads the mode flag, then asks the
        /// server for the whole store tax list. _enableTaxCaps is set before the send, so
        /// LoadTaxCaps, which runs from the reply, sees the right mode.
        /// </summary>
        private void TaxByLocationManager_Load(object sender, System.EventArgs e)
		{
			txtTaxAccount.Text = string.Empty;
			// DBNull in Tag means no account is chosen; btnAction_Click, selectAccount and
			// dgTaxCodes_AfterSelectChange all test or set Tag against DBNull.Value.
			txtTaxAccount.Tag = DBNull.Value;
			txtTaxAccount.Modified = false;

            RequestMessage req = new RequestMessage("sp_execute", "spTaxByStore_GetList");
			req.addReturnTable("vw_TaxByStore");

            // Band mode is on only when both configuration flags are true.
            _enableTaxCaps = (Boolean)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.EnableTaxCap") &&
                             (Boolean)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.NewDiscountMode");

            this.SendRequest(new onResponseFunctionPointer(onResponseLoadRecords), req.ToString() );

		}

        /// <summary>
        /// Replaces the contents of the shared vw_TaxByStore table with the server reply, then
        /// selects the first visible row and loads its caps. An exception while parsing or merging
        /// is logged and not shown to the user.
        /// </summary>
        private void onResponseLoadRecords(string response)
        {
			if (TryResponse(response))
			{
				try
				{
					// dv and dgTaxCodes are bound to this shared table, so clearing it and merging
					// into it refreshes the grid without rebinding.
					ApplicationClient.dataset.vw_TaxByStore.Clear();

                    ResponseMessage resMessage = ResponseMessage.RestoreObject(response);
                    
                    using (DataSet tempDataSet = new DataSet())
                    {
                        // The reply data is XML. It is read into a throwaway dataset, merged into
                        // the application dataset, and the using block then disposes the throwaway
                        // copy.
                        tempDataSet.ReadXml( new StringReader(resMessage.Data) );
                        WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(ApplicationClient.dataset, tempDataSet);
                    }

                    // Rows counts only the rows the current filter lets through. When the filter
                    // leaves none, nothing is selected and the caps grid keeps its old contents.
                    if (dgTaxCodes.Rows.Count > 0)
                    {
                        Infragistics.Win.UltraWinGrid.UltraGridRow row = dgTaxCodes.Rows.GetItem(0);
                        row.Selected = true;
                        row.Activate();
                        dgTaxCodes.Focus();

                        LoadTaxCaps();
                    }

				}
				catch(Exception ex)
				{
					ApplicationClient.WriteExceptionToLog(ex);
				}
			}
		}
		#endregion 

        #region Button clicks
        private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Checks the selection and the caps, builds the spTaxCodes_Modify request from the
		/// selected row and the editors, and passes snapshots of the sent values to the callback.
		/// </summary>
		private void btnAction_Click(object sender, System.EventArgs e)
		{
			// With no row selected, the user gets a prompt and nothing is sent.
			if (0 == dgTaxCodes.Selected.Rows.Count)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.NoSelectionStateSelectOption),
					ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

            // This is a strict pass (allowChanges false): it only checks and never edits. Any gap,
            // overlap, missing value or rate with more than four decimals fails it.
            if (!ValidateTaxCaps(false, false))
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.TaxRateValueIncorrect), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Each band needs its own rate, so two bands at 5 fail even when their ranges differ.
            if (!ValidateDublicatePercentsTaxCaps())
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.DuplicateTaxCapPercentage), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            
            RequestMessage req = new RequestMessage("sp_execute", "spTaxCodes_Modify");
			req.addParameter("TaxID", dgTaxCodes.Selected.Rows[0].Cells["TaxID"].Value);
            req.addParameter("TaxShortName", dgTaxCodes.Selected.Rows[0].Cells["TaxShortName"].Value);
            req.addParameter("TaxFullName", dgTaxCodes.Selected.Rows[0].Cells["TaxFullName"].Value);
			req.addParameter("LocationID", dgTaxCodes.Selected.Rows[0].Cells["StoreID"].Value);
			// The code is always saved as active.
			req.addParameter("Active", "Y");

            // Both branches send the highest band rate as TaxValue. Band mode sends every band as
            // XML, and plain mode wraps the single rate in one band. For example, bands
            // 0.01–100.00 at 5 and 100.01–99999.99 at 7 send a TaxValue of 7.
            if (_enableTaxCaps)
            {
                req.addParameter("TaxValue", GetTaxCapValue());
                req.addParameter("TaxXml", GetTaxCapsXml());
            }
            else
            {
                req.addParameter("TaxValue", GetTaxCapValue());
                req.addParameter("TaxXml", GetTaxCapsXmlValue(GetTaxCapValue()));
            }

            // An empty agency name is sent as DBNull, not as an empty string.
            if (String.Empty != txtTaxAgencyName.Text)
            {
                req.addParameter("TaxAgencyName", txtTaxAgencyName.Text);
            }
            else
            {
                req.addParameter("TaxAgencyName", DBNull.Value);
            }
            // Tag holds either a boxed int account ID or DBNull; only a real ID is converted and
            // sent.
            if (DBNull.Value != txtTaxAccount.Tag)
            {
                req.addParameter("AccountID", Convert.ToInt32(txtTaxAccount.Tag));
            }
            else
            {
                req.addParameter("AccountID", DBNull.Value);
            }

            req.addParameter("ModifiedUser", ApplicationClient.Instance.UserName);
			//[OI41864]
            req.addParameter("TaxJurisdictionId", DBNull.Value);

            req.addReturnValue("RetValue");

            // The row and the editor values are captured now because the reply arrives later, when
            // the selection or the editors may have changed. The callback writes these copies, not
            // the current UI state.
            Infragistics.Win.UltraWinGrid.UltraGridRow savedRow = dgTaxCodes.Selected.Rows[0];
            Decimal savedTaxValue = GetTaxCapValue();
            object savedAccountID = txtTaxAccount.Tag;
            String savedAccountText = txtTaxAccount.Text;
            String savedAgencyName = txtTaxAgencyName.Text;
            // The button is disabled only when the request was actually sent; onResponse turns it
            // back on whatever the reply says.
            if (this.SendRequest(new onResponseFunctionPointer(delegate(string response) { onResponse(response, savedRow, savedTaxValue, savedAccountID, savedAccountText, savedAgencyName); }), req.ToString()))
            {
                btnAction.Enabled = false;
            }

		}

		/// <summary>
		/// Re-enables Set. On success it copies the saved rate, account ID, account text and agency
		/// name into the shared table row, so the grid shows them without a reload. The inherited
		/// flags in the row are left as they were.
		/// </summary>
		private void onResponse(string response, Infragistics.Win.UltraWinGrid.UltraGridRow savedRow, Decimal savedTaxValue, object savedAccountID, String savedAccountText, String savedAgencyName)
		{
            btnAction.Enabled = true;

            if (TryResponse(response))
            {
                try
                {
                    savedRow.Cells["TaxValue"].Value = savedTaxValue;
                    savedRow.Cells["AccountID"].Value = savedAccountID;
                    savedRow.Cells["AccountNumberWithName"].Value = savedAccountText;
                    savedRow.Cells["TaxAgencyName"].Value = savedAgencyName;
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }

		}
		#endregion 

        #region Changing the location selection
        /// <summary>
        /// Key 0 shows every store, and any other key narrows the list to one store; for example,
        /// key 12 gives the filter TaxID&gt;0 and StoreID=12. Caps are then reloaded for whatever
        /// row is still selected, or the caps grid is cleared when none is.
        /// </summary>
        private void cbxStores_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( cbxStores.SelectedKey != 0 )
			{
                dv.RowFilter = "TaxID>0 and StoreID=" + cbxStores.SelectedKey.ToString();
			}
			else
			{
                dv.RowFilter = "TaxID>0";
			}
            
            LoadTaxCaps();
		}
		#endregion 

        #region Initialize
        /// <summary>
        /// Fills the first value list with store ID to nickname pairs so the StoreID column shows
        /// names. It then hides the key and flag columns and sets captions and widths.
        /// </summary>
        private void dgTaxCodes_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// Index 0 is the valueList1 that InitializeComponent added.
			Infragistics.Win.ValueList storesList = dgTaxCodes.DisplayLayout.ValueLists[0];            

            foreach (DataRow storeRow in ApplicationClient.dataset.stores.Rows)
            {
                Infragistics.Win.ValueListItem item = new Infragistics.Win.ValueListItem();
                item.DataValue = Convert.ToInt32(storeRow["ID"]);
                item.DisplayText = Convert.ToString(storeRow["Nick"]);
                storesList.ValueListItems.Add(item);
            }

            dgTaxCodes.DisplayLayout.ValueLists.Add(storesList);
            e.Layout.Bands[0].Columns["StoreID"].ValueList = dgTaxCodes.DisplayLayout.ValueLists[0];

			// The hidden columns (TaxID, AccountID and both inherited flags) are still read by the
			// selection handler, clearAccount and the save.
			e.Layout.Bands[0].Columns["TaxID"].Hidden = true;
            e.Layout.Bands[0].Columns["TaxShortName"].Header.Caption = "Tax Short Name";
            e.Layout.Bands[0].Columns["TaxShortName"].Width = 110;
            e.Layout.Bands[0].Columns["TaxFullName"].Header.Caption = "Tax Full Name";
            e.Layout.Bands[0].Columns["TaxFullName"].Width = 150;
            e.Layout.Bands[0].Columns["TaxValue"].Header.Caption = "Tax Percent";
            // The backslash makes the percent sign literal instead of scaling by 100, so 7.25
            // shows as 7.2500 %.
            e.Layout.Bands[0].Columns["TaxValue"].Format = "##0.0000 \\%";

            e.Layout.Bands[0].Columns["StoreID"].Header.Caption = "Store Name";
            e.Layout.Bands[0].Columns["StoreID"].Width = 125;

            e.Layout.Bands[0].Columns["AccountID"].Hidden = true;
            e.Layout.Bands[0].Columns["IsAccountInherited"].Hidden = true;
            e.Layout.Bands[0].Columns["IsAgencyNameInherited"].Hidden = true;

            e.Layout.Bands[0].Columns["AccountNumberWithName"].Header.Caption = "Tax Account";
            e.Layout.Bands[0].Columns["TaxAgencyName"].Header.Caption = "Tax Agency Name";
		}

		/// <summary>
		/// Loads caps for the newly selected row and copies its agency name, account text and
		/// account ID into the editors. DBNull becomes empty text, or DBNull in Tag.
		/// </summary>
		private void dgTaxCodes_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			if ( 0 == dgTaxCodes.Selected.Rows.Count )
			{
				return;
			}

            LoadTaxCaps();

            if ((DBNull.Value != dgTaxCodes.Selected.Rows[0].Cells["TaxAgencyName"].Value))
            {
                txtTaxAgencyName.Text = Convert.ToString(dgTaxCodes.Selected.Rows[0].Cells["TaxAgencyName"].Value);
            }
            else
            {
                txtTaxAgencyName.Text = string.Empty;
            }

            if (DBNull.Value != dgTaxCodes.Selected.Rows[0].Cells["AccountNumberWithName"].Value)
            {
                txtTaxAccount.Text = Convert.ToString(dgTaxCodes.Selected.Rows[0].Cells["AccountNumberWithName"].Value);
            }
            else
            {
                txtTaxAccount.Text = string.Empty;
            }

            // Tag keeps the raw ID that the save sends; the text is only what the user sees.
            if (DBNull.Value != dgTaxCodes.Selected.Rows[0].Cells["AccountID"].Value)
            {
                txtTaxAccount.Tag = Convert.ToInt32(dgTaxCodes.Selected.Rows[0].Cells["AccountID"].Value);
            }
            else
            {
                txtTaxAccount.Tag = DBNull.Value;
            }

            // Inherited values are drawn gray and the row's own values black. When a flag is
            // DBNull, the editor keeps the colour from the previously selected row.
            if (DBNull.Value != dgTaxCodes.Selected.Rows[0].Cells["IsAgencyNameInherited"].Value)
            {
                Boolean isAgencyNameInherited = (Boolean) dgTaxCodes.Selected.Rows[0].Cells["IsAgencyNameInherited"].Value;
                txtTaxAgencyName.Appearance.ForeColor = (isAgencyNameInherited)? Color.Gray : Color.Black;
            }
            if (DBNull.Value != dgTaxCodes.Selected.Rows[0].Cells["IsAccountInherited"].Value)
            {
                Boolean isAccountInherited = (Boolean)dgTaxCodes.Selected.Rows[0].Cells["IsAccountInherited"].Value;
                txtTaxAccount.Appearance.ForeColor = (isAccountInherited) ? Color.Gray : Color.Black;
            }
		}
		#endregion 

        #region Process keys
        /// <summary>
        /// Escape closes the form from any focused control; returning true keeps the key from
        /// reaching that control.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
		{
            if (keyData == Keys.Escape)
			{
				this.Close();
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

        /// <summary>
        /// Every text change turns the name black, including the assignment in
        /// dgTaxCodes_AfterSelectChange. That handler sets the inherited colour afterwards, so an
        /// untouched inherited name still shows gray.
        /// </summary>
        private void txtTaxAgencyName_TextChanged(object sender, EventArgs e)
        {
            txtTaxAgencyName.Appearance.ForeColor = Color.Black;
        }
        #endregion

        #region Tax Account
        /// <summary>
        /// The account editor is read-only, so its Select and Clear buttons and the Delete key are
        /// the only ways to change the account.
        /// </summary>
        private void txtTaxAccount_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {

            if ("Select" == e.Button.Key)
            {
                selectAccount(txtTaxAccount);
            }
            else if ("Clear" == e.Button.Key)
            {
                clearAccount(txtTaxAccount);
            }
        }

        private void txtTaxAccount_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyData)
            {
                clearAccount(txtTaxAccount);
            }
        }

        /// <summary>
        /// Loads the accounting assembly by name at run time and calls the static SelectAccount of
        /// its chart-of-accounts type. When an account is already chosen, its ID is passed as a
        /// second argument. A null result leaves the editor as it was.
        /// </summary>
        private void selectAccount(Infragistics.Win.UltraWinEditors.UltraTextEditor editor)
        {

            if (null == editor)
            {
                return;
            }

            //Using the reflection to retrieve an account list.
            var qbAssembly = System.Reflection.Assembly.Load("ValnoLia.Client.QBIntegration");
            var typeComponentCOA = qbAssembly.GetType("ValnoLia.Client.QBIntegration.ChartOfAccountsComponent");
            object accountObject = null;
            if (DBNull.Value == editor.Tag)
            {
                accountObject = typeComponentCOA.GetMethod("SelectAccount", new Type[] { typeof(int) })
                                   .Invoke(null, new object[] { 8 });
            }
            else
            {
                accountObject = typeComponentCOA.GetMethod("SelectAccount", new Type[] { typeof(int), typeof(int) })
                                   .Invoke(null, new object[] { 8, (int)editor.Tag });
            }
            // The result is read as a DataRow with ID, AccountNumber and AccountName columns; for
            // example, number 1200 and name Tax Payable display as 1200 - Tax Payable.
            if (null == accountObject) return;
            DataRow account = (accountObject as DataRow);

            var accoutantID = (int)account["ID"];
            var accoutantNameText = String.Format("{0} - {1}", account["AccountNumber"], account["AccountName"]);

            editor.Text = accoutantNameText;
            editor.Tag = accoutantID;
            // Modified records a user change, and black shows that the account is now the row's
            // own and not inherited.
            editor.Modified = true;
            editor.Appearance.ForeColor = Color.Black;
        }

        /// <summary>
        /// Refuses to clear an inherited account. Otherwise it blanks the editor and asks the
        /// server for the same tax at the parent location, so the editor can show the value that
        /// would now apply.
        /// </summary>
        private void clearAccount(Infragistics.Win.UltraWinEditors.UltraTextEditor editor)
        {
            if (0 == dgTaxCodes.Selected.Rows.Count)
            {
                return;
            }

            // A DBNull flag counts as not inherited.
            if ((DBNull.Value != dgTaxCodes.Selected.Rows[0].Cells["IsAccountInherited"].Value) &&
                (Boolean)dgTaxCodes.Selected.Rows[0].Cells["IsAccountInherited"].Value)
            {
                MessageBox.Show(this, ResManager.GetString(ResourceMessage.TaxAccountInheritedCannotChange), 
                                ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning
                               );
                return;
            }
            
            editor.Text = string.Empty;
            editor.Tag = DBNull.Value;
            editor.Modified = true;

            RequestMessage req = new RequestMessage("sp_execute", "spTaxByStore_GetInfo");

            req.addParameter("TaxID", dgTaxCodes.Selected.Rows[0].Cells["TaxID"].Value);

            // Searches the location list for the row's store to find its parent; if the store is
            // not in the list, 0 is sent as the location.
            int parentLocationID = 0;
            var locationID = (int)dgTaxCodes.Selected.Rows[0].Cells["StoreID"].Value;
            foreach (var location in ValnoLia.Documents.UI.Dictionaries.DictionarySource.GetLocationList())
            {
                if (location.ID == locationID)
                {
                    parentLocationID = location.ParentID;
                    break;
                }
            }
            req.addParameter("LocationID", parentLocationID);
            req.addReturnTable("vw_TaxByStore");
            
            // Only the editor's text and colour are refreshed from this reply. Tag stays DBNull,
            // so a save that follows sends no account ID.
            this.SendRequest(new onResponseFunctionPointer(onResponseLoadRecord), req.ToString());
        }

        /// <summary>
        /// Merges the reply into a fresh typed dataset rather than the shared one, so the main grid
        /// is untouched. The first vw_TaxByStore row, if there is one, sets the account text, drawn
        /// gray when it is inherited.
        /// </summary>
        private void onResponseLoadRecord(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    WW.Common.Data.WirelessDataSet tmpTaxDataSet = new WW.Common.Data.WirelessDataSet();

                    ResponseMessage resMessage = ResponseMessage.RestoreObject(response);

                    using (DataSet tmpTaxCodesDataSet = new DataSet())
                    {
                        tmpTaxCodesDataSet.ReadXml(new StringReader(resMessage.Data));
                        WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(tmpTaxDataSet, tmpTaxCodesDataSet);
                    }

                    if (0 < tmpTaxDataSet.vw_TaxByStore.Count)
                    {
                        txtTaxAccount.Text = (!tmpTaxDataSet.vw_TaxByStore[0].IsAccountNumberWithNameNull()) ? tmpTaxDataSet.vw_TaxByStore[0].AccountNumberWithName : string.Empty;
                        txtTaxAccount.Appearance.ForeColor = (tmpTaxDataSet.vw_TaxByStore[0].IsAccountInherited) ? System.Drawing.Color.Gray : System.Drawing.Color.Black;
                    }
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }
        #endregion

        #region Tax caps
        #region New UI for set untiered tax rate
        /// <summary>
        /// Checks, and when allowChanges is true repairs, the caps table behind the lower grid.
        /// Bands must run in table order from 0.01 to MAX_TAX_CAP_VALUE, each with From below To
        /// and each From exactly 0.01 above the previous To. With allowChanges false it returns
        /// false at the first breach; with true it edits rows in place. validateAfterDelete stops a
        /// closing band from being appended after a deletion.
        /// </summary>
        private Boolean ValidateTaxCaps(Boolean allowChanges, Boolean validateAfterDelete, Infragistics.Win.UltraWinGrid.UltraGridCell updatedCell = null)
        {
            // This local dv shadows the form's field and refers to the caps grid's view, not the
            // tax codes view.
            DataView dv = (DataView)dgTaxCaps.DataSource;

            if (!_enableTaxCaps)
            {
                // With tax caps off an empty table or a missing rate returns false. The rate must
                // be zero or more and have at most four decimals, so 7.25 passes and 7.12345 fails.
                if (dv.Table.Rows.Count == 0 || Convert.IsDBNull(dv.Table.Rows[0][0])) return false;
                Decimal currentValue = (Decimal)(dv.Table.Rows[0][0]);
                if (currentValue >= Decimal.Zero && Math.Round(currentValue, 4) == currentValue) return true;
                return false;
            }

            //Changing DataBind to refresh the grid only for new rows
            if (allowChanges && updatedCell != null && !Convert.IsDBNull(updatedCell.Value))
            {
                dv.Table.AcceptChanges();
                dgTaxCaps.DataBind();
                //To validate if the value dosent exceed 99999.99 in the grid control
                if ((Decimal)updatedCell.Value > MAX_TAX_CAP_VALUE)
                {
                    //Decimal value is increased by Symbol so we are going to delete the row
                    dv.Table.Rows.RemoveAt(updatedCell.Row.Index);
                    dv.Table.AcceptChanges();
                    dgTaxCaps.DataBind();
                }
            }

            // Rows are walked by index because rows can be removed inside the loop. Each removal
            // steps iRow back, so the next pass lands on the row that slid into the freed
            // position.
            for (Int32 iRow = 0; iRow < dv.Table.Rows.Count; iRow++)
            {
                DataRow currentRow = dv.Table.Rows[iRow];
                DataRow prevRow = null;
                if (iRow > 0)
                {
                    prevRow = dv.Table.Rows[iRow - 1];
                }

                if (!Convert.IsDBNull(currentRow["From"]) &&
                    !Convert.IsDBNull(currentRow["To"]) &&
                    !Convert.IsDBNull(currentRow["TaxValue"])
                    )
                {
                    // When From is not below To, repair mode moves the side that was not just
                    // edited. Editing From to 200 while To is 150 sets To to 200.01; editing To to
                    // 150 while From is 200 sets From to 149.99.
                    if ((Decimal)currentRow["From"] >= (Decimal)currentRow["To"])
                    {
                        if (!allowChanges) return false;
                        if (updatedCell != null && updatedCell.Column.Index == dv.Table.Columns.IndexOf(dv.Table.Columns["From"]))
                        {
                            currentRow["To"] = (Decimal)currentRow["From"] + 0.01M;
                        }
                        else
                        {
                            currentRow["From"] = (Decimal)currentRow["To"] - 0.01M;
                        }
                    }
                }
                else
                {
                    // A row with any missing value fails the strict pass; repair mode only fills a
                    // missing rate with zero.
                    if (allowChanges)
                    {
                        if (Convert.IsDBNull(currentRow["TaxValue"])) currentRow["TaxValue"] = Decimal.Zero;
                    }
                    else return false;
                }

                // The strict pass also rejects rates with more than four decimals, such as
                // 5.12345.
                if (!Convert.IsDBNull(currentRow["TaxValue"]) && !allowChanges)
                {
                    Decimal currentValue = (Decimal)currentRow["TaxValue"];
                    if (Math.Round(currentValue, 4) != currentValue) return false;
                }

                // A row with a To but no From is dropped; a row with both missing stays.
                if (Convert.IsDBNull(currentRow["From"]))
                {
                    if (!Convert.IsDBNull(currentRow["To"]))
                    {
                        dv.Table.Rows.Remove(currentRow);
                        --iRow;
                    }
                }
                else if (prevRow != null &&
                         !Convert.IsDBNull(prevRow["To"]) && !Convert.IsDBNull(currentRow["From"]) &&
                         ((Decimal)currentRow["From"] - (Decimal)prevRow["To"]) != 0.01M)
                {
                    // This handles a gap or overlap with the previous band. If the edited cell is
                    // in this row, the previous To becomes this From minus 0.01, and the previous
                    // row is removed if that empties it. Otherwise this From becomes the previous
                    // To plus 0.01. For example, previous To 100.00 and an edited From of 150.00
                    // turn the previous To into 149.99.
                    if (!allowChanges) return false;
                    if (updatedCell != null && updatedCell.Row.Index == dv.Table.Rows.IndexOf(currentRow))
                    {
                        prevRow["To"] = (Decimal)currentRow["From"] - 0.01M;
                        if (!Convert.IsDBNull(prevRow["To"]))
                        {
                            if ((Decimal)prevRow["From"] >= (Decimal)prevRow["To"])
                            {
                                dv.Table.Rows.Remove(prevRow);
                                // Two rows back, because the row before this one was removed and
                                // the row at the current index has shifted down.
                                iRow -= 2;
                            }
                        }
                        else
                        {
                            currentRow["To"] = (Decimal)currentRow["From"] + 0.01M;
                        }
                    }
                    else
                    {
                        currentRow["From"] = (Decimal)prevRow["To"] + 0.01M;
                        if (!Convert.IsDBNull(currentRow["To"]))
                        {
                            if ((Decimal)currentRow["From"] >= (Decimal)currentRow["To"])
                            {
                                dv.Table.Rows.Remove(currentRow);
                                iRow--;
                            }
                        }
                        else
                        {
                            currentRow["To"] = (Decimal)currentRow["From"] + 0.01M;
                        }
                    }
                }
            }

            //Validate Tax caps by Item
            if(dv.Table.Rows.Count > 0) 
            {
                // The first band has to start at 0.01; repair mode forces that value.
                object objCurrentValue = dv.Table.Rows[0]["From"];
                if(!Convert.IsDBNull(objCurrentValue)) 
                {
                    if((Decimal)objCurrentValue != 0.01M) 
                    {
                        if(!allowChanges) return false;
                        dv.Table.Rows[0]["From"] = 0.01M;
                    }
                }
                else
                {
                    if(!allowChanges) return false;
                }
                // The last band has to end at MAX_TAX_CAP_VALUE. With fewer than five rows and no
                // deletion, repair mode appends a zero-rate band from To plus 0.01 up to the
                // maximum. Otherwise it stretches the last To and turns adding off. For example, a
                // last To of 500.00 with three rows adds a band of 500.01–99999.99.
                objCurrentValue = dv.Table.Rows[dv.Table.Rows.Count-1]["To"];
                if(!Convert.IsDBNull(objCurrentValue)) 
                {
                    if((Decimal)objCurrentValue != MAX_TAX_CAP_VALUE) 
                    {
                        if(!allowChanges) return false;
                        //5 is max number of rows
                        if(dv.Table.Rows.Count < 5 && !validateAfterDelete)
                        {
                            //complete the break on the same row
                            DataRow breakRow = dv.Table.NewRow();
                            breakRow["From"] = (Decimal)objCurrentValue + 0.01M;
                            breakRow["To"] = MAX_TAX_CAP_VALUE;
                            breakRow["TaxValue"] = Decimal.Zero;
                            dv.Table.Rows.Add(breakRow);
                        }
                        else 
                        {
                            dv.Table.Rows[dv.Table.Rows.Count - 1]["To"] = MAX_TAX_CAP_VALUE;
                            // Adding stays off until SetTaxCaps or mnuTaxCapsDeleteRow_Click sets
                            // FixedAddRowOnTop again.
                            dgTaxCaps.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
                        }
                        
                    }
                }
                else
                {
                    if(!allowChanges) return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false at the first rate that appears twice. Decimal equality ignores trailing
        /// zeros, so 5 and 5.00 clash. In plain mode the table holds at most one row, so this check
        /// passes there.
        /// </summary>
        private Boolean ValidateDublicatePercentsTaxCaps()
        {
            DataView dv = (DataView)dgTaxCaps.DataSource;
            Dictionary<Decimal, Boolean> dictTaxValues = new Dictionary<Decimal, Boolean>();
            foreach (DataRow currentRow in dv.Table.Rows)
            {
                var value = (Decimal)currentRow["TaxValue"];
                if (!dictTaxValues.ContainsKey(value))
                {
                    dictTaxValues.Add(value, true);
                    continue;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Serializes every band in table order for the TaxXml parameter. Values are formatted with
        /// the invariant culture, so the decimal separator does not follow the machine settings.
        /// </summary>
        private String GetTaxCapsXml()
        {
			// Each band becomes one line such as Item FromAmount="0.01" ToAmount="100.00"
			// TaxValue="5"; a DBNull cell formats as an empty attribute value.
			StringBuilder xmlItems = new StringBuilder();

			xmlItems.AppendLine("<Root>");
			foreach (DataRow taxCapsSegmentRow in ((DataView)dgTaxCaps.DataSource).Table.Rows)
			{
				String item = String.Format(CultureInfo.InvariantCulture, "<Item FromAmount=\"{0}\" ToAmount=\"{1}\" TaxValue=\"{2}\"/>", taxCapsSegmentRow["From"], taxCapsSegmentRow["To"], taxCapsSegmentRow["TaxValue"]);
				xmlItems.AppendLine(item);
			}
			xmlItems.AppendLine("</Root>");
			return xmlItems.ToString();
		}
        #region if new discount mode is implemented and tax caps removed there is a code for it
        /// <summary>
        /// Plain mode wraps one rate in a single band from 0 to 99999. For example, 7.25 gives one
        /// Item whose TaxValue is 7.25, written with the invariant culture.
        /// </summary>
        private String GetTaxCapsXmlValue(Decimal value)
        {
            return String.Format(CultureInfo.InvariantCulture, "<Root><Item FromAmount=\"0\" ToAmount=\"99999\" TaxValue=\"{0}\"/></Root>",value);
        }
        #endregion

        /// <summary>
        /// Load tax caps details from the server.
        /// </summary>
        private void LoadTaxCaps()
        {
            // Band mode asks the server for the selected row's bands, or empties the grid when
            // nothing is selected. Plain mode builds the single rate row locally without a
            // request. Errors are logged and not shown.
            try
            {
                if (_enableTaxCaps)
                {
                    if (IsTaxCodesRowSelected())
                    {
                        var request = new RequestMessage("sp_execute", "spTaxByStoreCap_Get");
                        request.addParameter("LocationID", dgTaxCodes.Selected.Rows[0].Cells["StoreID"].Value);
                        request.addParameter("TaxID", dgTaxCodes.Selected.Rows[0].Cells["TaxID"].Value);
                        request.addReturnTable("TaxCaps");
                        // The Set button stays off while the request is in flight, and comes back
                        // on when the response arrives, or at once if the request was not sent.
                        btnAction.Enabled = false;
                        if (!SendRequest(new onResponseFunctionPointer(SetTaxCaps), request.ToString()))
                        {
                            btnAction.Enabled = true;
                        }
                    }
                    else
                    {
                        ((DataView)dgTaxCaps.DataSource).Table.Rows.Clear();
                        dgTaxCaps.DataBind();
                    }
                }
                else
                {
                    //Redesign of the tax cap columns and validations
                    SetTaxCapsValue();
                }
            }
            catch(Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Check if any row in Tax code is selected.
        /// </summary>
        /// <returns>True if row is selected, false otherwise.</returns>
        private bool IsTaxCodesRowSelected()
        {
            return this.dgTaxCodes.Selected != null && this.dgTaxCodes.Selected.Rows.Count > 0;
        }

        /// <summary>
        /// Set the tax caps details to the dataview.
        /// </summary>
        /// <param name="response">String response representation from the server.</param>
        private void SetTaxCaps(String response)
        {
            // Set is re-enabled first, so a failed reply does not leave it off.
            btnAction.Enabled = true;
            if (TryResponse(response))
            {
                var responseMessage = ResponseMessage.RestoreObject(response);
                var dataSet = new DataSet();
                dataSet.ReadXml(new StringReader(responseMessage.Data));
                // The band table is rebuilt each time: the server's bands as they arrive, or one
                // band from 0.01 to the maximum at the row's own rate when the server sends none,
                // or no rows when nothing is selected. The grid is then rebound and its three
                // columns set up; From is disabled because ValidateTaxCaps derives it from the
                // previous To.
                if(_enableTaxCaps)
                {
                    var taxCapsTemp = new DataTable("taxCaps");
                    taxCapsTemp.Columns.Add("From", typeof(Decimal));
                    taxCapsTemp.Columns.Add("To", typeof(Decimal));
                    taxCapsTemp.Columns.Add("TaxValue", typeof(Decimal));
                    DataView dvTaxCaps;
                    if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow item in dataSet.Tables[0].Rows)
                        {
                            DataRow dr = taxCapsTemp.NewRow();
                            dr["From"] = (Decimal)item["FromAmount"];
                            dr["To"] = (Decimal)item["ToAmount"];
                            // The rate is parsed from its text, while the amounts are cast
                            // directly, so FromAmount and ToAmount have to arrive typed as
                            // decimals.
                            dr["TaxValue"] = Decimal.Parse(item["TaxValue"].ToString());
                            taxCapsTemp.Rows.Add(dr);
                        }
                    }
                    else if (IsTaxCodesRowSelected())
                    {
                        DataRow dr = taxCapsTemp.NewRow();
                        dr["From"] = 0.01M;
                        dr["To"] = MAX_TAX_CAP_VALUE;
                        dr["TaxValue"] = dgTaxCodes.Selected.Rows[0].Cells["TaxValue"].Value;
                        taxCapsTemp.Rows.Add(dr);
                    }
                    else
                    {
                        taxCapsTemp.Rows.Clear();
                    }
                    dvTaxCaps = new DataView(taxCapsTemp);
                    dgTaxCaps.DataSource = dvTaxCaps;
                    dgTaxCaps.DataBind();
                    // The fixed add row sits above the bands. ValidateTaxCaps may later turn
                    // adding off once it stretches the last band to the maximum.
                    dgTaxCaps.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
                    dgTaxCaps.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;

                    Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColumn = dgTaxCaps.DisplayLayout.Bands[0].Columns[0];
                    ugcColumn.Header.Caption = "From";
                    ugcColumn.Header.VisiblePosition = 0;
                    ugcColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    // Amounts show a dollar sign, group separators and two decimals, so 1234.5
                    // shows as $1,234.50.
                    ugcColumn.Format = "$###,##0.00";
                    ugcColumn.Width = (dgTaxCaps.Width / 3);

                    Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColumn1 = dgTaxCaps.DisplayLayout.Bands[0].Columns[1];
                    ugcColumn1.Header.Caption = "To";
                    ugcColumn1.Header.VisiblePosition = 1;
                    ugcColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    ugcColumn1.Format = "$###,##0.00";
                    ugcColumn1.Width = (dgTaxCaps.Width / 3);

                    Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColumn2 = dgTaxCaps.DisplayLayout.Bands[0].Columns[2];
                    ugcColumn2.Header.Caption = "Tax Value";
                    ugcColumn2.Header.VisiblePosition = 2;
                    ugcColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    ugcColumn2.Format = "##0.0000 \\%";
                    ugcColumn2.Width = (dgTaxCaps.Width / 3); 
                }

            }
        }
        //Redesign of the tax cap columns and validations
        private void SetTaxCapsValue()
        {
            // Plain mode uses a one-column table with one row holding the selected code's rate, or
            // no rows when nothing is selected; the grid is rebound to a new view each time.
            var taxCaps = new DataTable("taxCaps")
            {
                Columns =
                           {
                               {"TaxValue",typeof(Decimal)},
                           }

            };
            DataRow dr = taxCaps.NewRow();
            taxCaps.Rows.Add(dr);
            var dataView = new DataView(taxCaps);

            if (IsTaxCodesRowSelected())
            {
                var value = dgTaxCodes.Selected.Rows[0].Cells["TaxValue"].Value;
                if (value != null)
                {
                    dataView.Table.Rows[0]["TaxValue"] = value;
                }
                else
                {
                    dataView.Table.Rows[0]["TaxValue"] = Decimal.Zero;
                }
            }
            else
            {
                taxCaps.Rows.Clear();
            }
            dgTaxCaps.DataSource = dataView;

            dgTaxCaps.DataBind();

            Infragistics.Win.UltraWinGrid.UltraGridColumn column = dgTaxCaps.DisplayLayout.Bands[0].Columns[0];
            column.Header.Caption = "Tax Value";
            column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            column.Format = "##0.0000 \\%";
            // The nn.nnnn mask matches the four-decimal limit that ValidateTaxCaps checks in plain
            // mode.
            column.MaskInput = "nn.nnnn";
            column.Width = (dgTaxCaps.Width / 3);
        }


        /// <summary>
        /// Get the maximum tax cap value from the grid.
        /// </summary>
        /// <returns>Maximum tax value from the grid.</returns>
        private decimal GetTaxCapValue()
        {
            // Band mode returns the highest band rate, starting from zero, so rates 5, 7.5 and 6
            // give 7.5. Plain mode parses the first cell's text, and text that does not parse,
            // such as an empty cell, gives 0. An empty grid gives 0 in either mode.
            if (dgTaxCaps.Rows.Count > 0)
            {
                if (_enableTaxCaps)
                {
                    var dv = (DataView)dgTaxCaps.DataSource;
                    var maxTaxValue = default(decimal);

                    foreach (DataRow drTemp in dv.Table.Rows)
                    {
                        var currentValue = (decimal)drTemp["TaxValue"];

                        if (currentValue > maxTaxValue)
                        {
                            maxTaxValue = currentValue;
                        }
                    }

                    return maxTaxValue;
                }
                else
                {
                    var temp = default(decimal);
                    decimal.TryParse(dgTaxCaps.Rows[0].Cells[0].Value.ToString(), out temp);
                    return temp;
                }
            }
            else
            {
                return 0M;
            }
        }

        /// <summary>
        /// Trigger after any tax cap grid cell is updated.
        /// </summary>
        private void dgTaxCaps_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Each committed edit runs the repairing pass with the edited cell, so the value the
            // user typed stays and its neighbour moves. The changes are then accepted and the grid
            // rebound to show them. In plain mode the pass only checks.
            DataView dv = (DataView)dgTaxCaps.DataSource;
            ValidateTaxCaps(true, false, e.Cell);
            dv.Table.AcceptChanges();
            dgTaxCaps.DataBind();
        }

        /// <summary>
        /// Menu strip "Delete row" option is clicked.
        /// </summary>
        private void mnuTaxCapsDeleteRow_Click(object sender, EventArgs e)
        {
            // Removes the active band unless it is the only one, then repairs with
            // validateAfterDelete so neighbours move instead of a new band being added. Deleting
            // the middle of 0.01–100.00, 100.01–500.00 and 500.01–99999.99 moves the third From to
            // 100.01. Deleting the last band stretches the new last To to the maximum.
            if (dgTaxCaps.ActiveRow != null)
            {
                DataView dv = (DataView)dgTaxCaps.DataSource;
                if (dv.Table.Rows.Count > 1)
                {
                    // The index check keeps RemoveAt inside the table.
                    if (dgTaxCaps.ActiveRow.Index < dv.Table.Rows.Count)
                    {
                        dv.Table.Rows.RemoveAt(dgTaxCaps.ActiveRow.Index);
                        ValidateTaxCaps(true, true);
                        dv.Table.AcceptChanges();
                        dgTaxCaps.DataBind();
                        //otherwise allow add new shows behind
                        dgTaxCaps.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
                    }
                }
                else
                {// Show message if only one row is present in the grid, window that is grid should contain atleast one record
                    MessageBox.Show("In the grid should be at least one row", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
        }

        /// <summary>
        /// Error event raised when unhandled exception occurs in Tax caps grid.
        /// </summary>
        private void dgTaxCaps_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            // Only this exact conversion message from the grid is replaced with a shorter one;
            // every other error keeps its text.
            if (e.ErrorText == "Unable to update the data value: Value could not be converted to System.Decimal.")
            {
                e.ErrorText = "Please enter a valid decimal value";
            }
        }
        #endregion
        #endregion
    }
}
