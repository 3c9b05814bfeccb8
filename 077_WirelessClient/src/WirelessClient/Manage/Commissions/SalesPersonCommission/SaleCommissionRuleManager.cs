/*
 * Windows Forms screen for editing sales-person commission rules, one profile at a time. On load
 * it fetches the profiles into the typed dataset. It then fetches the rule list for the selected
 * profile and builds a tree of items, whose deeper levels load lazily through placeholder children
 * when a node is expanded. Selecting an item fills the method combo and, when a rule exists,
 * requests that rule's tiers into the grid bound to sl_SalesCommissionRuleTiers.
 * FixCommissionLevelsTable keeps the tier ranges contiguous, and Save packs the tiers into a
 * delimited string for a stored procedure. Every server call is asynchronous: each request names
 * its reply handler, and fields such as utItems.Tag and deletingProfileId carry context from a
 * request to its reply.
 */
#pragma warning disable 1591

namespace WirelessClient.Manage.Commissions.SalesPersonCommission
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;
	using System.Resources;
    using System.Globalization;
    using System.ComponentModel.Composition;
    using System.ComponentModel.Composition.Hosting;
    using MelreVex.Wireless.Client;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTree;

	using  WirelessClient.CommonLibrary.Permissions;
    using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;
	/// <summary>
	///	Sales person commission rule manager
	/// </summary>
    public class SaleCommissionRuleManager : WirelessBaseForm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtNewProfile;
		private System.Windows.Forms.Button btnAddProfile;
		private System.Windows.Forms.Button btnDelete;
		/// <summary>
		/// Tree of commission items. The root node at index 0 is created in InitializeComponent and
		/// is only renamed, never removed; item nodes hang below it, and each item node's Tag holds
		/// its SaleCommissionItem.
		/// </summary>
		private Infragistics.Win.UltraWinTree.UltraTree utItems;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbxMethod;
		/// <summary>
		/// Tier grid bound to sl_SalesCommissionRuleTiers. Its rows are edited in place, renumbered
		/// by FixCommissionLevelsTable and serialized by GetRuleTiersString.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid dgRules;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.GroupBox gbxRule;
        private System.Windows.Forms.GroupBox gbxButtons;
        private System.Windows.Forms.LinkLabel lblDeleteLevel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel pnlRuleDetails;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblMethodDescription;
        private System.Windows.Forms.GroupBox gbxRuleDetails;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Bound to sl_SalesCommissionProfiles with ID as the value. The rule-list, lazy-load and
        /// save requests all read the profile id from its SelectedItem row.
        /// </summary>
        private WW.Controls.DropDownBox cbxProfiles;
        /// <summary>
        /// Checked at start, so inactive items are hidden as the nodes are built.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbShowOnlyActive;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Text of the placeholder child added under unexpanded nodes. IsPhantomNodePresent and
        /// RemovePhantomNodePresent recognise a placeholder only by this text.
        /// </summary>
        const string _phantomText = "Please wait...";

        #region "Constructor and destructor"
        /// <summary>
        /// Ties the add, delete and save buttons to function signatures under this screen's
        /// signature. It re-evaluates their state each time CheckManagedItemsPermissions is called.
        /// </summary>
        private WirelessClient.CommonLibrary.Permissions.ScreenFunctionPermissionManager sfpManager;
    
		public SaleCommissionRuleManager(ApplicationClient applicationClient)
		{
            // Runs first, so the Extension import is resolved before any tree building reads it.
            Compose();
			this.applicationClient = applicationClient;
            this.MdiParent = applicationClient;
            // Screen signature checked by isAccessAllowed. The button signatures below extend this
            // same string.
            wscommon.UserAccessControl.ItemSignature mfs = new wscommon.UserAccessControl.ItemSignature("M020A003");
            this.Signature = mfs.OriginalSignature;
            // When access is not Yes, the constructor returns before InitializeComponent, so this
            // instance gets no controls, no dataset and no permission bindings.
            if (isAccessAllowed() != wscommon.Accessible.Yes)
                return;
			//
			// Required for Windows Form Designer support
            
			InitializeComponent();
            // The typed dataset receives every reply merged by this screen. The combo and the grid
            // bind directly to its tables.
            dataset = new WW.Common.Data.WirelessDataSet();


            cbxProfiles.DataSource = dataset.sl_SalesCommissionProfiles;
            cbxProfiles.DisplayMember = "ProfileName";
            cbxProfiles.ValueMember = "ID";

            dgRules.DataSource = dataset.sl_SalesCommissionRuleTiers;

            sfpManager = new WirelessClient.CommonLibrary.Permissions.ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);
            sfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M020A003S001F001"), btnAddProfile, false, true);
            sfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M020A003S001F002"), btnDelete, false, true);
            sfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M020A003S001F003"), btnSave, false, true);
            // Applies the permission rules to the three buttons once they exist.
            sfpManager.CheckManagedItemsPermissions();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SaleCommissionRuleManager));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList( 409434157 );
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList( 409442860 );
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override _override2 = new Infragistics.Win.UltraWinTree.Override();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbShowOnlyActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbxProfiles = new WW.Controls.DropDownBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList( this.components );
            this.txtNewProfile = new System.Windows.Forms.TextBox();
            this.btnAddProfile = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.dgRules = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cbxMethod = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.utItems = new Infragistics.Win.UltraWinTree.UltraTree();
            this.gbxRule = new System.Windows.Forms.GroupBox();
            this.lblMethodDescription = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.gbxRuleDetails = new System.Windows.Forms.GroupBox();
            this.pnlRuleDetails = new System.Windows.Forms.Panel();
            this.gbxButtons = new System.Windows.Forms.GroupBox();
            this.lblDeleteLevel = new System.Windows.Forms.LinkLabel();
            this.btnSave = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowOnlyActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utItems)).BeginInit();
            this.gbxRule.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.gbxRuleDetails.SuspendLayout();
            this.pnlRuleDetails.SuspendLayout();
            this.gbxButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.cbShowOnlyActive );
            this.groupBox1.Controls.Add( this.cbxProfiles );
            this.groupBox1.Controls.Add( this.btnDelete );
            this.groupBox1.Controls.Add( this.label1 );
            this.groupBox1.Controls.Add( this.txtNewProfile );
            this.groupBox1.Controls.Add( this.btnAddProfile );
            this.groupBox1.Controls.Add( this.label2 );
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point( 5, 10 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 630, 118 );
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Profiles";
            // 
            // cbShowOnlyActive
            // 
            this.cbShowOnlyActive.Checked = true;
            this.cbShowOnlyActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowOnlyActive.Location = new System.Drawing.Point( 474, 27 );
            this.cbShowOnlyActive.Name = "cbShowOnlyActive";
            this.cbShowOnlyActive.Size = new System.Drawing.Size( 150, 20 );
            this.cbShowOnlyActive.TabIndex = 7;
            this.cbShowOnlyActive.Text = "Show Only Active Items";
            this.cbShowOnlyActive.CheckedChanged += new System.EventHandler( this.cbShowOnlyActive_CheckedChanged );
            // 
            // cbxProfiles
            // 
            this.cbxProfiles.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(223)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))) );
            this.cbxProfiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxProfiles.Location = new System.Drawing.Point( 52, 22 );
            this.cbxProfiles.Name = "cbxProfiles";
            this.cbxProfiles.SelectedKey = 0;
            this.cbxProfiles.Size = new System.Drawing.Size( 276, 21 );
            this.cbxProfiles.TabIndex = 1;
            this.cbxProfiles.SelectedIndexChanged += new System.EventHandler( this.cbxProfiles_SelectedIndexChanged );
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject( "btnDelete.Image" )));
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point( 348, 24 );
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size( 96, 24 );
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler( this.btnDelete_Click );
            // 
            // label1
            // 
            this.label1.ImageIndex = 0;
            this.label1.ImageList = this.imageList1;
            this.label1.Location = new System.Drawing.Point( 16, 26 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 24, 16 );
            this.label1.TabIndex = 1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject( "imageList1.ImageStream" )));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName( 0, "" );
            this.imageList1.Images.SetKeyName( 1, "" );
            this.imageList1.Images.SetKeyName( 2, "" );
            // 
            // txtNewProfile
            // 
            this.txtNewProfile.Location = new System.Drawing.Point( 52, 72 );
            this.txtNewProfile.Name = "txtNewProfile";
            this.txtNewProfile.Size = new System.Drawing.Size( 278, 20 );
            this.txtNewProfile.TabIndex = 3;
            // 
            // btnAddProfile
            // 
            this.btnAddProfile.Image = ((System.Drawing.Image)(resources.GetObject( "btnAddProfile.Image" )));
            this.btnAddProfile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddProfile.Location = new System.Drawing.Point( 346, 68 );
            this.btnAddProfile.Name = "btnAddProfile";
            this.btnAddProfile.Size = new System.Drawing.Size( 96, 24 );
            this.btnAddProfile.TabIndex = 4;
            this.btnAddProfile.Text = "Add";
            this.btnAddProfile.Click += new System.EventHandler( this.btnAddProfile_Click );
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point( 44, 62 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 404, 38 );
            this.label2.TabIndex = 6;
            // 
            // dgRules
            // 
            this.dgRules.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance1.BackColor = System.Drawing.Color.Gainsboro;
            appearance1.BackColor2 = System.Drawing.Color.WhiteSmoke;
            appearance1.BackHatchStyle = Infragistics.Win.BackHatchStyle.ForwardDiagonal;
            this.dgRules.DisplayLayout.Appearance = appearance1;
            this.dgRules.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance2.BackColor = System.Drawing.Color.DarkSeaGreen;
            appearance2.BackColor2 = System.Drawing.Color.Gray;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.FontData.BoldAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.dgRules.DisplayLayout.CaptionAppearance = appearance2;
            this.dgRules.DisplayLayout.GroupByBox.Hidden = true;
            this.dgRules.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgRules.DisplayLayout.GroupByBox.ShowBandLabels = Infragistics.Win.UltraWinGrid.ShowBandLabels.None;
            this.dgRules.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.dgRules.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgRules.DisplayLayout.Override.AllowGroupMoving = Infragistics.Win.UltraWinGrid.AllowGroupMoving.Restricted;
            this.dgRules.DisplayLayout.Override.AllowGroupSwapping = Infragistics.Win.UltraWinGrid.AllowGroupSwapping.Restricted;
            appearance3.BorderColor = System.Drawing.Color.Silver;
            this.dgRules.DisplayLayout.Override.CellAppearance = appearance3;
            this.dgRules.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.dgRules.DisplayLayout.Override.GroupByColumnsHidden = Infragistics.Win.DefaultableBoolean.True;
            appearance4.BackColor = System.Drawing.Color.LightYellow;
            this.dgRules.DisplayLayout.Override.GroupByRowAppearance = appearance4;
            this.dgRules.DisplayLayout.Override.GroupByRowDescriptionMask = "[caption] : [value] ([count] [count,items,item,items])";
            appearance5.BackColor = System.Drawing.Color.Gainsboro;
            this.dgRules.DisplayLayout.Override.HeaderAppearance = appearance5;
            this.dgRules.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgRules.DisplayLayout.Override.NullText = "";
            appearance6.BorderColor = System.Drawing.Color.Silver;
            this.dgRules.DisplayLayout.Override.RowAppearance = appearance6;
            appearance7.BackColor = System.Drawing.Color.Gray;
            this.dgRules.DisplayLayout.Override.SelectedRowAppearance = appearance7;
            this.dgRules.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgRules.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgRules.DisplayLayout.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgRules.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextOnly;
            valueList2.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextOnly;
            this.dgRules.DisplayLayout.ValueLists.AddRange( new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2} );
            this.dgRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgRules.Location = new System.Drawing.Point( 12, 144 );
            this.dgRules.Name = "dgRules";
            this.dgRules.Size = new System.Drawing.Size( 354, 201 );
            this.dgRules.TabIndex = 17;
            this.dgRules.Text = "Rule Levels ";
            this.dgRules.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler( this.dgRules_InitializeLayout );
            this.dgRules.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler( this.dgRules_BeforeEnterEditMode );
            // 
            // cbxMethod
            // 
            this.cbxMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbxMethod.BackColor = System.Drawing.Color.White;
            this.cbxMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMethod.Location = new System.Drawing.Point( 144, 20 );
            this.cbxMethod.Name = "cbxMethod";
            this.cbxMethod.Size = new System.Drawing.Size( 160, 21 );
            this.cbxMethod.TabIndex = 7;
            this.cbxMethod.SelectedIndexChanged += new System.EventHandler( this.cbxMethod_SelectedIndexChanged );
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Image = ((System.Drawing.Image)(resources.GetObject( "label3.Image" )));
            this.label3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Location = new System.Drawing.Point( 8, 12 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 128, 26 );
            this.label3.TabIndex = 1;
            this.label3.Text = "Calculation Activate: ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // utItems
            // 
            appearance8.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(223)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))) );
            this.utItems.Appearance = appearance8;
            appearance9.Image = 1;
            _override1.NodeAppearance = appearance9;
            ultraTreeNode1.Override = _override1;
            ultraTreeNode1.Text = "Sale Commission Items";
            this.utItems.Nodes.AddRange( new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode1} );
            this.utItems.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.utItems.Dock = System.Windows.Forms.DockStyle.Left;
            this.utItems.HideSelection = false;
            this.utItems.ImageList = this.imageList1;
            this.utItems.Location = new System.Drawing.Point( 0, 0 );
            this.utItems.Name = "utItems";
            _override2.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            this.utItems.Override = _override2;
            this.utItems.Size = new System.Drawing.Size( 243, 416 );
            this.utItems.TabIndex = 417;
            this.utItems.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler( this.utItems_AfterSelect );
            this.utItems.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler( this.utItems_BeforeExpand );
            // 
            // gbxRule
            // 
            this.gbxRule.Controls.Add( this.lblMethodDescription );
            this.gbxRule.Controls.Add( this.cbxMethod );
            this.gbxRule.Controls.Add( this.label3 );
            this.gbxRule.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxRule.Location = new System.Drawing.Point( 12, 12 );
            this.gbxRule.Name = "gbxRule";
            this.gbxRule.Size = new System.Drawing.Size( 354, 132 );
            this.gbxRule.TabIndex = 18;
            this.gbxRule.TabStop = false;
            // 
            // lblMethodDescription
            // 
            this.lblMethodDescription.BackColor = System.Drawing.Color.Ivory;
            this.lblMethodDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMethodDescription.Location = new System.Drawing.Point( 4, 50 );
            this.lblMethodDescription.Name = "lblMethodDescription";
            this.lblMethodDescription.Size = new System.Drawing.Size( 344, 76 );
            this.lblMethodDescription.TabIndex = 8;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add( this.gbxRuleDetails );
            this.pnlMain.Controls.Add( this.splitter1 );
            this.pnlMain.Controls.Add( this.utItems );
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point( 5, 128 );
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size( 630, 416 );
            this.pnlMain.TabIndex = 418;
            // 
            // gbxRuleDetails
            // 
            this.gbxRuleDetails.Controls.Add( this.pnlRuleDetails );
            this.gbxRuleDetails.Controls.Add( this.label4 );
            this.gbxRuleDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxRuleDetails.Location = new System.Drawing.Point( 246, 0 );
            this.gbxRuleDetails.Name = "gbxRuleDetails";
            this.gbxRuleDetails.Size = new System.Drawing.Size( 384, 416 );
            this.gbxRuleDetails.TabIndex = 420;
            this.gbxRuleDetails.TabStop = false;
            this.gbxRuleDetails.Text = "Rule Details";
            // 
            // pnlRuleDetails
            // 
            this.pnlRuleDetails.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlRuleDetails.Controls.Add( this.dgRules );
            this.pnlRuleDetails.Controls.Add( this.gbxButtons );
            this.pnlRuleDetails.Controls.Add( this.gbxRule );
            this.pnlRuleDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRuleDetails.Location = new System.Drawing.Point( 3, 16 );
            this.pnlRuleDetails.Name = "pnlRuleDetails";
            this.pnlRuleDetails.Padding = new System.Windows.Forms.Padding( 12 );
            this.pnlRuleDetails.Size = new System.Drawing.Size( 378, 397 );
            this.pnlRuleDetails.TabIndex = 418;
            // 
            // gbxButtons
            // 
            this.gbxButtons.BackColor = System.Drawing.Color.Gainsboro;
            this.gbxButtons.Controls.Add( this.lblDeleteLevel );
            this.gbxButtons.Controls.Add( this.btnSave );
            this.gbxButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbxButtons.Location = new System.Drawing.Point( 12, 345 );
            this.gbxButtons.Name = "gbxButtons";
            this.gbxButtons.Size = new System.Drawing.Size( 354, 40 );
            this.gbxButtons.TabIndex = 1;
            this.gbxButtons.TabStop = false;
            // 
            // lblDeleteLevel
            // 
            this.lblDeleteLevel.Image = ((System.Drawing.Image)(resources.GetObject( "lblDeleteLevel.Image" )));
            this.lblDeleteLevel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDeleteLevel.Location = new System.Drawing.Point( 12, 16 );
            this.lblDeleteLevel.Name = "lblDeleteLevel";
            this.lblDeleteLevel.Size = new System.Drawing.Size( 88, 18 );
            this.lblDeleteLevel.TabIndex = 22;
            this.lblDeleteLevel.TabStop = true;
            this.lblDeleteLevel.Text = "Delete Level";
            this.lblDeleteLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDeleteLevel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.lblDeleteLevel_LinkClicked );
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject( "btnSave.Image" )));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point( 217, 12 );
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size( 128, 24 );
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "Save Changes";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler( this.btnSave_Click );
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.label4.Location = new System.Drawing.Point( 24, 152 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 344, 24 );
            this.label4.TabIndex = 419;
            this.label4.Text = "No Item Selected ...";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point( 243, 0 );
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size( 3, 416 );
            this.splitter1.TabIndex = 419;
            this.splitter1.TabStop = false;
            // 
            // SaleCommissionRuleManager
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
            this.ClientSize = new System.Drawing.Size( 640, 549 );
            this.Controls.Add( this.pnlMain );
            this.Controls.Add( this.groupBox1 );
            this.Name = "SaleCommissionRuleManager";
            this.Padding = new System.Windows.Forms.Padding( 5, 10, 5, 5 );
            this.Text = "Sales Person Commission Rule Manager";
            this.Load += new System.EventHandler( this.SaleCommissionRuleManager_Load );
            this.Controls.SetChildIndex( this.btnAccept, 0 );
            this.Controls.SetChildIndex( this.groupBox1, 0 );
            this.Controls.SetChildIndex( this.pnlMain, 0 );
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowOnlyActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utItems)).EndInit();
            this.gbxRule.ResumeLayout( false );
            this.pnlMain.ResumeLayout( false );
            this.gbxRuleDetails.ResumeLayout( false );
            this.pnlRuleDetails.ResumeLayout( false );
            this.gbxButtons.ResumeLayout( false );
            this.ResumeLayout( false );

		}
		#endregion

        #region "Initializers"

        void SaleCommissionRuleManager_Load(object sender, System.EventArgs e)
        {
            // Starts the load chain: the profile reply triggers the rule-list request, and that
            // reply builds the tree.
            LoadSaleCommissionProfile();
            // Stays hidden until a tagged item node is selected in InitializeViewRulePanel.
            pnlRuleDetails.Visible = false;
        }

        public void LoadSaleCommissionProfile()
        {
            wscommon.RequestMessage message =
                new wscommon.RequestMessage("sp_execute", "spSalesCommissionProfiles_GetInfo");
            // The reply table is named sl_SalesCommissionProfiles, so the merge fills the table
            // that cbxProfiles is bound to.
            message.addParameter("RETURN_TABLE", "sl_SalesCommissionProfiles");
            SendRequest(new onResponseFunctionPointer(onSaleCommissionProfileResponse), message.ToString());
        }

        public void onSaleCommissionProfileResponse(string response)
        {
            // TryResponse gates every reply handler here. When it returns false, nothing is merged
            // and the next request in the chain is not sent.
            if (TryResponse(response))
            {
                try
                {
                    wscommon.ResponseMessage responessage = wscommon.ResponseMessage.RestoreObject(response);

                    using (DataSet ds = new DataSet())
                    {
                        ds.ReadXml(new System.IO.StringReader(responessage.Data));
                        WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(dataset, ds);
                    }
                    // The rule list is requested only after the profiles are merged, because that
                    // request reads the profile id from cbxProfiles.
                    LoadSaleCommissionRules();

                }
                catch (Exception exp)
                {
                    ApplicationClient.WriteExceptionToLog(exp);
                }
            }
        }
        #endregion

        #region "LoadTreeViewItems"

        private void cbxProfiles_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Every profile change rebuilds the tree for the newly selected profile.
            LoadSaleCommissionRules();
        }

        public void LoadSaleCommissionRules()
        {
            // Same procedure that GetPartialData calls, but sent here without any L1..L4
            // parameters.
            wscommon.RequestMessage message = new wscommon.RequestMessage("sp_execute", "spSalePersonCommissionGetItems_New");
            message.addParameter("ProfileID", Convert.ToInt32(((System.Data.DataRowView)(cbxProfiles.SelectedItem))["ID"]));
            message.addParameter("CurrentUserName", ApplicationClient.GetCurrentLoggedUser());
            message.addParameter("storeid", ApplicationClient.GetCurrentStoreIdentity());
            message.addReturnTable("vw_SaleCommissionRuleList");
            SendRequest(new onResponseFunctionPointer(onSaleCommissionRuleResponse), message.ToString());
        }

        public void onSaleCommissionRuleResponse(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    wscommon.ResponseMessage responessage = wscommon.ResponseMessage.RestoreObject(response);

                    // Cleared before merging so rows from the previously loaded profile do not
                    // reappear in BuildTreeView.
                    dataset.vw_SaleCommissionRuleList.Clear();
                    using (DataSet ds = new DataSet())
                    {
                        ds.ReadXml(new System.IO.StringReader(responessage.Data));
                        WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(dataset, ds);

                    }

                    BuildTreeView();
                    // Resetting the panel to the root node hides the rule details, because any
                    // earlier selection belonged to the old tree.
                    InitializeViewRulePanel(utItems.Nodes[0]);

                }
                catch (Exception exp)
                {
                    ApplicationClient.WriteExceptionToLog(exp);
                }
            }
        }

        public void BuildTreeView()
        {
            try
            {
                // Its BeginUpdate is paired with the EndUpdate in the finally block, not with
                // EndBuildTreeView, so utItems.Tag is left untouched here.
                StartBuildTreeView();

                utItems.Nodes[0].Text = GetLocalizedString("rootNode");
                // Only the root's children are cleared; the root node itself is reused and just
                // renamed.
                utItems.Nodes[0].Nodes.Clear();

                DataView dv = new DataView(dataset.vw_SaleCommissionRuleList);
                // Orders the rows by their level columns. FindTreeNode can find a parent only if
                // that parent's row was added earlier; any row whose parent is not found is placed
                // directly under the root.
                dv.Sort = "L1,L2,L3,L4";
                foreach (DataRowView dr in dv)
                {
                    SaleCommissionItem item = new SaleCommissionItem(dr.Row);
                    // Filters by the extension. With no extension loaded, or with activation
                    // enabled, every category is shown; otherwise only PRODUCT items are added.
                    if (Extension == null
                        || Extension.IsActivationEnabled
                        || SaleCommissionItem.CATEGORY.PRODUCT == item.Category)
                    {
                        UltraTreeNode node = new UltraTreeNode(item.Key, item.Name);
                        // Visibility is set only while the filter is on; with it off, nodes keep
                        // their default visibility.
                        if (cbShowOnlyActive.Checked)
                        {
                            node.Visible = item.IsActive;
                        }
                        node.Tag = item;
                        if (item.RuleExists)
                        {
                            // Image 2 marks items that already have a rule. onSaveRuleResponse
                            // sets or clears the same image.
                            node.Override.NodeAppearance.Image = imageList1.Images[2];
                        }

                        UltraTreeNode parentNode = FindTreeNode(item.ParentKey);
                        if (parentNode != null)
                        {
                            parentNode.Nodes.Add(node);
                        }
                        else
                        {
                            utItems.Nodes[0].Nodes.Add(node);
                        }
                        // Nodes at levels 1 to 3 get a placeholder child so the tree shows an
                        // expander, and expanding one triggers utItems_BeforeExpand. Level 4 nodes
                        // get no placeholder, so the tree stops at that depth.
                        if (4 > node.Level)
                        {
                            node.Nodes.Add(Guid.NewGuid().ToString(), _phantomText);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                ApplicationClient.WriteExceptionToLog(exp);
            }
            finally
            {
                // Runs on success and failure alike, so the tree never stays in update mode and
                // the wait cursor is always reset.
                this.utItems.EndUpdate();
                this.Cursor = Cursors.Default;
            }
        }

        private UltraTreeNode FindTreeNode(string sParentKey)
        {
            // Searches from the root node only; an empty tree gives null.
            if (utItems.Nodes.Count == 0)
            {
                return null;
            }
            return FindTreeNode(sParentKey, utItems.Nodes[0]);
        }

        /// <summary>
        /// Depth-first search that checks each child's subtree before the child itself and returns
        /// the first node whose key equals sParentKey. A node with no descendants returns null at
        /// once, so leaf nodes are matched by their parent's loop.
        /// </summary>
        private UltraTreeNode FindTreeNode(string sParentKey, UltraTreeNode tn)
        {
            if (tn.GetNodeCount(true) == 0)
            {
                return null;
            }

            foreach (UltraTreeNode node in tn.Nodes)
            {
                UltraTreeNode result = FindTreeNode(sParentKey, node);
                if (result != null)
                {
                    return result;
                }
                if (sParentKey == node.Key)
                {
                    return node;
                }
            }
            return null;
        }
        #endregion

        #region "Profile Methods"

        private void btnAddProfile_Click(object sender, System.EventArgs e)
        {
            // An empty name is ignored. Names are compared exactly and case-sensitively against
            // the loaded profiles before any insert is sent.
            if (txtNewProfile.Text.Length == 0) return;
            for (int i = 0; i < dataset.sl_SalesCommissionProfiles.Count; i++)
            {
                if (dataset.sl_SalesCommissionProfiles[i]["ProfileName"].ToString() == txtNewProfile.Text)
                {
                    System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.SALES_PERSON_COMMISSION_RULE_MANAGER_PROFILE_NAME_ALREADY_EXISTS),
                            ResManager.DefaultMessageCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Inserts into sl_SalesCommissionProfiles with an auto-incremented ID.
            // onCreateResponse reads the new ID from the reply's Data.
            wscommon.InsertMessage message = new wscommon.InsertMessage("sl_SalesCommissionProfiles", "ID");
            message.setParameter("ProfileName", txtNewProfile.Text);
            message.PrimaryKeyIncreament = true;
            message.ReturnType = 2;
            SendRequest(new onResponseFunctionPointer(onCreateResponse), message.ToString());
        }

        private void onCreateResponse(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    wscommon.ResponseMessage responessage = wscommon.ResponseMessage.RestoreObject(response);
                    int id = Convert.ToInt32(responessage.Data);
                    DataRow dr = dataset.sl_SalesCommissionProfiles.Newsl_SalesCommissionProfilesRow();
                    dr["ID"] = id;
                    // The name is read from the text box again here, so the local row stores
                    // whatever the box holds when the reply arrives.
                    dr["ProfileName"] = txtNewProfile.Text;
                    dataset.sl_SalesCommissionProfiles.Rows.Add(dr);
                    // Marks the added row as unchanged, since the server already holds it.
                    dataset.sl_SalesCommissionProfiles.AcceptChanges();
                    txtNewProfile.Text = "";
                    // Selects the new profile in the combo by its ID.
                    cbxProfiles.SelectedKey = id;
                }
                catch (Exception exp)
                {
                    ApplicationClient.WriteExceptionToLog(exp);
                }
            }
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // Nothing happens when no profile is selected or the list is empty.
            if (cbxProfiles.SelectedItem == null) return;
            if (cbxProfiles.Items.Count == 0) return;

            // Profile ID 1 is never deleted by this screen; the click simply returns.
            if (Convert.ToInt32(((System.Data.DataRowView)(cbxProfiles.SelectedItem))["ID"]) == 1)
            {
                return;
            }

            int profileId = Convert.ToInt32(((System.Data.DataRowView)(cbxProfiles.SelectedItem))["ID"]);

            // A synchronous service call decides whether the profile may be deleted. A false
            // answer shows an error and stops before any delete message is sent.
            if (!TransportFacade
                .GetEmployeeManager()
                .ServiceOperation<bool>(o => o.AllowDeleteSalesCommissionProfile(profileId), null))
            {
                System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.EMPLOYEE_MANAGER_UNABLE_TO_DELETE_EMPLOYEE_PROFILE),
                            ResManager.DefaultMessageCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
           
            wscommon.DeleteMessage message = new wscommon.DeleteMessage("sl_SalesCommissionProfiles");
            message.Where = "ID=" + ((System.Data.DataRowView)(cbxProfiles.SelectedItem))["ID"].ToString();
            // Stored for onDeleteResponse, which finds the local row by this id.
            deletingProfileId = profileId;
            SendRequest(new onResponseFunctionPointer(onDeleteResponse), message.ToString());
        }

        /// <summary>
        /// Holds the id of the profile whose delete request was sent most recently.
        /// </summary>
        private int deletingProfileId;

        private void onDeleteResponse(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    // The row to remove is found from the id that was sent, not from the
                    // current selection when the reply arrives.
                    WW.Common.Data.WirelessDataSet.sl_SalesCommissionProfilesRow r = dataset.sl_SalesCommissionProfiles.FindByID(deletingProfileId);
                    // When no row has that id, nothing is deleted and AcceptChanges still runs.
                    if (r != null) r.Delete();
                    dataset.sl_SalesCommissionProfiles.AcceptChanges();

                    // Renumbers whatever tiers the grid currently shows.
                    FixCommissionLevelsTable();
                }
                catch (Exception exp)
                {
                    ApplicationClient.WriteExceptionToLog(exp);
                }
            }
        }

        #endregion
       
        #region "Rule Methods"

        private void utItems_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            // Only the first newly selected node is used, since the tree allows single selection.
            if (e.NewSelections.Count > 0)
            {
                InitializeViewRulePanel(e.NewSelections[0]);
            }
        }

        /// <summary>
        /// Runs on every selection change and after a tree rebuild. It always empties the method
        /// list and the tier table first, then either hides the panel or fills it for the node's
        /// item.
        /// </summary>
        private void InitializeViewRulePanel(Infragistics.Win.UltraWinTree.UltraTreeNode aNode)
        {
            string st_Flat = GetLocalizedString("PRODUCT_FLAT_COMMISSION_METHOD_TEXT");
            string st_PercentofSale = GetLocalizedString("PRODUCT_PERCENT_OF_SALE_COMMISSION_METHOD_TEXT");
            string st_GrossProfit = GetLocalizedString("PRODUCT_GROSS_PROFIT_COMMISSION_METHOD_TEXT");

            string st_PlanFlat = GetLocalizedString("PLAN_FLAT_COMMISSION_METHOD_TEXT");
            string st_PlanPercentofSale = GetLocalizedString("PLAN_PERCENT_OF_COMM_COMMISSION_METHOD_TEXT");
            string st_PlanGrossProfit = GetLocalizedString("PLAN_GROSS_PROFIT_COMMISSION_METHOD_TEXT");

            cbxMethod.Items.Clear();
            dataset.sl_SalesCommissionRuleTiers.Clear();

            if (utItems.Nodes[0].Equals(aNode))
            {
                // The root node carries no item, so there is nothing to edit.
                pnlRuleDetails.Visible = false;
                return;
            }
            else
                pnlRuleDetails.Visible = true;

            SaleCommissionItem item = (SaleCommissionItem)(aNode.Tag);
            // Nodes without an item in their Tag, such as placeholders, also hide the panel.
            if (item == null)
            {
                pnlRuleDetails.Visible = false;
                return;
            }
            // Index 0 is always "none". Indices 1 to 3 hold the flat, percent-of-sale and
            // gross-profit methods, using product texts for PRODUCT items and plan texts
            // otherwise. These indices are what item.Method stores and what the save and
            // renumbering code test.
            cbxMethod.Items.Add(GetLocalizedString("cbxMethod_None"));
            if (item.Category == SaleCommissionItem.CATEGORY.PRODUCT)
            {
                cbxMethod.Items.Add(st_Flat);
                cbxMethod.Items.Add(st_PercentofSale);
                cbxMethod.Items.Add(st_GrossProfit);
            }
            else
            {
                cbxMethod.Items.Add(st_PlanFlat);
                cbxMethod.Items.Add(st_PlanPercentofSale);
                cbxMethod.Items.Add(st_PlanGrossProfit);
            }
            // Setting index 0 raises cbxMethod_SelectedIndexChanged, which clears the tiers and
            // disables the grid until a method is chosen.
            cbxMethod.SelectedIndex = 0;

            if (item.RuleExists)
            {
                // The stored method is selected before the tier request is sent, so the clear done
                // in cbxMethod_SelectedIndexChanged happens before the reply merges rows, not
                // after.
                cbxMethod.SelectedIndex = item.Method;
                wscommon.SelectMessage message =
                    new wscommon.SelectMessage("sl_SalesCommissionRuleTiers");
                // Tiers are selected by the item's RuleID.
                message.Where = "RuleID = " + item.RuleID;
                SendRequest(new onResponseFunctionPointer(onLoadRulesResponse), message.ToString());
            }
        }

        public void onLoadRulesResponse(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    wscommon.ResponseMessage responessage = wscommon.ResponseMessage.RestoreObject(response);

                    using (DataSet ds = new DataSet())
                    {
                        ds.ReadXml(new System.IO.StringReader(responessage.Data));
                        WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(dataset, ds);
                    }
                    if (dgRules.Rows.Count > 0)
                    {
                        // Activates the first cell of the first tier so editing starts at the top.
                        dgRules.Rows[0].Cells[0].Activate();
                    }
                }
                catch (Exception exp)
                {
                    ApplicationClient.WriteExceptionToLog(exp);
                }
            }

            // Runs even when TryResponse fails, so button permissions are reapplied after every
            // tier load.
            sfpManager.CheckManagedItemsPermissions();
        }

        private bool IsItems
        {
            // True for method index 1, whose From/To columns cbxMethod_SelectedIndexChanged
            // formats as whole item counts; the other non-zero methods use money ranges.
            get { return cbxMethod.SelectedIndex == 1; }
        }

        /// <summary>
        /// Upper bound for item-count ranges, matching the six-digit input mask.
        /// </summary>
        static readonly decimal MaxAllowedDecimal = 999999m;
        /// <summary>
        /// The Decimal(lo, mid, hi, negative, scale) constructor with scale 2 gives 99999999 / 100
        /// = 999999.99, the upper bound for money ranges.
        /// </summary>
        static readonly decimal MaxAllowedDouble = new Decimal(99999999, 0, 0, false, 2);

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Needs a selected tree node, because its Tag supplies the item being saved.
            if (utItems.SelectedNodes.Count == 0) return;

            // Any method other than none needs at least one tier before saving.
            if (dgRules.Rows.Count == 0 && cbxMethod.SelectedIndex > 0)
            {
                System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.SALE_COMMISSION_RANGE_GRID_ROW_MISSING),
                    ResManager.DefaultMessageCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            FixCommissionLevelsTable();
            foreach (UltraGridRow r in dgRules.Rows)
            {
                // For methods 2 and up, a commission above 100 stops the save and puts that cell
                // into edit mode. Flat amounts under method 1 are not capped here.
                if (cbxMethod.SelectedIndex > 1 && Convert.ToDecimal(r.Cells["CommissionValue"].Value) > 100)
                {
                    System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.SALE_COMMISSION_RANGE_GRID_COMMISSION_VALUE_ERROR),
                       ResManager.DefaultMessageCaption,
                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    r.Cells["CommissionValue"].Activate();
                    dgRules.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    return;
                }


                FixCommissionLevelsTable();

                // Makes the last tier open-ended by setting its end to the cap: 999999 for item
                // counts and 999999.99 for money. With method none the end is left as it is.
                if (r.Index == dgRules.Rows.Count - 1)
                {
                    if (IsItems)
                    {
                        r.Cells["EndingCriteria"].Value = 999999;
                    }
                    else if (cbxMethod.SelectedIndex != 0)
                        r.Cells["EndingCriteria"].Value = 999999.99;
                }
            }

            SaleCommissionItem item = (SaleCommissionItem)(utItems.SelectedNodes[0].Tag);
            if (cbxMethod.SelectedIndex != 0)
            {
                // When a method is chosen, a stored RuleID of 0 is sent as DBNull. Any other
                // value, DBNull included, is sent unchanged.
                if (item.RuleID != DBNull.Value && (int)item.RuleID == 0)
                    item.RuleID = DBNull.Value;
            }

            // One call saves the method and all tiers together. The ww_ErrorMessage table in the
            // reply carries a message and a code.
            wscommon.RequestMessage message = new wscommon.RequestMessage("sp_execute", "spSalePersonCommissionRuleSet");
            message.addParameter("ProfileID", Convert.ToInt32(((System.Data.DataRowView)(cbxProfiles.SelectedItem))["ID"]));
            message.addParameter("ItemType", (int)item.ItemType);
            message.addParameter("ItemID", item.ItemID);
            message.addParameter("RuleID", item.RuleID);
            message.addParameter("Method", cbxMethod.SelectedIndex);
            message.addParameter("Items", GetRuleTiersString());
            message.addReturnTable("ww_ErrorMessage");
            SendRequest(new onResponseFunctionPointer(onSaveRuleResponse), message.ToString());
        }

        private void onSaveRuleResponse(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    // Reads the item from the tree selection as it stands when the reply arrives.
                    SaleCommissionItem item = (SaleCommissionItem)(utItems.SelectedNodes[0].Tag);

                    wscommon.ResponseMessage responessage = wscommon.ResponseMessage.RestoreObject(response);
                    DataSet ds = new DataSet();
                    ds.ReadXml(new System.IO.StringReader(responessage.Data));
                    // The server's message is shown whatever the code is.
                    System.Windows.Forms.MessageBox.Show(Convert.ToString(ds.Tables["ww_ErrorMessage"].Rows[0]["ErrorMessage"]) ,
                                ResManager.DefaultMessageCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // A code of 0 or more counts as success and becomes the item's new RuleID. A
                    // negative code leaves the item and its icon unchanged.
                    if (Convert.ToInt32(ds.Tables["ww_ErrorMessage"].Rows[0]["ErrorCode"]) >= 0)
                    {
                        if (cbxMethod.SelectedIndex > 0)
                        {
                            utItems.SelectedNodes[0].Override.NodeAppearance.Image = imageList1.Images[2];
                        }
                        else
                        {
                            // Saving with method none removes the rule icon.
                            utItems.SelectedNodes[0].Override.NodeAppearance.Image = null;
                        }
                        item.RuleID = Convert.ToInt32(ds.Tables["ww_ErrorMessage"].Rows[0]["ErrorCode"]);
                        item.Method = cbxMethod.SelectedIndex;
                    }
                }
                catch (Exception exp)
                {
                    ApplicationClient.WriteExceptionToLog(exp);
                }
            }
        }



        private string GetItemValue(object value, System.Globalization.CultureInfo culInfo)
        {
            // Formats the value as a double in the given culture, strips any ^ and | characters
            // from the text, and appends ^. For example, 12.5 becomes "12.5^".
            return (System.Convert.ToDouble(value).ToString(culInfo)).Replace("^", "").Replace("|", "") + "^";
        }

        //The method will gather up all the data in a way that can be
        //entered in the database.

        private string GetRuleTiersString()
        {
            // en-US keeps '.' as the decimal separator, whatever the user's culture.
            System.Globalization.CultureInfo culInfo = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            string st = "";
            for (int i = 0; i < dgRules.Rows.Count; i++)
            {
                st += GetItemValue(dgRules.Rows[i].Cells["StartingCriteria"].Value, culInfo);
                st += GetItemValue(dgRules.Rows[i].Cells["EndingCriteria"].Value, culInfo);
                st += GetItemValue(dgRules.Rows[i].Cells["CommissionValue"].Value, culInfo);
                st += "|";
            }
            // Each row becomes start^end^value^|. For example, rows (0, 10, 5) and (11, 999999,
            // 7.5) give "0^10^5^|11^999999^7.5^|". The final Replace turns any remaining comma
            // into a dot.
            return st.Replace(',', '.');
        }

        private void dgRules_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // ID and RuleID are hidden from the user; dgRules_BeforeEnterEditMode writes values
            // into them.
            e.Layout.Bands[0].Columns["ID"].Hidden = true;
            e.Layout.Bands[0].Columns["RuleID"].Hidden = true;
            e.Layout.Bands[0].Columns["StartingCriteria"].Header.Caption = "From";
            e.Layout.Bands[0].Columns["EndingCriteria"].Header.Caption = "To";
        }

        private void lblDeleteLevel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Acts only when a row is selected, and deletes only the first selected row after the
            // user confirms. Passing false suppresses the grid's own prompt. The tiers are
            // renumbered whether or not a row was deleted.
            if (dgRules.Selected.Rows.Count == 0) return;
            if (MessageBox.Show(GetLocalizedString("warn_DeleteRows"), GetLocalizedString("warn_DeleteRowsCaption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                dgRules.Selected.Rows[0].Delete(false);
            }
            FixCommissionLevelsTable();
        }

        private void dgRules_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // When the row being edited is the last one and the row above already ends at the
                // cap, editing is cancelled. So no tier can follow one that reaches 999999 (items)
                // or 999999.99 (money).
                if (dgRules.Rows.Count > 1)
                    if (dgRules.ActiveRow.Index == dgRules.Rows.Count - 1)
                    {
                        decimal aEnd = Convert.ToDecimal(dgRules.Rows[(dgRules.Rows.Count - 2)].Cells["EndingCriteria"].Value);
                        decimal Maximum = IsItems ? MaxAllowedDecimal : MaxAllowedDouble;
                        if (aEnd >= Maximum)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }

                // Writes 1 into the hidden ID and RuleID cells of the active row, then renumbers
                // all tiers.
                dgRules.ActiveRow.Cells["ID"].Value = 1;
                dgRules.ActiveRow.Cells["RuleID"].Value = 1;
                FixCommissionLevelsTable();

            }
            catch (Exception exp)
            {
                ApplicationClient.WriteExceptionToLog(exp);
            }
        }

        /// <summary>
        /// Walks the tiers top to bottom and makes them contiguous. Row 0 starts at 0, and each
        /// later row starts one step after the previous end: 1 for method 1, 0.01 for methods 2 and
        /// up. An empty or non-increasing end is set to start plus one step, and an empty
        /// commission becomes 0. For example, under method 2 a previous end of 100.00 gives a start
        /// of 100.01, and an empty end then becomes 100.02.
        /// </summary>
        private void FixCommissionLevelsTable()
        {
            foreach (UltraGridRow r in dgRules.Rows)
            {
                if (r.Index == 0)
                {
                    r.Cells["StartingCriteria"].Value = 0;
                }
                else
                {

                    // When the previous row has no end yet, this row's start is left unchanged.
                    if(dgRules.Rows[r.Index -1].Cells["EndingCriteria"].Value.GetType() != typeof(DBNull)){
                    if (cbxMethod.SelectedIndex == 1)
                    {
                        // Starts are moved only while the previous end is below the cap, so a row
                        // after a capped tier keeps its own start.
                        if (Convert.ToDecimal(dgRules.Rows[(r.Index - 1)].Cells["EndingCriteria"].Value) < MaxAllowedDecimal)
                        {
                            r.Cells["StartingCriteria"].Value = Convert.ToInt32(dgRules.Rows[r.Index - 1].Cells["EndingCriteria"].Value) + 1;
                        }
                    }
                    else if (cbxMethod.SelectedIndex > 1)
                    {
                        decimal value = Convert.ToDecimal(dgRules.Rows[(r.Index - 1)].Cells["EndingCriteria"].Value);
                        if (value < MaxAllowedDouble)
                        {
                            r.Cells["StartingCriteria"].Value = value + Convert.ToDecimal(0.01);
                        }
                    }
                    }
                }

                // Fills an empty end: method 1 adds 1, and every other method, including 0, adds
                // 0.01.
                if (r.Cells["EndingCriteria"].Value.GetType() == typeof(DBNull))
                {
                    if (cbxMethod.SelectedIndex == 1)
                    {
                        if (Convert.ToDecimal(r.Cells["StartingCriteria"].Value) < MaxAllowedDecimal)
                        {
                            r.Cells["EndingCriteria"].Value = Convert.ToDecimal(r.Cells["StartingCriteria"].Value) + Convert.ToDecimal(1);
                        }
                    }
                    else
                        if (Convert.ToDecimal(r.Cells["StartingCriteria"].Value) < MaxAllowedDouble)
                        {
                            r.Cells["EndingCriteria"].Value = Convert.ToDecimal(r.Cells["StartingCriteria"].Value) + Convert.ToDecimal(0.01);
                        }
                }

                // An end that is not above the start is pushed one step above it. With method 0 it
                // is left as it is.
                if (Convert.ToDecimal(r.Cells["StartingCriteria"].Value) >= Convert.ToDecimal(r.Cells["EndingCriteria"].Value))
                {
                    if (cbxMethod.SelectedIndex == 1)
                    {
                        if (Convert.ToDecimal(r.Cells["StartingCriteria"].Value) < MaxAllowedDecimal)
                            r.Cells["EndingCriteria"].Value = Convert.ToDecimal(r.Cells["StartingCriteria"].Value) + 1;
                    }
                    else if (cbxMethod.SelectedIndex > 1)
                    {
                        if (Convert.ToDecimal(r.Cells["StartingCriteria"].Value) < MaxAllowedDouble)
                            r.Cells["EndingCriteria"].Value = Convert.ToDecimal(r.Cells["StartingCriteria"].Value) + Convert.ToDecimal(0.01);
                    }
                }

                if (r.Cells["CommissionValue"].Value.GetType() == typeof(DBNull))
                {
                    // An empty commission becomes 0 so that GetItemValue can convert it.
                    r.Cells["CommissionValue"].Value = 0;
                }
            }
        }

        /// <summary>
        /// Runs on every method change, including the programmatic ones in InitializeViewRulePanel,
        /// and always empties the tier table first.
        /// </summary>
        private void cbxMethod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string localizedText = GetLocalizedString("st_Items");
            MelreVex.Wireless.Client.Localization.LocalizationHelper localiztionHelper = this.GetLocalizationHelper();

            dataset.sl_SalesCommissionRuleTiers.Clear();

            if (cbxMethod.SelectedIndex == 0)
            {
                lblMethodDescription.Text = GetLocalizedString("lblMethodDescription_NoRule");
                // Method none disables the grid; the columns keep their previous formats.
                dgRules.Enabled = false;
            }
            else if (cbxMethod.SelectedIndex == 1)
            {
                dgRules.DisplayLayout.Bands[0].Columns["CommissionValue"].Header.Caption = GetLocalizedString("colCommissionValue_Amount");
                dgRules.DisplayLayout.Bands[0].Columns["CommissionValue"].Format = localiztionHelper.LocalizeCurFormat("$#####0.00");
                // Method 1 shows ranges as whole numbers followed by the localized items word,
                // with six-digit masks that match the 999999 cap. The commission is shown as
                // localized currency.
                dgRules.DisplayLayout.Bands[0].Columns["StartingCriteria"].Format = "#####0 " + localizedText;
                dgRules.DisplayLayout.Bands[0].Columns["EndingCriteria"].Format = "#####0 " + localizedText;
                dgRules.DisplayLayout.Bands[0].Columns["EndingCriteria"].MaskInput = "nnnnnn";
                dgRules.DisplayLayout.Bands[0].Columns["StartingCriteria"].MaskInput = "nnnnnn";
                dgRules.DisplayLayout.Bands[0].Columns["CommissionValue"].MaskInput = "nnnnnn.nn";

                lblMethodDescription.Text = GetLocalizedString("lblMethodDescription_IndicatesFlat");
                dgRules.Enabled = true;
            }
            else if (cbxMethod.SelectedIndex > 1)
            {
                dgRules.DisplayLayout.Bands[0].Columns["CommissionValue"].Header.Caption = GetLocalizedString("colCommissionValue_Percent");
                // The escaped \% prints a literal percent sign without scaling the value, so 5
                // displays as "5.00 %". The ranges become currency with two decimals.
                dgRules.DisplayLayout.Bands[0].Columns["CommissionValue"].Format = "#####0.00 \\%";

                dgRules.DisplayLayout.Bands[0].Columns["StartingCriteria"].Format = localiztionHelper.LocalizeCurFormat("$#####0.00");
                dgRules.DisplayLayout.Bands[0].Columns["EndingCriteria"].Format = localiztionHelper.LocalizeCurFormat("$#####0.00");;
                dgRules.DisplayLayout.Bands[0].Columns["EndingCriteria"].MaskInput = "nnnnnn.nn";
                dgRules.DisplayLayout.Bands[0].Columns["StartingCriteria"].MaskInput = "nnnnnn.nn";
                dgRules.DisplayLayout.Bands[0].Columns["CommissionValue"].MaskInput = "nnnnnn.nn";

                lblMethodDescription.Text = GetLocalizedString("lblMethodDescription_IndicatePerc");
                dgRules.Enabled = true;
            }
            // Rebinding after the format changes refreshes the grid on the emptied table.
            dgRules.DataSource = dataset.sl_SalesCommissionRuleTiers;
        }
        #endregion

        #region "Lazy Loading"

        private void utItems_BeforeExpand(object sender, Infragistics.Win.UltraWinTree.CancelableNodeEventArgs e)
        {
            Infragistics.Win.UltraWinTree.UltraTreeNode selected = e.TreeNode;
            // Children are requested only while the placeholder is still present. Once it has been
            // removed, expanding just shows the nodes already built.
            if (IsPhantomNodePresent(selected))
            {
                GetPartialData(selected);
            }
        }

        private bool IsPhantomNodePresent(UltraTreeNode node)
        {

            foreach (UltraTreeNode n in node.Nodes)
            {
                if (_phantomText == n.Text)
                {
                    return true;
                }
            }
            return false;
        }

        private void RemovePhantomNodePresent(UltraTreeNode node)
        {
            // Removes only the first placeholder found under the node.
            if (null == node) return;

            UltraTreeNode removeNode = null;
            foreach (UltraTreeNode n in node.Nodes)
            {
                if (_phantomText == n.Text)
                {
                    removeNode = n;
                    break;
                }
            }

            if (null != removeNode)
            {
                node.Nodes.Remove(removeNode);
            }
        }

        /// <summary>
        /// Asks for the children of the node by sending its backslash-separated key as L1, L2 and
        /// so on. The node is kept in utItems.Tag until the reply arrives. If the send fails,
        /// the pending marker is cleared and the placeholder stays, so a later expand asks
        /// again.
        /// </summary>
        private void GetPartialData(UltraTreeNode node)
        {
            wscommon.RequestMessage message = new wscommon.RequestMessage("sp_execute", "spSalePersonCommissionGetItems_New");
            message.addParameter("ProfileID", Convert.ToInt32(((System.Data.DataRowView)(cbxProfiles.SelectedItem))["ID"]));
            message.addParameter("CurrentUserName", ApplicationClient.GetCurrentLoggedUser());
            message.addParameter("storeid", ApplicationClient.GetCurrentStoreIdentity());

            // For example, the key A\B sends L1 = A and L2 = B.
            string[] keys = (node.Tag as SaleCommissionItem).Key.Split(@"\".ToCharArray());
            for (int i = 0; i < keys.Length; i++)
            {
                message.addParameter(string.Format("L{0}", (i + 1)), keys[i]);
            }
            message.addReturnTable("vw_SaleCommissionRuleList");
            utItems.Tag = node;
            // After a successful send, the tree stays in update mode with a wait cursor until
            // onPartialCommissionRuleResponse calls EndBuildTreeView.
            if (SendRequest(new onResponseFunctionPointer(onPartialCommissionRuleResponse), message.ToString()))
            {
                StartBuildTreeView();
            }
            else
            {
                utItems.Tag = null;
                StartBuildTreeView();
                EndBuildTreeView();
            }
        }

        private void onPartialCommissionRuleResponse(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    wscommon.ResponseMessage responessage = wscommon.ResponseMessage.RestoreObject(response);

                    using (DataSet ds = new DataSet())
                    {
                        ds.ReadXml(new System.IO.StringReader(responessage.Data));
                        // Rows are merged without clearing vw_SaleCommissionRuleList first, so
                        // rows from earlier loads stay in the table.
                        WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(dataset, ds);

                    }
                    BuildPartialTreeView();

                }
                catch (Exception exp)
                {
                    ApplicationClient.WriteExceptionToLog(exp);
                }
            }
            // Called whether or not the reply succeeds. In both cases the placeholder is removed
            // from the pending node and update mode ends.
            EndBuildTreeView();
        }

        private void StartBuildTreeView()
        {
            // Its BeginUpdate must be matched by an EndUpdate; BuildTreeView and EndBuildTreeView
            // both provide one.
            this.Cursor = Cursors.WaitCursor;
            this.utItems.BeginUpdate();
        }

        private void EndBuildTreeView()
        {
            // utItems.Tag holds the node set by GetPartialData. It is cleared here so the next
            // expand starts fresh.
            UltraTreeNode newNode = utItems.Tag as UltraTreeNode;
            if (null != newNode)
            {
                RemovePhantomNodePresent(newNode);
            }
            utItems.Tag = null;
            this.utItems.EndUpdate();
            this.Cursor = Cursors.Default;
        }

        private void BuildPartialTreeView()
        {
            try
            {
                UltraTreeNode newNode = utItems.Tag as UltraTreeNode;
                // Without a pending node there is nothing to attach the rows to.
                if (null == newNode) return;

                DataView dv = new DataView(dataset.vw_SaleCommissionRuleList);
                dv.Sort = "L1,L2,L3,L4";
                SaleCommissionItem parent = newNode.Tag as SaleCommissionItem;

                string strKeyFilter = string.Empty;
                string[] keys = parent.Key.Split(@"\".ToCharArray());
                for (int i = 0; i < keys.Length; i++)
                {
                    if(string.Empty != strKeyFilter)
                    {
                        strKeyFilter += " AND ";
                    }

                    strKeyFilter += string.Format("L{0} = '{1}'", (i + 1), keys[i].Replace("'", "''"));
                }
                // For example, a node at level 2 with key A\B gives the filter L1 = 'A' AND L2 =
                // 'B' AND L3 <> ''. Single quotes in key parts are doubled so the filter
                // expression parses.
                string strFilter = strKeyFilter + " AND " + string.Format("L{0} <> ''", newNode.Level + 1);

                dv.RowFilter = strFilter;
                // Rows deeper than the next level also pass the filter; each is placed under its
                // own parent when FindTreeNode finds it, or under the root otherwise.
                foreach (DataRowView dr in dv)
                {
                    SaleCommissionItem item = new SaleCommissionItem(dr.Row);
                    UltraTreeNode node = new UltraTreeNode(item.Key, item.Name);
                    if (cbShowOnlyActive.Checked)
                    {
                        node.Visible = item.IsActive;
                    }
                    node.Tag = item;
                    if (item.RuleExists)
                    {
                        node.Override.NodeAppearance.Image = imageList1.Images[2];
                    }

                    UltraTreeNode parentNode = FindTreeNode(item.ParentKey);
                    if (parentNode != null)
                    {
                        parentNode.Nodes.Add(node);
                    }
                    else
                    {
                        utItems.Nodes[0].Nodes.Add(node);
                    }

                    if (4 > node.Level)
                    {
                        // Same placeholder rule as BuildTreeView: nodes at levels 1 to 3 get a
                        // placeholder so they can be expanded later.
                        node.Nodes.Add(Guid.NewGuid().ToString(), _phantomText);
                    }
                }
            }
            catch (Exception exp)
            {
                ApplicationClient.WriteExceptionToLog(exp);
            }
        }
        #endregion

        #region "On/Off Show Disabled Members"

        private void cbShowOnlyActive_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the filter to the nodes already built. Nodes built later get it from
            // BuildTreeView and BuildPartialTreeView.
            foreach (UltraTreeNode root in utItems.Nodes)
            {
                SetVisibilityOfNodes(!cbShowOnlyActive.Checked, root);
            }
        }

        private void SetVisibilityOfNodes(bool IsDisabledVisible, UltraTreeNode node)
        {
            // Handles children first, then the node itself. Nodes without a SaleCommissionItem
            // tag, such as the root and placeholders, keep their visibility.
            foreach (UltraTreeNode n in node.Nodes)
            {
                SetVisibilityOfNodes(IsDisabledVisible, n);
            }

            if ((null != node.Tag) && (node.Tag is SaleCommissionItem))
            {
                if (IsDisabledVisible)
                {
                    node.Visible = true;
                }
                else
                    node.Visible = (node.Tag as SaleCommissionItem).IsActive;
            }
        }
        #endregion

        #region DI

        void Compose()
        {
            // The extension assembly is loaded only when its file sits in the application base
            // directory. Otherwise no container is created and Extension stays null, which
            // BuildTreeView treats as showing every category.
            if (System.IO.File.Exists(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                var directoryCatalog = new AssemblyCatalog(System.Reflection.Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));

                var batch = new CompositionBatch();
                // This form is the only part in the batch; composing it fills its imported
                // Extension property from the catalog.
                batch.AddPart(this);

                _container = new CompositionContainer(directoryCatalog);
                _container.Compose(batch);
               
            }
        }

        /// <summary>
        /// Kept for the life of the form once Compose creates it.
        /// </summary>
        private CompositionContainer _container;

        /// <summary>
        /// Filled by Compose. It stays null when the extension assembly is absent.
        /// </summary>
        [Import] 
        private IActivationModuleExtension Extension { get; set; }

        #endregion
    }  
}
#pragma warning restore 1591
