/*
 * A Windows Forms editor that creates a new product category under a department, or views and
 * edits an existing one. Both constructors check the FILEHOSTING external service, load the
 * category from the shared ps_Categories table, apply the permission on the Save button and fire
 * an action that fills the Accounting tab. Saving trims and validates the names, then uploads or
 * removes the picture through the product manager service. It then sends a stored-procedure
 * request whose response handler writes the result back into the shared dataset, raises
 * CategorySaved and may close the form. LoadExternalServiceProperties must run before InitLayout,
 * because InitLayout reads the picture flag it sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service.Facade.Interfaces;
using System.Net.Cache;
using System.Net.Security;
using WirelessClient.CommonLibrary.Permissions;

namespace WirelessClient.Manage.Products
{
    /// <summary>
    /// Editor form; the constructor chosen decides the mode, and the mode decides which stored
    /// procedure and which response handler DoCategorySave uses.
    /// </summary>
    public class CategoryEditor : WirelessBaseForm
    {
        /// <summary>
        /// Values for mode: ADD_NEW leads to spDepartmentCategoryCreate and onResponseAdd,
        /// VIEW_EDIT to spDepartmentCategoryUpdate and onResponseUpdate.
        /// </summary>
        public static int ADD_NEW = 1;
        public static int VIEW_EDIT = 2;

        /// <summary>
        /// Starts as ADD_NEW; only the editing constructor sets VIEW_EDIT.
        /// </summary>
        private int mode = ADD_NEW;

        public int vDepartmentCode;
        /// <summary>
        /// In add mode this stays 0, because onResponseAdd reports the new ID through CategorySaved
        /// without storing it here; cbxActive_CheckedChanged passes this value to
        /// AllowDeleteCategory.
        /// </summary>
        public int vCategoryCode;

        /// <summary>
        /// Raised with (department code, category code) after a save; the response handlers check
        /// it for null, while the locked branch of btnSave_Click calls it inside a try whose catch
        /// logs any exception.
        /// </summary>
        public CategoryCreatedHandler CategorySaved;
        private ScreenFunctionPermissionManager sfpManager;
        private Button btnSave;
        private Button btnClose;
        private Label label6;
        private TabControl pageControl;
        private TabPage tabGeneral;
        private TabPage tabAccounting;
        /// <summary>
        /// Set by DoCategorySave and read by the response handlers once the request completes, to
        /// decide whether the form closes after a successful save.
        /// </summary>
        private bool doClose = true;
        private GroupBox grpPicture;
        private TextBox txtPicFilePath;
        private Button btnDelete;
        private Button btnBrowse;
        private MelreVex.Wireless.Windows.Controls.ImageBoxControl picBox;
        private IContainer components;
        private Panel pnlGeneral;
        private MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms.ReferenceNumberControl referenceNumberControl1;
        private CheckBox cbxActive;
        private TextBox txtCategoryFullDescription;
        private TextBox txtCategoryShortName;
        private TextBox txtDepartmentShortDescription;
        private Label label4;
        private Label label3;
        private Label label1;
        private Label label2;

        /// <summary>
        /// True only when LoadExternalServiceProperties finds an installed and active FILEHOSTING
        /// service; it controls the picture group and all image upload and download.
        /// </summary>
        private bool _isPictureEnabled;
        /// <summary>
        /// Address of the stored picture: loaded by the editing constructor, replaced by the upload
        /// result or cleared on save, then sent as ImageUrl and written into the dataset row.
        /// </summary>
        private string _imageUrl;

        /// <summary>
        /// Limit in bytes for a picture chosen in btnBrowse_Click; the default 512000 shows as
        /// 500kb in the rejection message (512000 / 1024).
        /// </summary>
        public int MaxFileSize { get; set; }

        /// <summary>
        /// Constructor for a new category in the given department; the category code is only known
        /// after the server replies.
        /// </summary>
        public CategoryEditor(ApplicationClient applicationClient, int pDepartmentCode, string pDepartmentShortName)
        {
            this.applicationClient = applicationClient;
            MdiParent = applicationClient;
            MaxFileSize = 512000;
            // Must run before InitLayout, which hides or shows the picture group from
            // _isPictureEnabled.
            LoadExternalServiceProperties();
            InitializeComponent();
            InitLayout();
            // New categories default to active; setting Checked to true passes the check in
            // cbxActive_CheckedChanged, so no service call is made.
            cbxActive.Checked = true;

            vDepartmentCode = pDepartmentCode;
            txtDepartmentShortDescription.Text = pDepartmentShortName;

            this.sfpManager = new ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);
            // Registers btnSave with the permission manager under this signature;
            // CheckManagedItemsPermissions then applies the current user's rights to it.
            this.sfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M008A003S001F004"), this.btnSave, false, true);
            this.sfpManager.CheckManagedItemsPermissions();

	        // Hands the Accounting tab and this form to whatever is registered for
	        // "LoadCategoryAccounts", so that tab is filled outside this class.
	        ActionManager.Instance.FireAction("LoadCategoryAccounts", new object[] {tabAccounting, this});
        }

        /// <summary>
        /// Constructor for an existing category; it fills the fields from the shared dataset and,
        /// when pictures are enabled, downloads the current picture.
        /// </summary>
        public CategoryEditor(ApplicationClient applicationClient, int pCategoryCode, int pDepartmentCode, string pDepartmentShortName, bool isLocked)
        {
            this.applicationClient = applicationClient;
            MdiParent = applicationClient;
            MaxFileSize = 512000;
            LoadExternalServiceProperties();
            InitializeComponent();
            InitLayout();
	        // For category code 999 the Active box cannot be changed, whatever the locked flag
	        // says.
	        if (pCategoryCode == 999)
	        {
		        cbxActive.Enabled = false;
	        }

            mode = VIEW_EDIT;
            vCategoryCode = pCategoryCode;
            vDepartmentCode = pDepartmentCode;
            txtDepartmentShortDescription.Text = pDepartmentShortName;

            // A locked category keeps Save enabled, but btnSave_Click then takes a branch that
            // sends no request.
            if (isLocked)
            {
                _isLocked = true;
                txtCategoryFullDescription.Enabled = false;
                txtCategoryShortName.Enabled = false;
                referenceNumberControl1.Enabled = false;
                cbxActive.Enabled = false;
            }

            // Sorting by ID lets Find locate the row by category code; Find returns -1 when the
            // row is missing, which leaves the fields empty.
            DataView dv = new DataView(ApplicationClient.dataset.ps_Categories);
            dv.Sort = "ID";
            int rowIndex = dv.Find(pCategoryCode);
            if (rowIndex > -1)
            {
                txtCategoryShortName.Text = dv[rowIndex]["CategoryName"].ToString();
                txtCategoryFullDescription.Text = Convert.ToString(dv[rowIndex]["CategoryFullName"]);
                // Convert.ToString turns a DBNull value into an empty string, so a missing
                // reference number loads as empty.
                if (dv[rowIndex]["ReferenceNum"] != null)
                {
                    referenceNumberControl1.ReferenceNumber = Convert.ToString(dv[rowIndex]["ReferenceNum"]);
                }
                // Any value other than "Y" leaves the box unchecked, since the designer does not
                // check it.
                if (Convert.ToString(dv[rowIndex]["Active"]) == "Y")
                {
                    cbxActive.Checked = true;
                }

                if (_isPictureEnabled)
                {
                    _imageUrl = Convert.ToString(dv[rowIndex]["ImageUrl"]);
                    if (!String.IsNullOrEmpty(_imageUrl))
                    {
                        // These ServicePointManager settings are process-wide, so they also apply
                        // to every later web request in the application.
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                        WebClient client = new WebClient();
                        try
                        {
                            // NoCacheNoStore makes sure a picture replaced at the same address is
                            // fetched fresh rather than from the cache.
                            client.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
                            // The MemoryStream is left open because Image.FromStream needs its
                            // stream for as long as the image is in use.
                            var stream = new MemoryStream(client.DownloadData(_imageUrl));
                            picBox.Image = Image.FromStream(stream);
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            client?.Dispose();
                        }
                    }
                }
            }

            this.sfpManager = new ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);
            this.sfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M008A003S001F005"), this.btnSave, false, true);
            this.sfpManager.CheckManagedItemsPermissions();

	        ActionManager.Instance.FireAction("LoadCategoryAccounts", new object[] {tabAccounting, this});
        }

        /// <summary>
        /// Called after InitializeComponent because it resizes designer-created controls.
        /// </summary>
        private void InitLayout()
        {
            grpPicture.Visible = _isPictureEnabled;
            if (!_isPictureEnabled)
            {
                // Without pictures the panel is stretched to leave a 20 px right margin; with the
                // 684 px client width and Left 12 it becomes 684 - 12 - 20 = 652 px wide.
                pnlGeneral.Width = ClientRectangle.Width - pnlGeneral.Left - 20;
            }
        }

        /// <summary>
        /// Only the first FILEHOSTING row counts: if Installed or Active is not "y" (in any case)
        /// the loop breaks and the flag stays false; otherwise the flag is set and the method
        /// returns.
        /// </summary>
        private void LoadExternalServiceProperties()
        {
            foreach (WW.Common.Data.WirelessDataSet.ww_ExternalServicesRow row in ApplicationClient.dataset.ww_ExternalServices)
            {
                if (row.Code == "FILEHOSTING")
                {
                    if (row.Installed.ToLower() != "y" || row.Active.ToLower() != "y") break;

                    _isPictureEnabled = true;
                    return;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoryEditor));
            this.pageControl = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.pnlGeneral = new System.Windows.Forms.Panel();
            this.cbxActive = new System.Windows.Forms.CheckBox();
            this.txtCategoryFullDescription = new System.Windows.Forms.TextBox();
            this.txtCategoryShortName = new System.Windows.Forms.TextBox();
            this.txtDepartmentShortDescription = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grpPicture = new System.Windows.Forms.GroupBox();
            this.txtPicFilePath = new System.Windows.Forms.TextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.picBox = new MelreVex.Wireless.Windows.Controls.ImageBoxControl();
            this.tabAccounting = new System.Windows.Forms.TabPage();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.referenceNumberControl1 = new MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms.ReferenceNumberControl();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.pageControl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.pnlGeneral.SuspendLayout();
            this.grpPicture.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(-132, -4);
            // 
            // pageControl
            // 
            this.pageControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pageControl.Controls.Add(this.tabGeneral);
            this.pageControl.Controls.Add(this.tabAccounting);
            this.pageControl.Location = new System.Drawing.Point(8, 12);
            this.pageControl.Name = "pageControl";
            this.pageControl.SelectedIndex = 0;
            this.pageControl.Size = new System.Drawing.Size(673, 415);
            this.pageControl.TabIndex = 49;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.pnlGeneral);
            this.tabGeneral.Controls.Add(this.grpPicture);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(665, 389);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            // 
            // pnlGeneral
            // 
            this.pnlGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGeneral.Controls.Add(this.referenceNumberControl1);
            this.pnlGeneral.Controls.Add(this.cbxActive);
            this.pnlGeneral.Controls.Add(this.txtCategoryFullDescription);
            this.pnlGeneral.Controls.Add(this.txtCategoryShortName);
            this.pnlGeneral.Controls.Add(this.txtDepartmentShortDescription);
            this.pnlGeneral.Controls.Add(this.label4);
            this.pnlGeneral.Controls.Add(this.label3);
            this.pnlGeneral.Controls.Add(this.label1);
            this.pnlGeneral.Controls.Add(this.label2);
            this.pnlGeneral.Location = new System.Drawing.Point(12, 10);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Size = new System.Drawing.Size(395, 278);
            this.pnlGeneral.TabIndex = 59;
            // 
            // cbxActive
            // 
            this.cbxActive.Location = new System.Drawing.Point(146, 143);
            this.cbxActive.Name = "cbxActive";
            this.cbxActive.Size = new System.Drawing.Size(16, 16);
            this.cbxActive.TabIndex = 60;
            this.cbxActive.CheckedChanged += new System.EventHandler(this.cbxActive_CheckedChanged);
            // 
            // txtCategoryFullDescription
            // 
            this.txtCategoryFullDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCategoryFullDescription.Location = new System.Drawing.Point(146, 70);
            this.txtCategoryFullDescription.MaxLength = 1000;
            this.txtCategoryFullDescription.Multiline = true;
            this.txtCategoryFullDescription.Name = "txtCategoryFullDescription";
            this.txtCategoryFullDescription.Size = new System.Drawing.Size(233, 40);
            this.txtCategoryFullDescription.TabIndex = 59;
            this.txtCategoryFullDescription.TextChanged += new System.EventHandler(this.txtCategoryFullDescription_TextChanged);
            this.txtCategoryFullDescription.Enter += new System.EventHandler(this.txtCategoryFullDescription_Enter);
            // 
            // txtCategoryShortName
            // 
            this.txtCategoryShortName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCategoryShortName.Location = new System.Drawing.Point(146, 38);
            this.txtCategoryShortName.MaxLength = 500;
            this.txtCategoryShortName.Name = "txtCategoryShortName";
            this.txtCategoryShortName.Size = new System.Drawing.Size(233, 20);
            this.txtCategoryShortName.TabIndex = 58;
            this.txtCategoryShortName.TextChanged += new System.EventHandler(this.txtCategoryShortName_TextChanged);
            // 
            // txtDepartmentShortDescription
            // 
            this.txtDepartmentShortDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDepartmentShortDescription.Location = new System.Drawing.Point(146, 6);
            this.txtDepartmentShortDescription.Name = "txtDepartmentShortDescription";
            this.txtDepartmentShortDescription.ReadOnly = true;
            this.txtDepartmentShortDescription.Size = new System.Drawing.Size(233, 20);
            this.txtDepartmentShortDescription.TabIndex = 61;
            this.txtDepartmentShortDescription.TabStop = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(42, 143);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(98, 16);
            this.label4.TabIndex = 65;
            this.label4.Text = "Active";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(135, 16);
            this.label3.TabIndex = 64;
            this.label3.Text = "Category Full Name";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 16);
            this.label1.TabIndex = 63;
            this.label1.Text = "Category Short Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(135, 16);
            this.label2.TabIndex = 62;
            this.label2.Text = "Department Short Name";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpPicture
            // 
            this.grpPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPicture.Controls.Add(this.txtPicFilePath);
            this.grpPicture.Controls.Add(this.btnDelete);
            this.grpPicture.Controls.Add(this.btnBrowse);
            this.grpPicture.Controls.Add(this.picBox);
            this.grpPicture.Location = new System.Drawing.Point(413, 10);
            this.grpPicture.Name = "grpPicture";
            this.grpPicture.Size = new System.Drawing.Size(247, 284);
            this.grpPicture.TabIndex = 58;
            this.grpPicture.TabStop = false;
            this.grpPicture.Text = "Picture";
            // 
            // txtPicFilePath
            // 
            this.txtPicFilePath.Location = new System.Drawing.Point(6, 229);
            this.txtPicFilePath.Name = "txtPicFilePath";
            this.txtPicFilePath.ReadOnly = true;
            this.txtPicFilePath.Size = new System.Drawing.Size(235, 20);
            this.txtPicFilePath.TabIndex = 3;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(74, 255);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(62, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(6, 255);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(62, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Browse ...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // picBox
            // 
            this.picBox.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.picBox.Image = null;
            this.picBox.Location = new System.Drawing.Point(6, 19);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(235, 204);
            this.picBox.TabIndex = 0;
            this.picBox.TabStop = false;
            // 
            // tabAccounting
            // 
            this.tabAccounting.Location = new System.Drawing.Point(4, 22);
            this.tabAccounting.Name = "tabAccounting";
            this.tabAccounting.Size = new System.Drawing.Size(665, 389);
            this.tabAccounting.TabIndex = 1;
            this.tabAccounting.Text = "Accounting";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(449, 442);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(127, 24);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(580, 442);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 24);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(8, 435);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(668, 3);
            this.label6.TabIndex = 47;
            // 
            // referenceNumberControl1
            // 
            this.referenceNumberControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.referenceNumberControl1.Location = new System.Drawing.Point(73, 118);
            this.referenceNumberControl1.Name = "referenceNumberControl1";
            this.referenceNumberControl1.ReferenceNumber = "";
            this.referenceNumberControl1.Size = new System.Drawing.Size(306, 24);
            this.referenceNumberControl1.TabIndex = 66;
            // 
            // CategoryEditor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(684, 479);
            this.Controls.Add(this.pageControl);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.MinimumSize = new System.Drawing.Size(680, 480);
            this.Name = "CategoryEditor";
            this.Text = "Product  & Service Category Editor";
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.pageControl, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.pageControl.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.pnlGeneral.ResumeLayout(false);
            this.pnlGeneral.PerformLayout();
            this.grpPicture.ResumeLayout(false);
            this.grpPicture.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// For a locked category no request is sent: the handler raises CategorySaved with the
        /// current codes, reports an update and closes the form.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_isLocked)
            {
                try
                {
                    this.CategorySaved(this.vDepartmentCode, this.vCategoryCode);
                    MessageBox.Show(ResManager.GetString(ResourceMessage.CATEGORY_UPDATED),
                                    ResManager.GetString(ResourceMessage.APPLICATION_CAPTION_MESSAGE),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
            else
            {
                this.DoCategorySave(true);
            }
        }

        /// <summary>
        /// Public so callers can save without closing; isClose is kept in doClose for the response
        /// handler.
        /// </summary>
        public void DoCategorySave(bool isClose)
        {
            doClose = isClose;

            // The trimmed text is written back to the boxes, so the request and the dataset row
            // get the trimmed values; this also fires the TextChanged length checks.
            txtCategoryShortName.Text = txtCategoryShortName.Text.Trim();
            txtCategoryFullDescription.Text = txtCategoryFullDescription.Text.Trim();

            // Short name is checked before full name; each failure focuses its box and stops the
            // save before any picture work or request.
            if (txtCategoryShortName.Text.Length == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.MISSING_CATEGORY_SHORT_DESCRIPTION),
                    ResManager.GetString(ResourceMessage.APPLICATION_CAPTION_MESSAGE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtCategoryShortName.Focus();
                return;
            }

            if (txtCategoryFullDescription.Text.Length == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.MISSING_CATEGORY_FULL_DESCRIPTION),
                    ResManager.GetString(ResourceMessage.APPLICATION_CAPTION_MESSAGE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtCategoryFullDescription.Focus();
                return;
            }

            if (_isPictureEnabled)
            {
                //// Save picture to external storage
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The old picture is removed from storage only when the user changed the image
                    // and a stored address exists; clearing _imageUrl afterwards keeps the removed
                    // address out of the request.
                    if (_isImageChanged && !String.IsNullOrEmpty(_imageUrl))
                    {
                        TransportFacade.GetProductManager().ServiceOperation(
                            (IProductManager o) =>
                            {
                                o.RemoveFilesFromAmazonCloud(new List<Uri> { new Uri(_imageUrl) });
                            });
                        _imageUrl = null;
                    }
                    // The path box is only filled by btnBrowse_Click, and Delete clears it, so a
                    // non-empty path means a new file to upload; the returned key becomes
                    // _imageUrl.
                    if (!String.IsNullOrEmpty(txtPicFilePath.Text))
                    {
                        _imageUrl = TransportFacade.GetProductManager().ServiceOperation(
                            (IProductManager o) =>
                                {
                                    byte[] imageData = File.ReadAllBytes(txtPicFilePath.Text);
                                    var ext = Path.GetExtension(txtPicFilePath.Text);
                                    var imageOrderKey = o.UploadProductFile(imageData, ext, was.server.business.v2108.FileFosting.ResourceType.CategoryPicture,
                                                                 WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity);

                                    return imageOrderKey.ToString();
                                },
                            null);
                    }
                    else if (_isImageChanged)
                    {
                        _imageUrl = null;
                    }
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Cannot process image to external storage. Reason: " + ex.Message,
                        ResManager.GetString(ResourceMessage.APPLICATION_CAPTION_MESSAGE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            // Create request; the category ID declared by addReturnValue comes back as the
            // response data that onResponseAdd converts to an int.
            if (mode == ADD_NEW)
            {
                wscommon.RequestMessage newreq = new wscommon.RequestMessage("sp_execute", "spDepartmentCategoryCreate");
                newreq.addParameter("DepartmentCode", vDepartmentCode);
                newreq.addParameter("CategoryName", txtCategoryShortName.Text);
                newreq.addParameter("CategoryFullName", txtCategoryFullDescription.Text);
                newreq.addParameter("ReferenceNum", referenceNumberControl1.ReferenceNumber);
                // An empty address is sent as DBNull so the column is stored as NULL rather than
                // an empty string.
                if (String.IsNullOrEmpty(_imageUrl))
                {
                    newreq.addParameter("ImageUrl", DBNull.Value);
                }
                else
                {
                    newreq.addParameter("ImageUrl", _imageUrl);
                }
                string yn = "Y";
                if (cbxActive.Checked == false)
                    yn = "N";
                newreq.addParameter("Active", yn);
                newreq.addReturnValue("CategoryID");

                // Save stays disabled while the request is outstanding, so it cannot be sent
                // twice; each response handler re-enables it first thing.
                if (SendRequest(new onResponseFunctionPointer(onResponseAdd), newreq.ToString()))
                {
                    btnSave.Enabled = false;
                }               
            }
            else
            {
                // Update request keyed by the existing category ID; the department is not sent, so
                // an edit cannot move the category.
                wscommon.RequestMessage updreq = new wscommon.RequestMessage("sp_execute", "spDepartmentCategoryUpdate");
                updreq.addParameter("CategoryID", vCategoryCode);
                updreq.addParameter("CategoryName", txtCategoryShortName.Text);
                updreq.addParameter("CategoryFullName", txtCategoryFullDescription.Text);
                updreq.addParameter("ReferenceNum", referenceNumberControl1.ReferenceNumber);
                if (String.IsNullOrEmpty(_imageUrl))
                {
                    updreq.addParameter("ImageUrl", DBNull.Value);
                }
                else
                {
                    updreq.addParameter("ImageUrl", _imageUrl);
                }
                string yn = "Y";
                if (cbxActive.Checked == false)
                    yn = "N";
                updreq.addParameter("Active", yn);
                if (SendRequest(new onResponseFunctionPointer(onResponseUpdate), updreq.ToString()))
                {
                    btnSave.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Re-enables Save, detects a duplicate name by searching the server text, and on success
        /// adds the new row to the shared dataset.
        /// </summary>
        public void onResponseAdd(string response)
        {
            btnSave.Enabled = true;
            // A duplicate name is recognised only by this exact text in the response; the window
            // is unlocked and the form stays open for correction.
            if (response != null && response.IndexOf("Category with that name already exists in selected department") != -1)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.CATEGORY_SAME_NAME_EXISTS, txtCategoryShortName.Text), ResManager.GetString(ResourceMessage.APPLICATION_CAPTION_MESSAGE), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                UnlockWindow();
                return;
            }

            if (TryResponse(response))
            {
                wscommon.ResponseMessage rm = wscommon.ResponseMessage.RestoreObject(response);
                try
                {
                    // The response data holds the new category ID returned by the create
                    // procedure.
                    int responseID = Convert.ToInt32(rm.Data);
                    // The row is built in a separate dataset and merged with preserveChanges
                    // false, so the shared table receives it by primary key.
                    using (var dsCategoryForAdd = new WW.Common.Data.WirelessDataSet())
                    {
                        DataRow nr = dsCategoryForAdd.ps_Categories.NewRow();
                        nr["ID"] = responseID;
                        nr["DepartmentCode"] = vDepartmentCode;
                        nr["CategoryName"] = txtCategoryShortName.Text;
                        nr["CategoryFullName"] = txtCategoryFullDescription.Text;
                        nr["ReferenceNum"] = referenceNumberControl1.ReferenceNumber;
                        nr["Active"] = cbxActive.Checked ? "Y": "N";
                        nr["ImageUrl"] = _imageUrl;
                        dsCategoryForAdd.ps_Categories.Rows.Add(nr);
			            ApplicationClient.dataset.Merge(dsCategoryForAdd, false, MissingSchemaAction.AddWithKey);
                    }
                    ApplicationClient.dataset.ps_Departments.AcceptChanges();
                    

                    if (CategorySaved != null)
                    {
                        this.CategorySaved(this.vDepartmentCode, responseID);
                    }
                    MessageBox.Show(ResManager.GetString(ResourceMessage.CATEGORY_ADDED),
                                    ResManager.GetString(ResourceMessage.APPLICATION_CAPTION_MESSAGE),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // When doClose is false the form stays open after a successful add.
                    if (this.doClose == true)
                        this.Close();
                    else
                        return;
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }       
        /// <summary>
        /// Re-enables Save, checks for a duplicate name, and on success updates the cached row in
        /// place.
        /// </summary>
        public void onResponseUpdate(string response)
        {
            btnSave.Enabled = true;
            if (response != null && response.IndexOf("Category with that name already exists in selected department") != -1)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.CATEGORY_SAME_NAME_EXISTS, txtCategoryShortName.Text), ResManager.GetString(ResourceMessage.APPLICATION_CAPTION_MESSAGE), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                UnlockWindow();
                return;
            }

            if (TryResponse(response))
            {
                try
                {
                    DataView dv = new DataView(ApplicationClient.dataset.ps_Categories);
                    dv.Sort = "ID";
                    int rowIndex = dv.Find(vCategoryCode);
                    // If the row is not in the cached table, the dataset is left as it is, but
                    // CategorySaved and the success message still follow.
                    if (rowIndex > -1)
                    {
                        dv[rowIndex]["CategoryName"] = txtCategoryShortName.Text;
                        dv[rowIndex]["CategoryFullName"] = txtCategoryFullDescription.Text;
                        dv[rowIndex]["ReferenceNum"] = referenceNumberControl1.ReferenceNumber;
                        if (cbxActive.Checked == true)
                        {
                            dv[rowIndex]["Active"] = "Y";
                        }
                        else
                        {
                            dv[rowIndex]["Active"] = "N";
                        }

                        dv[rowIndex]["ImageUrl"] = _imageUrl;
                    }

                    if (CategorySaved != null)
                    {
                        this.CategorySaved(this.vDepartmentCode, this.vCategoryCode);
                    }
                    MessageBox.Show(ResManager.GetString(ResourceMessage.CATEGORY_UPDATED),
                                    ResManager.GetString(ResourceMessage.APPLICATION_CAPTION_MESSAGE),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (this.doClose == true)
                        this.Close();
                    else
                        return;
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// When the full name box is entered while empty, it is prefilled with the short name to
        /// save typing.
        /// </summary>
        private void txtCategoryFullDescription_Enter(object sender, EventArgs e)
        {
            if ((txtCategoryFullDescription.Text.Length == 0) && (txtCategoryShortName.Text.Length != 0))
            {
                txtCategoryFullDescription.Text = txtCategoryShortName.Text;
            }
        }

        /// <summary>
        /// Unchecking asks the service whether the category may be deleted; if not, the box is
        /// checked again (which fires this handler again harmlessly) and an error is shown.
        /// </summary>
        private void cbxActive_CheckedChanged(object sender, EventArgs e)
        {
	        if (!cbxActive.Checked && !TransportFacade.GetProductManager().ServiceOperation((IProductManager o) => o.AllowDeleteCategory(vCategoryCode), null))
	        {
		        cbxActive.Checked = true;
				MessageBox.Show(ResManager.GetString(ResourceMessage.UNABLE_DELETE_SELECTED_CATEGORY), ResManager.GetString(ResourceMessage.APPLICATION_CAPTION_MESSAGE),
								MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
	        }
        }

        /// <summary>
        /// The chosen file must pass the size limit and decode as an image before it replaces the
        /// preview.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            var dlg = new OpenFileDialog { Filter = "Image Files (*.png, *.jpg, *.bmp, *.tif)|*.jpg;*.jpeg;*.png;*.bmp;*.tif;*.tiff" };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                var fileInfo = new FileInfo(dlg.FileName);
                // For example, a 600000-byte file exceeds the 512000-byte default and is rejected
                // with a 500kb message.
                if (fileInfo.Length > MaxFileSize)
                {
                    MessageBox.Show(string.Format("File '{0}' cannot be added because maximum size of file should be less {1}kb.", dlg.FileName, MaxFileSize / 1024), ResManager.DefaultMessageCaption);
                    return;
                }
                var fileBytes = File.ReadAllBytes(dlg.FileName);

                try
                {
                    // A trial decode, disposed at once, rejects files that are not images before
                    // the preview is touched.
                    var stream = new MemoryStream(fileBytes);
                    var ptImage = Image.FromStream(stream);
                    ptImage.Dispose();
                }
                catch (Exception)
                {
                    MessageBox.Show(string.Format("File '{0}' is not a image or corrupted.", dlg.FileName), ResManager.DefaultMessageCaption);
                    return;
                }
                
                txtPicFilePath.Text = dlg.FileName;
                var oldImage = picBox.Image;
                // Image.FromFile keeps the file locked until disposed; copying into a new Bitmap
                // frees the file so DoCategorySave can read it again.
                using (var fileImage = Image.FromFile(dlg.FileName))
                {
                    picBox.Image = new Bitmap(fileImage);
                }
                // The previous preview is disposed only after the new one is in place.
                oldImage?.Dispose();
                _isImageChanged = true;
            }
        }

        /// <summary>
        /// Set by Browse and Delete and read by DoCategorySave to decide whether to remove the
        /// stored picture or clear the address.
        /// </summary>
        private bool _isImageChanged;
        /// <summary>
        /// Readonly, so only a constructor can set it; it selects the no-save branch in
        /// btnSave_Click.
        /// </summary>
        private readonly bool _isLocked;

        /// <summary>
        /// Clears the preview and path; the next save removes the stored picture and sends a NULL
        /// ImageUrl.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            txtPicFilePath.Text = null;
            picBox.Image = null;
            _isImageChanged = true;
        }

        /// <summary>
        /// Enforces 50 characters, below the designer's MaxLength of 500, including pasted text;
        /// the truncating assignment fires this handler again, but at exactly 50 nothing more
        /// happens.
        /// </summary>
        private void txtCategoryShortName_TextChanged(object sender, EventArgs e)
        {
            if (txtCategoryShortName.Text.Length > 50)
            {
                txtCategoryShortName.Text = txtCategoryShortName.Text.Substring(0, 50);
                MessageBox.Show("Category Short Name cannot exceed 50 characters", ResManager.GetString(ResourceMessage.APPLICATION_CAPTION_MESSAGE),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);  
            }
        }

        /// <summary>
        /// Enforces 100 characters, below the designer's MaxLength of 1000; the truncation re-fires
        /// this handler once with no further effect.
        /// </summary>
        private void txtCategoryFullDescription_TextChanged(object sender, EventArgs e)
        {
            if (txtCategoryFullDescription.Text.Length > 100)
            {
                txtCategoryFullDescription.Text = txtCategoryFullDescription.Text.Substring(0, 100);
                MessageBox.Show("Category Full Name cannot exceed 100 characters", ResManager.GetString(ResourceMessage.APPLICATION_CAPTION_MESSAGE),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);  
            }
        }
    }
}
