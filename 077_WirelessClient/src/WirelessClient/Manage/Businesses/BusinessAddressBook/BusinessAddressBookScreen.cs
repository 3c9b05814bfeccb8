/*
 * Shows a searchable list of business address book entries for one business type, and lets the
 * user create, edit, delete or pick an entry. The constructor composes extensions, fills the
 * business type combo with only the types the user may open, binds the grid to the dataset, and
 * applies button permissions. Searches and deletes are sent as request strings through
 * SendRequest; the answers arrive later in onResponse and onDelete, which update the local
 * dataset, the status bar and the buttons. In select mode, choosing a row copies its BAN and
 * ShortName into a select box and into SelectedItem, raises OnSelectBusinessEvent and closes the
 * form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using MelreVex.Wireless.Client;
using WW.Common.Data;
using wscommon.UserAccessControl;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using ValnoLia.Contract.Extensions.Wireless.UIP;
using ValnoLia.Contract.Extensions.Wireless;
using System.Reflection;

namespace WirelessClient.Manage.Businesses.BusinessAddressBook
{
	public partial class BusinessAddressBookScreen : WirelessBaseForm
	{

        /// <summary>
        /// Working copy of the business types table that feeds cmbBusinessTypes; it may hold fewer
        /// rows than the source because rows the user may not open are removed.
        /// </summary>
        private System.Data.DataTable tblBusinessTypesAndAll;
        /// <summary>
        /// Select box filled in by SelectBusiness; it is null unless SetSelectMode(SelectBox) was
        /// called.
        /// </summary>
        private WW.Controls.SelectBox sbxSource;
        /// <summary>
        /// Links permission signatures to the Create, Edit and Delete buttons; ApplyPermission
        /// rebuilds it each time it runs.
        /// </summary>
        private CommonLibrary.Permissions.ScreenFunctionPermissionManager sfpManager;
        /// <summary>
        /// BAN of the row whose delete request is in flight, kept as text so onDelete can find that
        /// row after the grid selection has changed.
        /// </summary>
        private string pendingDeleteBan;
		#region constructor

        /// <summary>
        /// The order matters: Compose must run before LoadBusinessTypes, which reads the imported
        /// Extension, and InitializeComponent must run before it, because the combo must exist. If
        /// no business type is allowed, LoadBusinessTypes throws and the form is never built.
        /// </summary>
        public BusinessAddressBookScreen(ApplicationClient applicationClient)
		{
            Compose();
			this.applicationClient = applicationClient;
			this.MdiParent = applicationClient;
			InitializeComponent();
			LoadBusinessTypes();
			dataset = new WirelessDataSet();
            dgBusinesses.DataSource = dataset.BusinessAddressBook;
            // With no primary key, response rows that repeat a key value can be merged into this
            // table without a constraint error.
            dataset.BusinessesAndTypes.PrimaryKey = null;
            
           // Must come after InitializeComponent and LoadBusinessTypes, because ApplyPermission
           // reads the combo text and registers the buttons.
           sfpManager = new CommonLibrary.Permissions.ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);
           ApplyPermission();

            
			// Moving from -1 to 0 raises cmbSearchOptions_SelectedIndexChanged, which sets the
			// name mask and puts "*" in the search box.
			cmbSearchOptions.SelectedIndex = 0;//NAME
			// Passing false disables the combo, so the type chosen here stays fixed until a caller
			// calls SetBusinessType with true.
			SetBusinessType((MelreVex.Wireless.Business.BusinessType)cmbBusinessTypes.SelectedValue,false);
		}
		#endregion

		#region contained controls


		private System.Windows.Forms.Panel pnlDataGrid;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.GroupBox gbxButtons;
		private System.Windows.Forms.Button btnCreate;
		public System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnEdit;
			
		private System.Windows.Forms.Panel pnlSearch;
		private System.Windows.Forms.GroupBox gbxSearch;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbSearchOptions;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.ComboBox cmbBusinessTypes;
		public Infragistics.Win.UltraWinGrid.UltraGrid dgBusinesses;
		private System.Windows.Forms.StatusBar sbrBusinesses;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.CheckBox cbxShowActiveOnly;
		#endregion
		#region initialize
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnSelect;
		private NorneMex.MaskedTextBox txtSearch;
		#endregion

		#region event handling
		

		#region component designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(6056960);
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BusinessAddressBookScreen));
            this.pnlDataGrid = new System.Windows.Forms.Panel();
            this.sbrBusinesses = new System.Windows.Forms.StatusBar();
            this.dgBusinesses = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.gbxButtons = new System.Windows.Forms.GroupBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.gbxSearch = new System.Windows.Forms.GroupBox();
            this.txtSearch = new NorneMex.MaskedTextBox();
            this.cbxShowActiveOnly = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cmbBusinessTypes = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSearchOptions = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.pnlDataGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBusinesses)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.gbxButtons.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.gbxSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDataGrid
            // 
            this.pnlDataGrid.Controls.Add(this.sbrBusinesses);
            this.pnlDataGrid.Controls.Add(this.dgBusinesses);
            this.pnlDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDataGrid.Location = new System.Drawing.Point(0, 80);
            this.pnlDataGrid.Name = "pnlDataGrid";
            this.pnlDataGrid.Size = new System.Drawing.Size(680, 204);
            this.pnlDataGrid.TabIndex = 1;
            // 
            // sbrBusinesses
            // 
            this.sbrBusinesses.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sbrBusinesses.Dock = System.Windows.Forms.DockStyle.None;
            this.sbrBusinesses.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbrBusinesses.Location = new System.Drawing.Point(0, 183);
            this.sbrBusinesses.Name = "sbrBusinesses";
            this.sbrBusinesses.Size = new System.Drawing.Size(680, 16);
            this.sbrBusinesses.SizingGrip = false;
            this.sbrBusinesses.TabIndex = 1;
            // 
            // dgBusinesses
            // 
            this.dgBusinesses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgBusinesses.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BorderColor = System.Drawing.Color.LightGray;
            appearance1.FontData.SizeInPoints = 8F;
            this.dgBusinesses.DisplayLayout.Appearance = appearance1;
            appearance10.BackColor = System.Drawing.Color.SlateGray;
            appearance10.BackColor2 = System.Drawing.Color.Silver;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.BorderColor = System.Drawing.Color.SlateGray;
            appearance10.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance10.FontData.BoldAsString = "False";
            appearance10.FontData.SizeInPoints = 9.25F;
            appearance10.ForeColor = System.Drawing.Color.White;
            appearance10.TextHAlignAsString = "Left";
            this.dgBusinesses.DisplayLayout.CaptionAppearance = appearance10;
            this.dgBusinesses.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgBusinesses.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgBusinesses.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.dgBusinesses.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgBusinesses.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance2.BackColor = System.Drawing.Color.Gainsboro;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance2.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance2.ForeColor = System.Drawing.Color.Black;
            this.dgBusinesses.DisplayLayout.Override.HeaderAppearance = appearance2;
            this.dgBusinesses.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgBusinesses.DisplayLayout.Override.NullText = "";
            appearance6.BackColor = System.Drawing.Color.AliceBlue;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgBusinesses.DisplayLayout.Override.RowAlternateAppearance = appearance6;
            appearance7.BackColor = System.Drawing.Color.Ivory;
            appearance7.FontData.SizeInPoints = 8F;
            appearance7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgBusinesses.DisplayLayout.Override.RowAppearance = appearance7;
            appearance8.ForeColor = System.Drawing.Color.White;
            this.dgBusinesses.DisplayLayout.Override.RowSelectorAppearance = appearance8;
            this.dgBusinesses.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgBusinesses.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            appearance9.BackColor = System.Drawing.Color.LightSlateGray;
            appearance9.ForeColor = System.Drawing.Color.White;
            this.dgBusinesses.DisplayLayout.Override.SelectedRowAppearance = appearance9;
            this.dgBusinesses.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgBusinesses.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgBusinesses.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook1.Appearance = appearance13;
            appearance14.BackColor = System.Drawing.SystemColors.Control;
            appearance14.ForeColor = System.Drawing.Color.Black;
            scrollBarLook1.ButtonAppearance = appearance14;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance15.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.ThumbAppearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.TrackAppearance = appearance16;
            this.dgBusinesses.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgBusinesses.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            appearance17.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance17.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueList1.Appearance = appearance17;
            valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
            appearance19.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance19.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueListItem1.Appearance = appearance19;
            valueListItem1.DataValue = "Y";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            this.dgBusinesses.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
            this.dgBusinesses.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgBusinesses.Location = new System.Drawing.Point(0, 0);
            this.dgBusinesses.Name = "dgBusinesses";
            this.dgBusinesses.Size = new System.Drawing.Size(680, 177);
            this.dgBusinesses.TabIndex = 0;
            this.dgBusinesses.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgBusinesses_InitializeLayout);
            this.dgBusinesses.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.dgBusinesses_BeforeRowsDeleted);
            this.dgBusinesses.DoubleClick += new System.EventHandler(this.dgBusinesses_DoubleClick);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.gbxButtons);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 284);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(680, 48);
            this.pnlButtons.TabIndex = 2;
            // 
            // gbxButtons
            // 
            this.gbxButtons.Controls.Add(this.btnSelect);
            this.gbxButtons.Controls.Add(this.btnCreate);
            this.gbxButtons.Controls.Add(this.btnDelete);
            this.gbxButtons.Controls.Add(this.btnEdit);
            this.gbxButtons.Controls.Add(this.btnClose);
            this.gbxButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbxButtons.Location = new System.Drawing.Point(0, 0);
            this.gbxButtons.Name = "gbxButtons";
            this.gbxButtons.Size = new System.Drawing.Size(680, 48);
            this.gbxButtons.TabIndex = 0;
            this.gbxButtons.TabStop = false;
            // 
            // btnSelect
            // 
            this.btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.Image")));
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.Location = new System.Drawing.Point(68, 16);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(112, 24);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "Select ";
            this.btnSelect.Visible = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCreate.Image = ((System.Drawing.Image)(resources.GetObject("btnCreate.Image")));
            this.btnCreate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreate.Location = new System.Drawing.Point(186, 16);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(129, 24);
            this.btnCreate.TabIndex = 1;
            this.btnCreate.Text = "Create New";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(456, 16);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(104, 24);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(321, 16);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(129, 24);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "View/Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(566, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(104, 24);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.gbxSearch);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(680, 80);
            this.pnlSearch.TabIndex = 0;
            // 
            // gbxSearch
            // 
            this.gbxSearch.Controls.Add(this.txtSearch);
            this.gbxSearch.Controls.Add(this.cbxShowActiveOnly);
            this.gbxSearch.Controls.Add(this.btnSearch);
            this.gbxSearch.Controls.Add(this.cmbBusinessTypes);
            this.gbxSearch.Controls.Add(this.label2);
            this.gbxSearch.Controls.Add(this.cmbSearchOptions);
            this.gbxSearch.Controls.Add(this.label1);
            this.gbxSearch.Controls.Add(this.label3);
            this.gbxSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxSearch.Location = new System.Drawing.Point(0, 0);
            this.gbxSearch.Name = "gbxSearch";
            this.gbxSearch.Size = new System.Drawing.Size(680, 80);
            this.gbxSearch.TabIndex = 0;
            this.gbxSearch.TabStop = false;
            // 
            // txtSearch
            // 
            this.txtSearch.Currency = null;
            this.txtSearch.Location = new System.Drawing.Point(324, 16);
            this.txtSearch.Masked = NorneMex.Mask.UpperAlphaMask;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(236, 20);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
            // 
            // cbxShowActiveOnly
            // 
            this.cbxShowActiveOnly.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxShowActiveOnly.Checked = true;
            this.cbxShowActiveOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxShowActiveOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxShowActiveOnly.Location = new System.Drawing.Point(410, 52);
            this.cbxShowActiveOnly.Name = "cbxShowActiveOnly";
            this.cbxShowActiveOnly.Size = new System.Drawing.Size(150, 16);
            this.cbxShowActiveOnly.TabIndex = 3;
            this.cbxShowActiveOnly.TabStop = false;
            this.cbxShowActiveOnly.Text = "Show Active Only";
            // 
            // btnSearch
            // 
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(572, 14);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(100, 24);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cmbBusinessTypes
            // 
            this.cmbBusinessTypes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbBusinessTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBusinessTypes.Location = new System.Drawing.Point(154, 48);
            this.cmbBusinessTypes.Name = "cmbBusinessTypes";
            this.cmbBusinessTypes.Size = new System.Drawing.Size(192, 21);
            this.cmbBusinessTypes.TabIndex = 2;
            this.cmbBusinessTypes.TabStop = false;
            this.cmbBusinessTypes.SelectedIndexChanged += new System.EventHandler(this.cmbBusinessTypes_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(11, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Business Type(s)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSearchOptions
            // 
            this.cmbSearchOptions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbSearchOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchOptions.Items.AddRange(new object[] {
            "Company Name",
            "Address Book Account #",
            "Phone #"});
            this.cmbSearchOptions.Location = new System.Drawing.Point(126, 16);
            this.cmbSearchOptions.Name = "cmbSearchOptions";
            this.cmbSearchOptions.Size = new System.Drawing.Size(192, 21);
            this.cmbSearchOptions.TabIndex = 0;
            this.cmbSearchOptions.SelectedIndexChanged += new System.EventHandler(this.cmbSearchOptions_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Search By";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(10, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(558, 30);
            this.label3.TabIndex = 402;
            // 
            // BusinessAddressBookScreen
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(680, 332);
            this.Controls.Add(this.pnlDataGrid);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.pnlButtons);
            this.MinimumSize = new System.Drawing.Size(688, 359);
            this.Name = "BusinessAddressBookScreen";
            this.Text = "Business Address Book - Vendor";
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.pnlSearch, 0);
            this.Controls.SetChildIndex(this.pnlDataGrid, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.pnlDataGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgBusinesses)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.gbxButtons.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.gbxSearch.ResumeLayout(false);
            this.gbxSearch.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion


		private void btnCreate_Click(object sender, System.EventArgs e)
		{
			// The Closed handler is attached before the form is shown, so closing the editor
			// always re-runs the current search.
			BusinessInformationEditorScreen bTFE=new BusinessInformationEditorScreen(applicationClient,dataset);

			bTFE.Closed +=new EventHandler(addRow_Closed);
			if (bTFE.isAccessAllowed()==wscommon.Accessible.Allowed)
			{
				// An ID of 0 passes no default type to the editor; any other value of the selected
				// combo row is used as the default.
				int businessType=Convert.ToInt32(((System.Data.DataRowView)this.cmbBusinessTypes.SelectedItem)["ID"]);
				if (businessType != 0)
				{
					bTFE.SetDefaultBusinessType(businessType);
				}

				// Without an MDI parent the editor opens as a modal dialog owned by the main form;
				// otherwise it opens modeless.
				if (this.MdiParent == null)
				{
					bTFE.MdiParent = null;                
					bTFE.ShowDialog(ApplicationClient.ApplicationMainForm);
				}
				else
					bTFE.Show();
			}
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			EditRow();
		}
		
		private void btnDelete_Click(object sender, System.EventArgs e)
		{


			// Only the first selected row is used below; the grid allows selecting only one row at
			// a time.
			if (0==this.dgBusinesses.Selected.Rows.Count)
			{
				MessageBox.Show(
                    ResManager.GetString(ResourceMessage.EMPTY_SELECTION), 
                    ResManager.DefaultMessageCaption, 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

            if (MessageBox.Show(
                    ResManager.GetString(ResourceMessage.CONFIRM_DELETE_OBJECT_SEVERAL),
                    ResManager.DefaultMessageCaption,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information) == DialogResult.No)
            {
                return;
            }


			// Rows marked "Y" in the hidden SystemEntry column cannot be deleted; the check comes
			// after the confirmation prompt.
			if (dgBusinesses.Selected.Rows[0].Cells["SystemEntry"].Value.ToString() == "Y")
			{
				MessageBox.Show(
                    ResManager.GetString(ResourceMessage.SYSTEM_ENTRY_DELETEETE_ERROR),
                    ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			int ban=Convert.ToInt32(this.dgBusinesses.Selected.Rows[0].Cells["BAN"].Value);
			wscommon.DeleteMessage deleteMessage = new wscommon.DeleteMessage("BusinessAddressBook");
			// The BAN goes through Convert.ToInt32 first, so the where clause contains only
			// digits, for example " BAN=1042".
			deleteMessage.Where=" BAN="+ban.ToString();
			pendingDeleteBan = System.Convert.ToString(this.dgBusinesses.Selected.Rows[0].Cells["BAN"].Value);

			// The button stays disabled while the request is in flight, and onDelete enables it
			// again.
			if (SendRequest(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(onDelete), deleteMessage.ToString()))
				this.btnDelete.Enabled=false;
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}



		private void txtSearch_Enter(object sender, System.EventArgs e)
		{
			this.txtSearch.SelectAll();
		}

		/// <summary>
		/// Each option sets its own mask and clears any input error. Name starts with "*" in the
		/// box, while account number and phone start empty, and onStartSearch sends nothing for an
		/// empty box.
		/// </summary>
		private void cmbSearchOptions_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.txtSearch.ClearError();
			switch (cmbSearchOptions.SelectedIndex)
			{
				case 0://name
					this.txtSearch.Masked = NorneMex.Mask.UpperAlphaMask;
					this.txtSearch.Text = "*";
					break;
				case 1://Book account number
					this.txtSearch.Masked = NorneMex.Mask.NumericMask;
					this.txtSearch.Text = "";
					break;
				case 2://phone numbner
					this.txtSearch.Masked  = NorneMex.Mask.PhoneNoMask;
					this.txtSearch.Text ="";
					break;
			}
		}

		/// <summary>
		/// Return in the search box starts a search right away, with no need to press the Search
		/// button.
		/// </summary>
		private void txtSearch_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode.Equals(Keys.Return))
				onStartSearch();
		}



		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			onStartSearch();
		}

		/// <summary>
		/// Reacts only to changes the user makes while the combo has focus; when code sets
		/// SelectedValue or DataSource, the handler does nothing, so the access check and title
		/// update do not run twice.
		/// </summary>
		private void cmbBusinessTypes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cmbBusinessTypes.Focused)
			{
				this.SetBusinessType((MelreVex.Wireless.Business.BusinessType )Convert.ToInt32(((DataRowView)cmbBusinessTypes.SelectedItem)["ID"]),true);
			}
		}

		/// <summary>
		/// Runs when the grid builds its layout for the bound BusinessAddressBook table, so every
		/// column named here must exist in that table.
		/// </summary>
		private void dgBusinesses_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["IsReturnable"].Hidden=true;
			e.Layout.Bands[0].Columns["CreatedUser"].Hidden=true;
			e.Layout.Bands[0].Columns["CreatedTS"].Hidden=true;
			e.Layout.Bands[0].Columns["ModifiedUser"].Hidden=true;
			e.Layout.Bands[0].Columns["ModifiedTS"].Hidden=true;
			e.Layout.Bands[0].Columns["SystemEntry"].Hidden=true;

			// In Raw mode the cell holds only the digits, and the mask adds the brackets and
			// hyphen on display and copy; for example 5551234567 shows as (555) 123-4567.
			e.Layout.Bands[0].Columns["Phone"].MaskInput="(###) ###-####";
			e.Layout.Bands[0].Columns["Phone"].MaskDataMode=Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			e.Layout.Bands[0].Columns["Phone"].MaskClipMode=Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			e.Layout.Bands[0].Columns["Phone"].MaskDisplayMode=Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;

			e.Layout.Bands[0].Columns["Fax"].MaskInput="(###) ###-####";
			e.Layout.Bands[0].Columns["Fax"].MaskDataMode=Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			e.Layout.Bands[0].Columns["Fax"].MaskClipMode=Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			e.Layout.Bands[0].Columns["Fax"].MaskDisplayMode=Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;



			e.Layout.Bands[0].Columns["TaxID"].Format = "##-#######";

			e.Layout.Bands[0].Columns["Notes"].Width=250;
			e.Layout.Bands[0].Columns["Zip"].Width=60;
            e.Layout.Bands[0].Columns["TransitTime"].Hidden = true;
            e.Layout.Bands[0].Columns["ProcessingTime"].Hidden = true;
            e.Layout.Bands[0].Columns["DefectPercentage"].Hidden = true;
			
			// changing column titles based on locale Labels
			WirelessDataSet.LocalizationLabelsRow[] stateRow = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'State'") as WirelessDataSet.LocalizationLabelsRow[];
			WirelessDataSet.LocalizationLabelsRow[] zipRow = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'") as WirelessDataSet.LocalizationLabelsRow[];
			e.Layout.Bands[0].Columns["State"].Header.Caption = stateRow[0].Caption;
			e.Layout.Bands[0].Columns["Zip"].Header.Caption = zipRow[0].Caption;

			e.Layout.Bands[0].Columns["IsShowInProductFinder"].Hidden=true;

			// Maps the stored Y/N Active codes to the words Yes and No in the grid.
			Infragistics.Win.ValueList vlActive = new Infragistics.Win.ValueList(0);
			vlActive.Key ="Active";
			Infragistics.Win.ValueListItem vliActive=new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem vliInactive=new Infragistics.Win.ValueListItem();
			vliActive.DataValue="Y";
			vliActive.DisplayText="Yes";
			vliInactive.DataValue="N";
			vliInactive.DisplayText="No";
			vlActive.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[]{vliActive,vliInactive});
			dgBusinesses.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[]{vlActive});
			e.Layout.Bands[0].Columns["Active"].ValueList = vlActive;
		}

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			SelectBusiness();
		}

		/// <summary>
		/// Only a double-click on a row acts: in select mode it picks the business, otherwise it
		/// opens the editor after the same checks EditRow makes.
		/// </summary>
		private void dgBusinesses_DoubleClick(object sender, System.EventArgs e)
		{
			if (CommonLibrary.UIHelperFunctions.isUltraGridRowClicked(dgBusinesses))
			{
				if (btnSelect.Visible)
				{
					SelectBusiness();
				}
				else
				{
					if (0==this.dgBusinesses.Selected.Rows.Count)
					{
						MessageBox.Show(
                            ResManager.GetString(ResourceMessage.EMPTY_SELECTION),
                            ResManager.DefaultMessageCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}

					if ("Y"==dgBusinesses.Selected.Rows[0].Cells["SystemEntry"].Value.ToString())
					{
						MessageBox.Show(
                            ResManager.GetString(ResourceMessage.SYSTEM_ENTRY_UPDATE_ERROR),
                            ResManager.DefaultMessageCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return; 
					}

					BusinessInformationEditorScreen bTFE=new BusinessInformationEditorScreen(this.applicationClient,dgBusinesses.Selected.Rows[0],dataset,((DataRowView)cmbBusinessTypes.SelectedItem).Row);
					if (bTFE.isAccessAllowed()==wscommon.Accessible.Allowed)
					{
						if (this.MdiParent == null)
						{
							bTFE.MdiParent = null;                
							bTFE.ShowDialog(ApplicationClient.ApplicationMainForm);
						}
						else
							bTFE.Show();
					}				
				}
			}
		}
		/// <summary>
		/// Updates the record count right away, then runs a new search; once the reply arrives,
		/// onResponse sets the count again.
		/// </summary>
		private void addRow_Closed(object sender, System.EventArgs e)
		{
			sbrBusinesses.Text = GetLocalizedString("RecordsWord") + ": " + dataset.BusinessAddressBook.Rows.Count.ToString();		
			// The list is searched again, as Search does: it lists the new entry among the others and selects a row.
			onStartSearch();
		}
		/// <summary>
		/// Blocks every delete the grid itself starts, with no prompt, so rows are removed only
		/// through the Delete button and the server request.
		/// </summary>
		private void dgBusinesses_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			e.DisplayPromptMsg=false;
			e.Cancel=true;
		}
		/// <summary>
		/// Builds the combo table like LoadBusinessTypes, but it keeps every type and numbers the
		/// IDs by position: the first source row gets 1, the second 2, and so on. The source IDs
		/// are not used.
		/// </summary>
		public void InitForm()
		{
            tblBusinessTypesAndAll = WirelessClient.ApplicationClient.dataset.BusinessTypes.Clone();
            tblBusinessTypesAndAll.BeginLoadData();
            for (int i = 0; i < WirelessClient.ApplicationClient.dataset.BusinessTypes.Rows.Count; i++)
            {
                tblBusinessTypesAndAll.LoadDataRow(
                    new object[] { i + 1, WirelessClient.ApplicationClient.dataset.BusinessTypes.Rows[i]["TypeName"].ToString() }, true);
            }
            tblBusinessTypesAndAll.EndLoadData();
			cmbBusinessTypes.DataSource = tblBusinessTypesAndAll;
			cmbBusinessTypes.DisplayMember = "TypeName";
			cmbBusinessTypes.ValueMember = "ID";
		}

		/// <summary>
		/// Looks up the name among all business types and calls the typed overload with true for
		/// each match, so the combo stays enabled afterward.
		/// </summary>
		public void SetBusinessType(string p_BusinessTypeName)
		{
			for (int i = 0; i < WirelessClient.ApplicationClient.dataset.BusinessTypes.Rows.Count; i++)
			{
				if (Convert.ToString(WirelessClient.ApplicationClient.dataset.BusinessTypes.Rows[i]["TypeName"]) == p_BusinessTypeName)
				{
					this.SetBusinessType((MelreVex.Wireless.Business.BusinessType)Convert.ToInt32(WirelessClient.ApplicationClient.dataset.BusinessTypes.Rows[i]["ID"]), true);
				}
			}
		}

		/// <summary>
		/// Checks access for Vendor, Company and Master Dealer; other types get no check here. If a
		/// check throws, the form is closed and the exception is passed on to the caller.
		/// </summary>
		public void SetBusinessType(MelreVex.Wireless.Business.BusinessType businessType,bool bAllowChange)
		{
            try
            {
                switch (businessType)
                {
                    case MelreVex.Wireless.Business.BusinessType.VENDOR:
                        isAccessAllowed("M003A003");
                        break;
                    case MelreVex.Wireless.Business.BusinessType.COMPANY:
                        isAccessAllowed("M003A004");
                        break;
                    case MelreVex.Wireless.Business.BusinessType.MasterDealer:
                        isAccessAllowed("M003A005");
                        break;
                }
            }
            catch
            {
                Close();
                throw;
            }
			// The title is rebuilt from the localized base text, with " - " and the type name
			// added when the type is found among the business types.
			this.Text = this.GetLocalizedString("BusinessAddressBookWords");
            for (int i = 0; i < WirelessClient.ApplicationClient.dataset.BusinessTypes.Rows.Count; i++)
			{
				if (Convert.ToInt32(WirelessClient.ApplicationClient.dataset.BusinessTypes.Rows[i]["ID"]) == (int)businessType)
				{
					this.Text = this.Text + " - " + System.Convert.ToString(WirelessClient.ApplicationClient.dataset.BusinessTypes.Rows[i]["TypeName"]);
					// The combo is moved only when the user is not using it, and only when the
					// type is still in the filtered combo table.
					if (!cmbBusinessTypes.Focused)
					{
						foreach (DataRow row in ((DataTable)cmbBusinessTypes.DataSource).Rows)
						{
							if (System.Convert.ToInt32(businessType) ==System.Convert.ToInt32(row["ID"]))
							{
								this.cmbBusinessTypes.SelectedValue=(int)businessType;
								break;
							}
						}
					}
					break;
				}
			}
			// Done after the search for the type, so the combo's enabled state is set even when
			// the type was not found.
			cmbBusinessTypes.Enabled=bAllowChange;
		}


		/// <summary>
		/// Response sended after delete operation
		/// </summary>
		/// <param name="response"></param>
		public void onDelete(string response)
		{
			this.btnDelete.Enabled=true;
			if (TryResponse(response,(int)wscommon.ApplicationProtocol.DATABASE_REFERENCIAL_INTEGRITY_ERROR.ErrorCode))
			{
				try
				{

					wscommon.ResponseMessage responseMessage = wscommon.ResponseMessage.RestoreObject(response);


					// Status 0 means the server deleted the row. The local copy is then marked
					// deleted, and AcceptChanges removes it from the table and the grid.
					if (0==responseMessage.Status)
					{
                        foreach (DataRow row in this.dataset.BusinessAddressBook.Rows)
                        {
                            // Matches against the BAN recorded when the delete was sent, not the
                            // grid selection at the moment the response arrives.
                            if (row["BAN"].ToString() == pendingDeleteBan)
                            {
                                row.Delete();
                                break;
                            }
                        }
					}
					this.dataset.BusinessAddressBook.AcceptChanges();
					if (responseMessage.Status == wscommon.ApplicationProtocol.DATABASE_REFERENCIAL_INTEGRITY_ERROR.ErrorCode)
					{
						MessageBox.Show(
                            ResManager.GetString(ResourceMessage.LOCATION_CANNOT_BE_DELETED),
                            ResManager.DefaultMessageCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					
					// The count is updated in every branch, so it stays correct whether or not the
					// row was deleted.
					sbrBusinesses.Text = GetLocalizedString("RecordsWord") + ": " + dataset.BusinessAddressBook.Rows.Count.ToString();
				}
				catch (System.Exception exp)
				{
					ApplicationClient.WriteExceptionToLog(exp);
				}
			}
		}

		/// <summary>
		/// Answer to onStartSearch. It enables Search again first, so the button works again even
		/// when TryResponse rejects the response.
		/// </summary>
		public void onResponse(string response)
		{
			this.btnSearch.Enabled = true;
			if (TryResponse(response))
			{
				try
				{
					wscommon.ResponseMessage responseMessage = wscommon.ResponseMessage.RestoreObject(response);
					// Both tables are cleared before the merge, so the grid shows only this
					// search's results and no rows from earlier searches.
					dataset.BusinessAddressBook.Clear();
					dataset.BusinessesAndTypes.Clear();

                    using (System.Data.DataSet ds = new System.Data.DataSet())
                    {
                        // The response data is XML for a dataset; MergeColumnDataTypeAware copies
                        // its tables into the screen's typed dataset.
                        ds.ReadXml(new System.IO.StringReader(responseMessage.Data));
                        CDataSetUtils.MergeColumnDataTypeAware(dataset, ds);
                    }
					sbrBusinesses.Text = GetLocalizedString("RecordsWord") + ": " + dataset.BusinessAddressBook.Rows.Count.ToString();
					// Makes the first result the active and selected row, so Edit, Delete and
					// Select have a row to act on with no extra click.
					if (dgBusinesses.Rows.Count!=0)
					{
						dgBusinesses.ActiveRow = dgBusinesses.Rows[0];
						(dgBusinesses.Rows[0]).Selected = true;
					}
					btnSearch.Focus();
				}
				catch (System.Exception exp)
				{
					ApplicationClient.WriteExceptionToLog(exp);
				}
                finally
                {
                    // Runs in finally, so permissions are reapplied after each accepted response,
                    // even if reading the data failed.
                    ApplyPermission();
                }
			}
		}
		/// <summary>
		/// Shows the Select button and keeps the box that SelectBusiness will fill. The other
		/// overload only shows the button, so sbxSource keeps its earlier value.
		/// </summary>
		public void SetSelectMode(WW.Controls.SelectBox sbxSource)
		{
			this.btnSelect.Visible = true;
			this.sbxSource = sbxSource;
		}

		/// <summary>
		/// Raised by SelectBusiness with a new row that holds only BAN and ShortName.
		/// </summary>
		public event OnSelectBusinessDelegate OnSelectBusinessEvent;
		/// <summary>
		/// Raises the OnSelectBusinessEvent event
		/// </summary>
		public void RaiseOnSelectBusinessEvent(DataRow p_DataRow)
		{
			if (OnSelectBusinessEvent != null)
				OnSelectBusinessEvent(p_DataRow);
		}
		public void SetSelectMode()
		{
			this.btnSelect.Visible = true;
		}

        /// <summary>
        /// Filled in by Compose when the extension assembly is present; otherwise it stays null,
        /// and LoadBusinessTypes keeps the Master Dealer entry.
        /// </summary>
        [Import]
        ValnoLia.Contract.Extensions.Wireless.UIP.Activation.IActivationModuleExtension Extension { get; set; }
        
        /// <summary>
        /// Set by SelectBusiness to the row it builds for the chosen business; it is not added to
        /// any table.
        /// </summary>
        public System.Data.DataRow SelectedItem { get; set; }
        #endregion



        
        
        /// <summary>
        /// Chooses signatures by the combo's display text. Vendor, Manufacturer and Master Dealer
        /// first set the form Signature and return early if that is denied, which leaves the
        /// manager empty. Carrier registers its buttons with no form-level check, and any other
        /// text registers no buttons.
        /// </summary>
        private void ApplyPermission()
        {
            sfpManager.Clear();
            if (cmbBusinessTypes.Text == "Vendor")
            {
                this.Signature = "M003A003";
                if (isAccessAllowed() != wscommon.Accessible.Allowed)
                {
                    return;
                }
               sfpManager.Add(new ItemSignature("M003A003S001F001"), btnCreate , false, true);
               sfpManager.Add(new ItemSignature("M003A003S001F002"), btnEdit, false, true);
               sfpManager.Add(new ItemSignature("M003A003S001F003"), btnDelete, false, true);
            }
            else if (cmbBusinessTypes.Text == "Manufacturer")
            {
                this.Signature = "M003A004";
                if (isAccessAllowed() != wscommon.Accessible.Allowed)
                {
                    return;
                }
                 sfpManager.Add(new ItemSignature("M003A004S001F001"), btnCreate, false, true);
                 sfpManager.Add(new ItemSignature("M003A004S001F002"), btnEdit, false, true);
                 sfpManager.Add(new ItemSignature("M003A004S001F003"), btnDelete, false, true);            
            }
            else if (cmbBusinessTypes.Text == "Carrier")
            {
                sfpManager.Add(new ItemSignature("M015A001S001F001"), btnCreate, false, true);
                sfpManager.Add(new ItemSignature("M015A001S001F002"), btnEdit, false, true);
                sfpManager.Add(new ItemSignature("M015A001S001F003"), btnDelete, false, true);
            }
            else if (cmbBusinessTypes.Text == "Master Dealer")
            {
                this.Signature = "M003A005";
                if (isAccessAllowed() != wscommon.Accessible.Allowed)
                {
                    return;
                }
                sfpManager.Add(new ItemSignature("M003A005S001F001"), btnCreate, false, true);
                sfpManager.Add(new ItemSignature("M003A005S001F002"), btnEdit, false, true);
                sfpManager.Add(new ItemSignature("M003A005S001F003"), btnDelete, false, true);
            }
          // Applies the registered signatures to their buttons in one pass.
          sfpManager.CheckManagedItemsPermissions();
        }

        /// <summary>
        /// Builds the combo table from the global business types, then removes each type the user
        /// may not open in the default store. The hashtable maps each type value to its loaded row,
        /// so the right row can be removed by type.
        /// </summary>
        private void LoadBusinessTypes()
        {
            tblBusinessTypesAndAll = WirelessClient.ApplicationClient.dataset.BusinessTypes.Clone();
            tblBusinessTypesAndAll.BeginLoadData();
            Hashtable businesstypebyid = new Hashtable();
            // Fill all business types 
            for (int i = 0; i < WirelessClient.ApplicationClient.dataset.BusinessTypes.Rows.Count; i++)
            {
                string name = WirelessClient.ApplicationClient.dataset.BusinessTypes.Rows[i]["TypeName"].ToString();
                int id = (int)WirelessClient.ApplicationClient.dataset.BusinessTypes.Rows[i]["ID"];
                businesstypebyid[(MelreVex.Wireless.Business.BusinessType)id] = tblBusinessTypesAndAll.LoadDataRow(
                             new object[] { id, name }, true);                          
            }
            tblBusinessTypesAndAll.EndLoadData();

            int store = this.applicationClient.MyPermissionManager.DEFAULT_STORE;
            if (isAccessAllowed("M003A003",store) != wscommon.Accessible.Allowed)
            {
                tblBusinessTypesAndAll.Rows.Remove((DataRow)businesstypebyid[MelreVex.Wireless.Business.BusinessType.VENDOR]);
            }

            if (isAccessAllowed("M003A004", store) != wscommon.Accessible.Allowed)
            {
                tblBusinessTypesAndAll.Rows.Remove((DataRow)businesstypebyid[MelreVex.Wireless.Business.BusinessType.COMPANY]);
            }


            if (isAccessAllowed("M003A005", store) != wscommon.Accessible.Allowed)
            {
               // remove master dealer - if current value is master dealer don't remove - 
               WirelessDataSet.BusinessTypesRow rowmd = businesstypebyid[MelreVex.Wireless.Business.BusinessType.MasterDealer] as WirelessDataSet.BusinessTypesRow;
               if (rowmd != null && tblBusinessTypesAndAll.Rows.Contains(rowmd.ID))
               {
                   tblBusinessTypesAndAll.Rows.Remove(rowmd);
               }
            }

            WirelessDataSet.BusinessTypesRow masterDealerRow = businesstypebyid[MelreVex.Wireless.Business.BusinessType.MasterDealer] as WirelessDataSet.BusinessTypesRow;
            // When an activation extension is loaded but activation is off, Master Dealer is
            // hidden even if the user has access. The Contains test skips rows already removed
            // above.
            if (Extension != null && !Extension.IsActivationEnabled && masterDealerRow != null && tblBusinessTypesAndAll.Rows.Contains(masterDealerRow.ID))
            {
                // activation not enabled - remove Master Dealer entry if any
                tblBusinessTypesAndAll.Rows.Remove(masterDealerRow);
            }


            businesstypebyid = null;
            // Setting values in combo box.
            cmbBusinessTypes.DataSource = tblBusinessTypesAndAll;
            cmbBusinessTypes.DisplayMember = "TypeName";
            cmbBusinessTypes.ValueMember = "ID";
            // With no type left the user can open nothing, so a message is shown and the exception
            // ends the constructor.
            if (cmbBusinessTypes.Items.Count == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.PERMISSION_DENIED),
                                    ResManager.GetString(ResourceMessage.ERROR),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                throw new MelreVex.Wireless.Client.Exceptions.UserHasNotPermissionForThisObject();
            }
            cmbBusinessTypes.SelectedIndex = 0;
        
        }


        /// <summary>
        /// Opens the selected row in the editor together with the row of the current business type.
        /// A missing selection or a system entry stops it with a message.
        /// </summary>
        private void EditRow()
        {
            if (0 == this.dgBusinesses.Selected.Rows.Count)
            {
                MessageBox.Show(
                    ResManager.GetString(ResourceMessage.EMPTY_SELECTION),
                    ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (dgBusinesses.Selected.Rows[0].Cells["SystemEntry"].Value.ToString() == "Y")
            {
                MessageBox.Show(
                    ResManager.GetString(ResourceMessage.SYSTEM_ENTRY_UPDATE_ERROR),
                    ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            BusinessInformationEditorScreen bTFE = new BusinessInformationEditorScreen(this.applicationClient, dgBusinesses.Selected.Rows[0], dataset, ((DataRowView)cmbBusinessTypes.SelectedItem).Row);
            if (bTFE.isAccessAllowed() == wscommon.Accessible.Allowed)
            {
                if (this.MdiParent == null)
                {
                    bTFE.MdiParent = null;
                    bTFE.ShowDialog(ApplicationClient.ApplicationMainForm);
                }
                else
                    bTFE.Show();
            }
        }

        /// <summary>
        /// Builds an spBABSearch request and sends it. p_SearchBy is the option index (0 name, 1
        /// account number, 2 phone), p_BusinessType is the combo's ID, and p_ShowActiveOnly is Y or
        /// N.
        /// </summary>
        private void onStartSearch()
        {
            if (txtSearch.Text.Length == 0)
                return;

            wscommon.RequestMessage requestMessage = new wscommon.RequestMessage("sp_execute", "spBABSearch");

            requestMessage.addParameter("p_SearchBy", cmbSearchOptions.SelectedIndex.ToString());
            // For a phone search, hyphens are removed first; for example "555-123-4567" is sent as
            // "5551234567".
            if (cmbSearchOptions.SelectedIndex == 2) //PHONE NUMBER
            {
                //Phone masked input no saves hyphens in variable
                requestMessage.addParameter("p_SearchText", txtSearch.Text.Replace("-", ""));
            }
            else
            {
                requestMessage.addParameter("p_SearchText", txtSearch.Text);
            }
            requestMessage.addParameter("p_BusinessType", cmbBusinessTypes.SelectedValue.ToString());
            string usActiveStatus = "N";

            if (cbxShowActiveOnly.Checked)
                usActiveStatus = "Y";

            requestMessage.addParameter("p_ShowActiveOnly", usActiveStatus);
            // Both tables are requested, because onResponse clears and refills BusinessAddressBook
            // and BusinessesAndTypes.
            requestMessage.addParameter("RETURN_TABLE", "BusinessAddressBook");
            requestMessage.addParameter("RETURN_TABLE", "BusinessesAndTypes");

            // Search stays disabled until onResponse runs, so only one search request is in flight
            // at a time.
            if (SendRequest(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(onResponse), requestMessage.ToString()))
                this.btnSearch.Enabled=false;
        }

        /// <summary>
        /// The row is created from the table but never added to it, so the dataset does not change.
        /// If building or raising fails, the error is logged and the form still closes.
        /// </summary>
        private void SelectBusiness()
        {
            if (0 == this.dgBusinesses.Selected.Rows.Count)
            {
                MessageBox.Show(
                    ResManager.GetString(ResourceMessage.EMPTY_SELECTION),
                    ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (sbxSource != null)
            {
                sbxSource.Text = dgBusinesses.Selected.Rows[0].Cells["ShortName"].Value.ToString();
                sbxSource.Value = System.Convert.ToInt32(dgBusinesses.Selected.Rows[0].Cells["BAN"].Value);
            }
            // new BusinessAddressBookRow for the selected business
            try
            {               
             DataRow row = dataset.BusinessAddressBook.NewBusinessAddressBookRow();
             row["BAN"] = System.Convert.ToInt32(dgBusinesses.Selected.Rows[0].Cells["BAN"].Value);
             row["ShortName"] = dgBusinesses.Selected.Rows[0].Cells["ShortName"].Value.ToString();
             SelectedItem = row;
             RaiseOnSelectBusinessEvent(row);
            }
            catch (System.Exception exp)
            {
                ApplicationClient.WriteExceptionToLog(exp);
            }
            Close();
        }
        #region override ProcessCmdKey
        /// <summary>
        /// Escape always closes the form. Return or Enter searches when the search panel has focus
        /// and edits when the grid has focus. Either way, the key is still passed to the base
        /// class.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            else if (keyData == Keys.Return || keyData == Keys.Enter)
            {
                if (pnlSearch.Focused)
                {
                    onStartSearch();
                }
                else if (dgBusinesses.Focused)
                {
                    EditRow();
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion


        #region services load
        /// <summary>
        /// Compose services
        /// </summary>
        private void Compose()
        {
            // Looks for the extension assembly by absolute path, so the result depends on the
            // application folder.
            if (System.IO.File.Exists(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                /// 1. Add Catalogs to get part definations 
                AssemblyCatalog assemblyCatalog = new AssemblyCatalog(Assembly.Load(@"Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                /// 2. Create Composition Batch to hold added parts. 
                CompositionBatch compositionBatch = new CompositionBatch();
                /// 3. If a part existed in the catalog - relese incorporates a part base class to incorporat it in CompositionBatch hold . 
                compositionBatch.AddPart(this);
                /// 4. Create Composition Container to compose parts . 
                _container = new CompositionContainer(assemblyCatalog);
                /// 5. Compose parts and wait for import.
                _container.Compose(compositionBatch);
            }
        }
        #endregion

        /// <summary>
        /// The container holds the composed parts once Compose has run; without the extension
        /// assembly it stays null.
        /// </summary>
        CompositionContainer _container;

        


	}
}
