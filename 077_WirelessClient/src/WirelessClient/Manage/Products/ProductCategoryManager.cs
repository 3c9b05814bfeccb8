/*
 * Shows product departments, and the categories under the selected department, in two owner-drawn
 * list boxes. Both lists are bound to DataViews over the application's shared dataset tables, and
 * the form opens editors to add, edit or delete entries. Selecting a department filters the
 * category view by that department's ID. A one-shot ListChanged handler then copies the
 * department's lock flag onto the visible category rows and re-checks the category buttons.
 * UpdateDepartmentsCategoriesState fetches access levels from an external service and writes them
 * into a LOCKED column; that column decides which buttons are enabled and how rows are painted.
 * Deletes are first approved by the product service, then sent as asynchronous requests and
 * applied to the local tables in the response handlers, using IDs saved when each request was
 * sent.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WirelessClient.CommonLibrary.Permissions;
using Config = MelreVex.Wireless.Client.Config;
using Res = MelreVex.Wireless.Client.ResourceMessage;

namespace WirelessClient.Manage.Products
{
    public class ProductCategoryManager : WirelessBaseForm
    {
        /// <summary>
        /// View over the shared departments table. Edit mode replaces it with a view over the
        /// by-store table, and screen_Closed rebuilds it, so any filter set on it must be reapplied
        /// after either.
        /// </summary>
        private DataView dvDepartments;
        /// <summary>
        /// View over the shared categories table. Its RowFilter is rewritten on every department
        /// selection so that only that department's categories are shown.
        /// </summary>
        private DataView dvCategories;
        /// <summary>
        /// Set only through SetSelectMode. When non-null, btnSelect_Click writes the chosen
        /// category's name and ID into it.
        /// </summary>
        private WW.Controls.SelectBox sbxSource;
        /// <summary>
        /// True when the user's allowed stores for the M008A002 signature number at least as many
        /// as all stores in the dataset. It is passed to the department editors and gates the
        /// global-only checkbox.
        /// </summary>
        private bool hasMasterAgentPermission;
        /// <summary>
        /// Set only after the access check in the first constructor passes, so the edit-mode
        /// constructor can tell whether the controls were ever created.
        /// </summary>
        private bool ProductCategoryManagerPermission;

        private System.Windows.Forms.GroupBox gbxDepartments;
        private System.Windows.Forms.GroupBox gbxCategories;
        private System.Windows.Forms.ListBox lbxDepartments;
        private System.Windows.Forms.ListBox lbxCategories;
        private System.Windows.Forms.Button btnAddDepartment;
        private System.Windows.Forms.Button btnEditDepartment;
        private System.Windows.Forms.Button btnAddCategory;
        private System.Windows.Forms.Button btnEditCategory;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnDeleteDepartment;
        private System.Windows.Forms.Button btnDeleteCategory;
        private System.Windows.Forms.CheckBox chkGlobalOnly;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Client for the external API service that returns product restriction access levels in
        /// UpdateDepartmentsCategoriesState.
        /// </summary>
        private readonly DaldeNo.Api.WirelessSvcClient<IExternalApiService> svcClient;
        private readonly ScreenFunctionPermissionManager departmentSfpManager;
        private readonly ScreenFunctionPermissionManager catergorySfpManager;
        private readonly string olrIdentity;
        /// <summary>
        /// A department whose service restriction has exactly this access level is marked locked.
        /// </summary>
        private readonly int AccessLevelLock;
        /// <summary>
        /// IDs remembered before an editor opens or a filter changes, so the selection can be
        /// restored by value after the list is rebound.
        /// </summary>
        private int _lastSelectedDepartment;
        private int _lastSelectedCategory;
        /// <summary>
        /// ID of the row whose delete request is in flight. The response handlers read it to know
        /// which local rows to remove.
        /// </summary>
        private int _deletingDepartment;
        private int _deletingCategory;
        /// <summary>
        /// Name of the bool column this form adds to the shared tables to hold each row's lock
        /// state. _departmentName and _categoryName are the display columns.
        /// </summary>
        private readonly string _locked = "LOCKED";
        private readonly string _departmentName = "DepartmentName";
        private readonly string _categoryName = "CategoryName";

        public ProductCategoryManager(ApplicationClient applicationClient)
        {
            this.applicationClient = applicationClient;
            MdiParent = applicationClient;
            Signature = "M008A003";
            // When access is denied the constructor stops here, before InitializeComponent. No
            // controls, permission managers or views are created, and
            // ProductCategoryManagerPermission stays false.
            if (isAccessAllowed(false, false) != 0)
                return;
            ProductCategoryManagerPermission = true;

            svcClient = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IExternalApiService>();
            olrIdentity = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity;

            InitializeComponent();
            // Add and Delete buttons are disabled when their function signature is denied.
            // View/Edit is registered with disableIfNoAccess false.
            departmentSfpManager = new ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);
            departmentSfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M008A003S001F001"), btnAddDepartment, enableIfNoAccess: false, disableIfNoAccess: true);
            departmentSfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M008A003S001F002"), btnEditDepartment, enableIfNoAccess: false, disableIfNoAccess: false);
            departmentSfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M008A003S001F003"), btnDeleteDepartment, enableIfNoAccess: false, disableIfNoAccess: true);

            catergorySfpManager = new ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);
            catergorySfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M008A003S001F004"), btnAddCategory, enableIfNoAccess: false, disableIfNoAccess: true);
            catergorySfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M008A003S001F005"), btnEditCategory, enableIfNoAccess: false, disableIfNoAccess: false);
            catergorySfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M008A003S001F006"), btnDeleteCategory, enableIfNoAccess: false, disableIfNoAccess: true);

            dvDepartments = new DataView(ApplicationClient.dataset.ps_Departments);
            dvCategories = new DataView(ApplicationClient.dataset.ps_Categories);

            // The LOCKED column is added to the shared tables only when absent, so a later
            // instance of this form finds it already there. New cells hold DBNull, which
            // GetLockedDepartmentCategory reads as unlocked.
            if (!dvDepartments.Table.Columns.Contains(_locked))
                dvDepartments.Table.Columns.Add(_locked, typeof(bool));
            if (!dvCategories.Table.Columns.Contains(_locked))
                dvCategories.Table.Columns.Add(_locked, typeof(bool));

            lbxDepartments.DataSource = dvDepartments;
            lbxDepartments.DisplayMember = _departmentName;
            lbxDepartments.ValueMember = "ID";
            // Categories are bound only when at least one department exists.
            // screenCategoreEditor_Closed binds them later if the list was empty at start.
            if (dvDepartments.Count > 0)
            {
                lbxCategories.DataSource = dvCategories;
            }
            lbxCategories.DisplayMember = _categoryName;
            lbxCategories.ValueMember = "ID";

            string itemSignature = "M008A002";

            // validate if the role assigned to the user has enable mastet agent
            DataTable storesAllowed = ApplicationClient.Instance.MyPermissionManager.GetAllowedStoresForItemDataTable(itemSignature, true, false);
            // Example: with 5 stores in the dataset and 5 allowed, the flag is true; with 4
            // allowed it is false.
            hasMasterAgentPermission = storesAllowed.Rows.Count >= ApplicationClient.dataset.stores.Rows.Count;

            // The handler is called once directly so the designer's initial Checked state applies
            // the global filter. It is hooked only afterwards, so that first call does not run
            // twice.
            if (hasMasterAgentPermission && Convert.ToBoolean(Config.GetConfigurationParameter("Product.MasterAgentSolution")))
            {
                chkGlobalOnly.Visible = true;
                chkGlobalOnly_CheckedChanged(chkGlobalOnly, EventArgs.Empty);
                chkGlobalOnly.CheckedChanged += new EventHandler(chkGlobalOnly_CheckedChanged);
            }
        }

        /// <summary>
        /// Runs the main constructor first. If that constructor returned early, the permission flag
        /// is false and this body skips every control access.
        /// </summary>
        public ProductCategoryManager(ApplicationClient applicationClient, bool editMode) : this(applicationClient)
        {
            if (Convert.ToBoolean(Config.GetConfigurationParameter("Product.MasterAgentSolution")) && ProductCategoryManagerPermission)
            {
                chkGlobalOnly.Visible = false;
                btnAddDepartment.Visible = editMode;
                btnEditDepartment.Visible = editMode;
                btnDeleteDepartment.Visible = editMode;
                btnAddCategory.Visible = editMode;
                btnEditCategory.Visible = editMode;
                btnDeleteCategory.Visible = editMode;

                // The department list is switched to the by-store table and the global-only
                // checkbox is hidden. The Add, Edit and Delete buttons are shown only when
                // editMode is true.
                DataTable dtDepartmentsByStore = ApplicationClient.dataset.ps_DepartmentsByStore;
                dvDepartments = new DataView(dtDepartmentsByStore);
                if (dvDepartments.Count > 0)
                {
                    lbxCategories.DataSource = dvCategories;
                }
                lbxDepartments.DataSource = dvDepartments;

                lbxDepartments.Width = 369;
                lbxCategories.Width = 369;
            }
        }

        /// <summary>
        /// Saves the current department ID, then sets or clears the IsGlobal filter and restores
        /// the selection by value. If that department was filtered out, SelectedValue comes back
        /// null and the first item is chosen instead.
        /// </summary>
        private void chkGlobalOnly_CheckedChanged(object sender, EventArgs e)
        {

            var lastSelectedIndexExists = false;
            if (lbxDepartments.SelectedIndex >= 0)
            {
                int lastSelectedDepartment = Convert.ToInt32(((DataRowView)lbxDepartments.SelectedItem)["ID"]);
                this._lastSelectedDepartment = lastSelectedDepartment;
                lastSelectedIndexExists = true;
            }

            if (chkGlobalOnly.Checked)
            {
                dvDepartments.RowFilter = "IsGlobal = True";
            }
            else
            {
                dvDepartments.RowFilter = "";
            }

            if (lastSelectedIndexExists)
            {
                lbxDepartments.SelectedValue = _lastSelectedDepartment;
                if (lbxDepartments.SelectedValue == null && lbxDepartments.Items.Count > 0)
                {
                    lbxDepartments.SelectedIndex = 0;
                }
            }

            // Called directly so the category filter follows the department list even when the
            // selected index itself did not change.
            lbxDepartments_SelectedIndexChanged(lbxDepartments, EventArgs.Empty);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductCategoryManager));
            this.gbxDepartments = new System.Windows.Forms.GroupBox();
            this.chkGlobalOnly = new System.Windows.Forms.CheckBox();
            this.btnDeleteDepartment = new System.Windows.Forms.Button();
            this.btnEditDepartment = new System.Windows.Forms.Button();
            this.btnAddDepartment = new System.Windows.Forms.Button();
            this.lbxDepartments = new System.Windows.Forms.ListBox();
            this.gbxCategories = new System.Windows.Forms.GroupBox();
            this.btnDeleteCategory = new System.Windows.Forms.Button();
            this.btnEditCategory = new System.Windows.Forms.Button();
            this.btnAddCategory = new System.Windows.Forms.Button();
            this.lbxCategories = new System.Windows.Forms.ListBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSelect = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.gbxDepartments.SuspendLayout();
            this.gbxCategories.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxDepartments
            // 
            this.gbxDepartments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxDepartments.Controls.Add(this.chkGlobalOnly);
            this.gbxDepartments.Controls.Add(this.btnDeleteDepartment);
            this.gbxDepartments.Controls.Add(this.btnEditDepartment);
            this.gbxDepartments.Controls.Add(this.btnAddDepartment);
            this.gbxDepartments.Controls.Add(this.lbxDepartments);
            this.gbxDepartments.Location = new System.Drawing.Point(8, 8);
            this.gbxDepartments.Name = "gbxDepartments";
            this.gbxDepartments.Size = new System.Drawing.Size(384, 144);
            this.gbxDepartments.TabIndex = 0;
            this.gbxDepartments.TabStop = false;
            this.gbxDepartments.Text = "Product Departments:";
            // 
            // chkGlobalOnly
            // 
            this.chkGlobalOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobalOnly.Checked = true;
            this.chkGlobalOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGlobalOnly.ForeColor = System.Drawing.Color.Black;
            this.chkGlobalOnly.Location = new System.Drawing.Point(253, 108);
            this.chkGlobalOnly.Name = "chkGlobalOnly";
            this.chkGlobalOnly.Size = new System.Drawing.Size(125, 34);
            this.chkGlobalOnly.TabIndex = 28;
            this.chkGlobalOnly.Text = "Global Departments Only";
            this.chkGlobalOnly.UseVisualStyleBackColor = true;
            this.chkGlobalOnly.Visible = false;
            // 
            // btnDeleteDepartment
            // 
            this.btnDeleteDepartment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteDepartment.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteDepartment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteDepartment.ForeColor = System.Drawing.Color.Navy;
            this.btnDeleteDepartment.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteDepartment.Image")));
            this.btnDeleteDepartment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteDepartment.Location = new System.Drawing.Point(253, 84);
            this.btnDeleteDepartment.Name = "btnDeleteDepartment";
            this.btnDeleteDepartment.Size = new System.Drawing.Size(125, 24);
            this.btnDeleteDepartment.TabIndex = 27;
            this.btnDeleteDepartment.Text = "Delete";
            this.btnDeleteDepartment.UseVisualStyleBackColor = false;
            this.btnDeleteDepartment.Click += new System.EventHandler(this.btnDeleteDepartment_Click);
            // 
            // btnEditDepartment
            // 
            this.btnEditDepartment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditDepartment.ForeColor = System.Drawing.Color.Navy;
            this.btnEditDepartment.Image = ((System.Drawing.Image)(resources.GetObject("btnEditDepartment.Image")));
            this.btnEditDepartment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditDepartment.Location = new System.Drawing.Point(253, 54);
            this.btnEditDepartment.Name = "btnEditDepartment";
            this.btnEditDepartment.Size = new System.Drawing.Size(125, 24);
            this.btnEditDepartment.TabIndex = 2;
            this.btnEditDepartment.Text = "View/Edit";
            this.btnEditDepartment.Click += new System.EventHandler(this.btnEditDepartment_Click);
            // 
            // btnAddDepartment
            // 
            this.btnAddDepartment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddDepartment.ForeColor = System.Drawing.Color.Navy;
            this.btnAddDepartment.Image = ((System.Drawing.Image)(resources.GetObject("btnAddDepartment.Image")));
            this.btnAddDepartment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddDepartment.Location = new System.Drawing.Point(253, 24);
            this.btnAddDepartment.Name = "btnAddDepartment";
            this.btnAddDepartment.Size = new System.Drawing.Size(125, 24);
            this.btnAddDepartment.TabIndex = 1;
            this.btnAddDepartment.Text = "Add";
            this.btnAddDepartment.Click += new System.EventHandler(this.btnAddDepartment_Click);
            // 
            // lbxDepartments
            // 
            this.lbxDepartments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbxDepartments.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbxDepartments.Location = new System.Drawing.Point(9, 24);
            this.lbxDepartments.Name = "lbxDepartments";
            this.lbxDepartments.Size = new System.Drawing.Size(240, 108);
            this.lbxDepartments.TabIndex = 0;
            this.lbxDepartments.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbxDepartments_DrawItem);
            this.lbxDepartments.SelectedIndexChanged += new System.EventHandler(this.lbxDepartments_SelectedIndexChanged);
            // 
            // gbxCategories
            // 
            this.gbxCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxCategories.Controls.Add(this.btnDeleteCategory);
            this.gbxCategories.Controls.Add(this.btnEditCategory);
            this.gbxCategories.Controls.Add(this.btnAddCategory);
            this.gbxCategories.Controls.Add(this.lbxCategories);
            this.gbxCategories.ForeColor = System.Drawing.Color.Navy;
            this.gbxCategories.Location = new System.Drawing.Point(8, 168);
            this.gbxCategories.Name = "gbxCategories";
            this.gbxCategories.Size = new System.Drawing.Size(384, 144);
            this.gbxCategories.TabIndex = 1;
            this.gbxCategories.TabStop = false;
            this.gbxCategories.Text = "Product Categories under Departments:";
            // 
            // btnDeleteCategory
            // 
            this.btnDeleteCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteCategory.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteCategory.ForeColor = System.Drawing.Color.Navy;
            this.btnDeleteCategory.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteCategory.Image")));
            this.btnDeleteCategory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteCategory.Location = new System.Drawing.Point(253, 88);
            this.btnDeleteCategory.Name = "btnDeleteCategory";
            this.btnDeleteCategory.Size = new System.Drawing.Size(125, 24);
            this.btnDeleteCategory.TabIndex = 27;
            this.btnDeleteCategory.Text = "Delete";
            this.btnDeleteCategory.UseVisualStyleBackColor = false;
            this.btnDeleteCategory.Click += new System.EventHandler(this.btnDeleteCategory_Click);
            // 
            // btnEditCategory
            // 
            this.btnEditCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditCategory.ForeColor = System.Drawing.Color.Navy;
            this.btnEditCategory.Image = ((System.Drawing.Image)(resources.GetObject("btnEditCategory.Image")));
            this.btnEditCategory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditCategory.Location = new System.Drawing.Point(253, 56);
            this.btnEditCategory.Name = "btnEditCategory";
            this.btnEditCategory.Size = new System.Drawing.Size(125, 24);
            this.btnEditCategory.TabIndex = 2;
            this.btnEditCategory.Text = "View/Edit";
            this.btnEditCategory.Click += new System.EventHandler(this.btnEditCategory_Click);
            // 
            // btnAddCategory
            // 
            this.btnAddCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddCategory.ForeColor = System.Drawing.Color.Navy;
            this.btnAddCategory.Image = ((System.Drawing.Image)(resources.GetObject("btnAddCategory.Image")));
            this.btnAddCategory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddCategory.Location = new System.Drawing.Point(253, 24);
            this.btnAddCategory.Name = "btnAddCategory";
            this.btnAddCategory.Size = new System.Drawing.Size(125, 24);
            this.btnAddCategory.TabIndex = 1;
            this.btnAddCategory.Text = "Add";
            this.btnAddCategory.Click += new System.EventHandler(this.btnAddCategory_Click);
            // 
            // lbxCategories
            // 
            this.lbxCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbxCategories.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbxCategories.Location = new System.Drawing.Point(9, 24);
            this.lbxCategories.Name = "lbxCategories";
            this.lbxCategories.Size = new System.Drawing.Size(240, 108);
            this.lbxCategories.TabIndex = 0;
            this.lbxCategories.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbxCategories_DrawItem);
            this.lbxCategories.Resize += new System.EventHandler(this.lbxCategories_Resize);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.ForeColor = System.Drawing.Color.Navy;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(272, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 24);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnSelect);
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Location = new System.Drawing.Point(8, 312);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(384, 48);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.ForeColor = System.Drawing.Color.Navy;
            this.btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.Image")));
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.Location = new System.Drawing.Point(144, 16);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(112, 24);
            this.btnSelect.TabIndex = 7;
            this.btnSelect.Text = "Select";
            this.btnSelect.Visible = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // ProductCategoryManager
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(400, 372);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbxCategories);
            this.Controls.Add(this.gbxDepartments);
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.MinimumSize = new System.Drawing.Size(408, 399);
            this.Name = "ProductCategoryManager";
            this.Text = "Product & Services Department/Category Manager";
            this.Load += new System.EventHandler(this.ProductCategoryManager_Load);
            this.Controls.SetChildIndex(this.gbxDepartments, 0);
            this.Controls.SetChildIndex(this.gbxCategories, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.gbxDepartments.ResumeLayout(false);
            this.gbxCategories.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Opens a new-department editor only if the editor's own access check passes. The editor
        /// is modal and owned by the main form when this form has no MDI parent, otherwise
        /// modeless. screen_Closed refreshes the lists when it closes.
        /// </summary>
        private void btnAddDepartment_Click(object sender, EventArgs e)
        {
            var departmentEditor = new DepartmentEditor(applicationClient, hasMasterAgentPermission);
            if (departmentEditor.isAccessAllowed() == wscommon.Accessible.YES)
            {
                departmentEditor.Closed += screen_Closed;
                if (MdiParent == null)
                {
                    departmentEditor.MdiParent = null;
                    departmentEditor.ShowDialog(ApplicationClient.ApplicationMainForm);
                }
                else
                {
                    departmentEditor.Show();
                }
            }
        }

        /// <summary>
        /// Saves the department ID and any selected category ID so screen_Closed can restore both.
        /// Also passes the department's lock flag to the editor.
        /// </summary>
        private void btnEditDepartment_Click(object sender, EventArgs e)
        {
            if (lbxDepartments.SelectedIndex < 0)
            {
                MessageBox.Show(ResManager.GetString(Res._00283), ResManager.GetString(Res._01), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            int lastSelectedDepartment = Convert.ToInt32(((DataRowView)lbxDepartments.SelectedItem)["ID"]);
            this._lastSelectedDepartment = lastSelectedDepartment;

            if (lbxCategories.SelectedItem != null)
            {
                this._lastSelectedCategory = Convert.ToInt32(((DataRowView)lbxCategories.SelectedItem)["ID"]);
            }


            var departmentEditor = new DepartmentEditor(applicationClient, lastSelectedDepartment, hasMasterAgentPermission, GetLockedDepartmentCategory(lbxDepartments.SelectedItem as DataRowView));
            if (departmentEditor.isAccessAllowed() == wscommon.Accessible.YES)
            {
                departmentEditor.Closed += screen_Closed;
                if (MdiParent == null)
                {
                    departmentEditor.MdiParent = null;
                    departmentEditor.ShowDialog(ApplicationClient.ApplicationMainForm);
                }
                else
                {
                    departmentEditor.Show();
                }
            }
        }

        /// <summary>
        /// Needs a selected department, whose ID and name go to the category editor. On close,
        /// screenCategoreEditor_Closed binds the category list if it was still unbound.
        /// </summary>
        private void btnAddCategory_Click(object sender, EventArgs e)
        {
            if (lbxDepartments.SelectedIndex < 0)
            {
                MessageBox.Show(ResManager.GetString(Res._00283), ResManager.GetString(Res._01), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int depCode = Convert.ToInt32(((DataRowView)lbxDepartments.SelectedItem)["ID"]);
            string depName = Convert.ToString(((DataRowView)lbxDepartments.SelectedItem)[this._departmentName]);

            var categoryEditor = new CategoryEditor(applicationClient, depCode, depName);
            if (categoryEditor.isAccessAllowed() == wscommon.Accessible.YES)
            {
                categoryEditor.Closed += screenCategoreEditor_Closed;
                if (MdiParent == null)
                {
                    categoryEditor.MdiParent = null;
                    categoryEditor.ShowDialog(ApplicationClient.ApplicationMainForm);
                }
                else
                {
                    categoryEditor.Show();
                }
            }
        }

        /// <summary>
        /// Passes the category ID, its department's ID and name, and the category row's lock flag
        /// to the editor.
        /// </summary>
        private void btnEditCategory_Click(object sender, EventArgs e)
        {
            if (lbxCategories.SelectedIndex < 0)
            {
                MessageBox.Show(ResManager.GetString(Res._00282), ResManager.GetString(Res._01), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int catCode = Convert.ToInt32(((DataRowView)lbxCategories.SelectedItem)["ID"]);
            int depCode = Convert.ToInt32(((DataRowView)lbxDepartments.SelectedItem)["ID"]);
            string depName = Convert.ToString(((DataRowView)lbxDepartments.SelectedItem)[this._departmentName]);

            var categoryEditor = new CategoryEditor(applicationClient, catCode, depCode, depName, GetLockedDepartmentCategory(lbxCategories.SelectedItem as DataRowView));
            if (categoryEditor.isAccessAllowed() != wscommon.Accessible.YES)
                return;

            if (MdiParent == null)
            {
                categoryEditor.MdiParent = null;
                categoryEditor.ShowDialog(ApplicationClient.ApplicationMainForm);
            }
            else
            {
                categoryEditor.Show();
            }
        }

        /// <summary>
        /// OnListChanged is subscribed before the filter changes, so the ListChanged raised by the
        /// new RowFilter runs it once; the handler then removes itself. Example: a selected
        /// department with ID 12 gives the filter DepartmentCode=12.
        /// </summary>
        private void lbxDepartments_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbxDepartments.SelectedItem == null)
                return;

            dvCategories.ListChanged += OnListChanged;
            dvCategories.RowFilter = "DepartmentCode=" + Convert.ToInt32(((DataRowView)lbxDepartments.Items[lbxDepartments.SelectedIndex])["ID"]);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Turns the form into a picker: shows the Select button and keeps the box that will
        /// receive the choice.
        /// </summary>
        public void SetSelectMode(WW.Controls.SelectBox sbxSource)
        {
            btnSelect.Visible = true;
            this.sbxSource = sbxSource;
        }

        /// <summary>
        /// Requires a selected category. Copies its name and ID into the source box when one was
        /// set, then closes in either case.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (lbxCategories.SelectedIndex < 0)
            {
                MessageBox.Show(ResManager.GetString(Res._00282), ResManager.GetString(Res._01), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (sbxSource != null)
            {
                sbxSource.Text = Convert.ToString(((DataRowView)lbxCategories.Items[lbxCategories.SelectedIndex])[this._categoryName]);
                sbxSource.Value = Convert.ToInt32(((DataRowView)lbxCategories.Items[lbxCategories.SelectedIndex])["ID"]);
            }
            Close();
        }

        /// <summary>
        /// Asks the product service whether the department may be deleted before sending anything.
        /// If allowed, sends an asynchronous delete for its ID and disables the button until
        /// onDeleteDepartment runs.
        /// </summary>
        private void btnDeleteDepartment_Click(object sender, EventArgs e)
        {
            if (lbxDepartments.SelectedIndex < 0)
            {
                MessageBox.Show(ResManager.GetString(Res._00281), ResManager.GetString(Res._01), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int vDepartmentCode = Convert.ToInt32(((DataRowView)lbxDepartments.SelectedItem)["ID"]);
            if (!TransportFacade.GetProductManager().ServiceOperation(o => o.AllowDeleteDepartment(vDepartmentCode)))
            {
                MessageBox.Show(ResManager.GetString(Res._00598), ResManager.GetString(Res._01), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            wscommon.DeleteMessage vDeleteMessage = new wscommon.DeleteMessage("ps_Departments");
            vDeleteMessage.Where = " id=" + vDepartmentCode;
            // Saved before sending, because the response handler reads the ID from this field
            // rather than from the response.
            _deletingDepartment = vDepartmentCode;
            if (SendRequest(new onResponseFunctionPointer(onDeleteDepartment), vDeleteMessage.ToString()))
            {
                btnDeleteDepartment.Enabled = false;
            }
        }

        public void onDeleteDepartment(string response)
        {
            // The delete button is re-enabled first, whatever the outcome.
            btnDeleteDepartment.Enabled = true;
            if (TryResponse(response, (int)wscommon.ApplicationProtocol.DATABASE_REFERENCIAL_INTEGRITY_ERROR.ErrorCode))
            {
                try
                {
                    wscommon.ResponseMessage vResp = wscommon.ResponseMessage.RestoreObject(response);
                    // On status 0 the local rows are removed: the categories under the department
                    // first, then the department itself.
                    if (vResp.Status == 0)
                    {
                        string vCode = "";
                        // The ID is the one saved when the delete request was sent.
                        vCode = Convert.ToString(_deletingDepartment);
                        for (int i = 0; i < ApplicationClient.dataset.ps_Categories.Rows.Count; i++)
                        {
                            if (ApplicationClient.dataset.ps_Categories.Rows[i].RowState != DataRowState.Deleted &&
                                ApplicationClient.dataset.ps_Categories.Rows[i]["DepartmentCode"].ToString() ==
                                vCode)
                            {
                                DataRowState state = ApplicationClient.dataset.ps_Categories.Rows[i].RowState;
                                ApplicationClient.dataset.ps_Categories.Rows[i].Delete();
                                // Delete on an Added row removes it from Rows and shifts the rest
                                // down, so the index steps back to recheck the same slot. Rows in
                                // other states are only marked Deleted and stay in place. Example:
                                // with Added rows at 3 and 4, deleting row 3 moves row 4 into slot
                                // 3, which i-- revisits.
                                if (state == DataRowState.Added)
                                    i--;
                            }
                        }

                        for (int i = 0; i < ApplicationClient.dataset.ps_Departments.Rows.Count; i++)
                        {
                            if (ApplicationClient.dataset.ps_Departments.Rows[i].RowState != DataRowState.Deleted &&
                                ApplicationClient.dataset.ps_Departments.Rows[i]["Id"].ToString() == vCode)
                            {
                                DataRowState state = ApplicationClient.dataset.ps_Departments.Rows[i].RowState;
                                ApplicationClient.dataset.ps_Departments.Rows[i].Delete();
                                if (state == DataRowState.Added)
                                    i--;
                            }
                        }
                    }
                    // A referential integrity status means the server refused the delete, so the
                    // user is shown a message instead.
                    if (vResp.Status == wscommon.ApplicationProtocol.DATABASE_REFERENCIAL_INTEGRITY_ERROR.ErrorCode)
                    {
                        MessageBox.Show(ResManager.GetString(Res._00281), ResManager.GetString(Res._01), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    // In the master-agent setup the by-store department table is requested again;
                    // it is refilled when OnLoadDepartmentsByLocationResponse runs.
                    if (Convert.ToBoolean(Config.GetConfigurationParameter("Product.MasterAgentSolution")))
                    {
                        ReloadDepartmentsByStoreData();

                    }
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }

        /// <summary>
        /// Same flow as the department delete, approved with AllowDeleteCategory and answered by
        /// onDeleteCategory.
        /// </summary>
        private void btnDeleteCategory_Click(object sender, EventArgs e)
        {
            if (lbxCategories.SelectedIndex < 0)
            {
                MessageBox.Show(ResManager.GetString(Res._00282), ResManager.GetString(Res._01), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            int vCategoryCode = Convert.ToInt32(((DataRowView)lbxCategories.SelectedItem)["ID"]);
            if (!TransportFacade.GetProductManager().ServiceOperation(o => o.AllowDeleteCategory(vCategoryCode)))
            {
                MessageBox.Show(ResManager.GetString(Res._00599), ResManager.GetString(Res._01), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            wscommon.DeleteMessage vDeleteMessage = new wscommon.DeleteMessage("ps_Categories");
            vDeleteMessage.Where = " id=" + vCategoryCode;
            _deletingCategory = vCategoryCode;
            if (SendRequest(new onResponseFunctionPointer(onDeleteCategory), vDeleteMessage.ToString()))
            {
                btnDeleteCategory.Enabled = false;
            }
        }

        public void onDeleteCategory(string response)
        {
            btnDeleteCategory.Enabled = true;
            if (TryResponse(response, (int)wscommon.ApplicationProtocol.DATABASE_REFERENCIAL_INTEGRITY_ERROR.ErrorCode))
            {
                try
                {
                    string vCode = "";
                    vCode = Convert.ToString(_deletingCategory);
                    wscommon.ResponseMessage vResp = wscommon.ResponseMessage.RestoreObject(response);
                    if (vResp.Status == 0)
                    {
                        for (int i = 0; i < ApplicationClient.dataset.ps_Categories.Rows.Count; i++)
                        {
                            if (ApplicationClient.dataset.ps_Categories.Rows[i].RowState != DataRowState.Deleted &&
                                ApplicationClient.dataset.ps_Categories.Rows[i]["Id"].ToString() == vCode)
                            {
                                DataRowState state = ApplicationClient.dataset.ps_Categories.Rows[i].RowState;
                                ApplicationClient.dataset.ps_Categories.Rows[i].Delete();
                                if (state == DataRowState.Added)
                                    i--;
                            }
                        }
                        // AcceptChanges drops the rows marked Deleted from the table, so they
                        // leave every view over it.
                        ApplicationClient.dataset.ps_Categories.AcceptChanges();
                    }
                    if (vResp.Status == wscommon.ApplicationProtocol.DATABASE_REFERENCIAL_INTEGRITY_ERROR.ErrorCode)
                    {
                        MessageBox.Show(ResManager.GetString(Res._00280), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }
        /// <summary>
        /// Requests the current store's departments through a stored-procedure call; the result
        /// arrives asynchronously.
        /// </summary>
        public void ReloadDepartmentsByStoreData()
        {

            wscommon.RequestMessage vReq = new wscommon.RequestMessage("sp_execute", "spGetDepartmentsByCurrentLocation");
            vReq.addParameter("storeid", (long)ApplicationClient.GetCurrentStoreIdentity());
            vReq.addReturnTable("Departments");
            SendRequest(new onResponseFunctionPointer(OnLoadDepartmentsByLocationResponse), vReq.ToString());
        }

        /// <summary>
        /// Replaces the by-store table's contents with the first returned table. Columns missing
        /// from the local schema are ignored, and the merged rows are accepted so they count as
        /// unchanged. Any error is logged, not shown.
        /// </summary>
        public void OnLoadDepartmentsByLocationResponse(string response)
        {
            try
            {
                if (TryResponse(response))
                {
                    wscommon.ResponseMessage resp = wscommon.ResponseMessage.RestoreObject(response);
                    using (DataSet ds = new DataSet())
                    {
                        ds.ReadXml(new System.IO.StringReader(resp.Data));
                        if (ds.Tables.Count > 0)
                        {
                            ApplicationClient.dataset.ps_DepartmentsByStore.Clear();
                            ApplicationClient.dataset.ps_DepartmentsByStore.Merge(ds.Tables[0], true, MissingSchemaAction.Ignore);
                            ApplicationClient.dataset.ps_DepartmentsByStore.AcceptChanges();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }
        /// <summary>
        /// Rebuilds the department view over the same table, which drops its filter, then reapplies
        /// the global filter if the checkbox is shown. It then rebinds the list, restores the saved
        /// selections by ID and reloads lock states. Errors here are swallowed.
        /// </summary>
        private void screen_Closed(object sender, EventArgs e)
        {
            try
            {
                dvDepartments = new DataView(dvDepartments.Table);
                if (chkGlobalOnly.Visible)
                {
                    chkGlobalOnly_CheckedChanged(chkGlobalOnly, EventArgs.Empty);
                }
                lbxDepartments.DataSource = dvDepartments;
                lbxDepartments.SelectedValue = _lastSelectedDepartment;
                lbxCategories.SelectedValue = _lastSelectedCategory;

                UpdateDepartmentsCategoriesState();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Binds the categories only if they were unbound and departments now exist, then refilters
        /// them for the selected department.
        /// </summary>
        private void screenCategoreEditor_Closed(object sender, EventArgs e)
        {
            if (lbxCategories.DataSource == null && dvDepartments.Count > 0)
            {
                lbxCategories.DataSource = dvCategories;

                lbxDepartments_SelectedIndexChanged(lbxDepartments, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Lock states are loaded when the form loads, after the constructor has bound the views.
        /// </summary>
        private void ProductCategoryManager_Load(object sender, EventArgs e)
        {
            UpdateDepartmentsCategoriesState();
        }

        /// <summary>
        /// A locked selected department disables adding and deleting categories outright. Otherwise
        /// the permission manager sets the category buttons.
        /// </summary>
        private void CheckCategoryAvailibility()
        {
            if (GetLockedDepartmentCategory(lbxDepartments.SelectedItem as DataRowView))
            {
                btnAddCategory.Enabled = false;
                btnDeleteCategory.Enabled = false;
            }
            else
                catergorySfpManager.CheckManagedItemsPermissions();
        }

        /// <summary>
        /// False disables department Add and Delete regardless of permissions; true lets the
        /// permission manager decide.
        /// </summary>
        private void CheckDepartmentAvailibility(bool accessLevel)
        {
            if (accessLevel)
                departmentSfpManager.CheckManagedItemsPermissions();
            else
            {
                btnAddDepartment.Enabled = accessLevel;
                btnDeleteDepartment.Enabled = accessLevel;
            }
        }
        private void lbxDepartments_DrawItem(object sender, DrawItemEventArgs e)
        {
            // A negative index is raised when the list has no items, so there is nothing to paint.
            if (e.Index < 0) return;

            var row = lbxDepartments.Items[e.Index] as DataRowView;
            var name = row?[_departmentName].ToString();

            DrawItem(e, GetLockedDepartmentCategory(row), name);
        }

        /// <summary>
        /// True only when the row exists and its LOCKED cell holds a bool true. A null row or a
        /// DBNull cell gives false.
        /// </summary>
        private bool GetLockedDepartmentCategory(DataRowView row) => row?[_locked] is bool && (bool)row[_locked];

        private void lbxCategories_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;

            var row = lbxCategories.Items[e.Index] as DataRowView;
            var name = row?[_categoryName].ToString();

            DrawItem(e, GetLockedDepartmentCategory(row), name);
        }

        /// <summary>
        /// Paints the background, appends a locked suffix and draws locked rows in red and others
        /// in black. Selected rows are drawn white over the highlight, whatever their lock state.
        /// </summary>
        private static void DrawItem(DrawItemEventArgs e, bool locked, string name)
        {
            e.DrawBackground();
            Brush brush;
            if (locked)
            {
                name += " [LOCKED]";
                brush = Brushes.Red;
            }
            else
                brush = Brushes.Black;

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                brush = Brushes.White;

            e.Graphics.DrawString(name, e.Font, brush, e.Bounds);
            e.DrawFocusRectangle();
        }

        private void OnListChanged(object sender, ListChangedEventArgs args)
        {
            // Detaches itself first so the ListChanged events raised by the cell writes below do
            // not re-enter it. Removing a handler that is not attached has no effect, so direct
            // calls are fine.
            dvCategories.ListChanged -= OnListChanged;
            CheckCategoryAvailibility();

            // sender may be null or not a DataView, for example an unbound category list; then no
            // rows are written.
            var rows = (sender as DataView)?.Cast<DataRowView>();

            bool lokckFlag = GetLockedDepartmentCategory(lbxDepartments.SelectedItem as DataRowView);
            // Every visible category row takes the selected department's lock flag, so categories
            // of a locked department also paint as locked.
            foreach (var row in rows ?? Enumerable.Empty<DataRowView>())
            {
                row[_locked] = lokckFlag;
            }

            lbxCategories.Refresh();
        }

        /// <summary>
        /// Sends every visible department's quavonixID to the master-data service, then stores the
        /// returned access levels in LOCKED.
        /// </summary>
        private void UpdateDepartmentsCategoriesState()
        {
            var departmentItems = new DepartmentItemsDto {DepartmentItems = new System.Collections.Generic.List<string>()};

            foreach (DataRowView row in dvDepartments)
                departmentItems.DepartmentItems.Add(row["quavonixID"].ToString());

            var restrictions = svcClient.ServiceOperation(o => o.MasterDataServiceProductRestrictionsDetails(departmentItems,
                    olrIdentity, applicationClient.MyPermissionManager.DEFAULT_STORE, Config.CRRN));

            // if service operation returns null stop trying to update state and return early
            if (restrictions == null)
                return;

            // An access level id of zero becomes false and disables department Add and Delete. Any
            // other value hands those buttons to the permission manager.
            CheckDepartmentAvailibility(Convert.ToBoolean(restrictions.DepartmentsListAccessLevel.AccessLevelId));

            // A department with no matching restriction gets null from Find, which never equals
            // AccessLevelLock, so it is marked unlocked.
            foreach (DataRowView row in dvDepartments)
            {
                var rowName = row["quavonixID"].ToString();
                // Each department is matched to its restriction by quavonixID. It is marked locked when
                // the access level equals AccessLevelLock.
                if (restrictions.DepartmentItemsAccessLevel.Find(dep => dep.DepartmentReference == rowName)?.AccessLevelId == AccessLevelLock)
                    row[_locked] = true;
                else
                    row[_locked] = false;
            }

            lbxDepartments.Refresh();
            // Called directly with the category view so the new department locks reach the
            // category rows and buttons without waiting for a list change.
            OnListChanged(lbxCategories.DataSource, null);
        }

        private void lbxCategories_Resize(object sender, EventArgs e)
        {
            // Invalidating makes the owner-drawn items repaint across the new width.
            lbxCategories.Invalidate();
        }
    }
}
