/*
 * Edits a product department, either creating a new one or changing one already in the client's
 * cached dataset. Each constructor fills the form, applies the Save permission and fires the
 * "LoadDepartmentAccounts" action with the Accounting tab and this form. It may also drop the
 * Locations tab, and it ends with LoadData, which fetches tax codes synchronously. Saving
 * validates the inputs, sends a create or update request asynchronously and handles the reply in
 * OnResponseSave. That reply updates the cached dataset, notifies DepartmentSaved, may reload
 * departments-by-store and closes the form. The fields mode, vDepartmentCode, _isTaxable and
 * doClose carry state from loading through to that reply.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using MelreVex.Business;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.UIP.Locations;
using BusinessBase;
using WirelessClient.CommonLibrary.Permissions;
using WW.Common.Data;
using WirelessClient.Manage.Businesses.BusinessAddressBook.Controls;
using System.Linq;
using System.IO;
using System.Text;

namespace WirelessClient.Manage.Products
{
    /// <summary>
    /// Summary description for DepartmentEditor.
    /// </summary>
    public class DepartmentEditor : WirelessBaseForm
    {
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl pageControl;
        private System.Windows.Forms.TabPage tabGeneral;
        private MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms.ReferenceNumberControl referenceNumberControl1;
        private CheckBox cbxActive;
        private TextBox txtDepartmentFullDescription;
        private TextBox txtDepartmentShortDescription;
        private Label label4;
        private Label label3;
        private Label label2;
        /// <summary>
        /// Department ID. It stays 0 in add mode until OnResponseSave stores the ID returned by the
        /// server. LoadData, the deactivation check and the update request all use it.
        /// </summary>
        public int vDepartmentCode;
        private ScreenFunctionPermissionManager sfpManager;
        /// <summary>
        /// Called with the department ID after a successful save, when it is set.
        /// </summary>
        public DepartmentCreatedHandler DepartmentSaved;

        /// <summary>
        /// Required designer variable.
        /// </summary>        
        private TabPage tabAccounting;

        private TabPage tabLocations;
        private LocationTreeBaseControl cmbStores;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// When false, DoDepartmentSave ignores the location control's global flag, so an explicit
        /// location list is required.
        /// </summary>
        private bool hasMasterAgentPermission;

        /// <summary>
        /// Add-mode constructor: mode keeps its ADD_NEW default, so LoadData queries only tax
        /// codes.
        /// </summary>
        public DepartmentEditor(ApplicationClient applicationClient, bool hasMasterAgentPermission)
        {
            //
            // Required for Windows Form Designer support
            //
            this.applicationClient = applicationClient;
            this.MdiParent = applicationClient;

            InitializeComponent();
            // New departments start active. This fires cbxActive_CheckedChanged, but that handler
            // only acts when the box is unticked.
            cbxActive.Checked = true;
            sfpManager = new ScreenFunctionPermissionManager(applicationClient.MyPermissionManager);
            // Save is governed by this permission signature; the edit constructor registers a
            // different one.
            sfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M008A003S001F001"), btnSave, false, true);
            sfpManager.CheckManagedItemsPermissions();
            MelreVex.Wireless.Client.ActionManager.Instance.FireAction("LoadDepartmentAccounts", new object[] { tabAccounting, this });
            this.hasMasterAgentPermission = hasMasterAgentPermission;
            // When the MasterAgentSolution parameter is false, the Locations tab is removed and
            // the permission is treated as granted. Validation then depends on cmbStores.IsGlobal
            // alone.
            if (!Convert.ToBoolean(Config.GetConfigurationParameter("Product.MasterAgentSolution")))
            {
                pageControl.TabPages.Remove(tabLocations);
                this.hasMasterAgentPermission = true;
            }
            LoadData();
        }

        /// <summary>
        /// Edit-mode constructor: fields come from the cached ps_Departments row, and locations
        /// load asynchronously from the server.
        /// </summary>
        public DepartmentEditor(ApplicationClient applicationClient, int pDepartmentCode, bool hasMasterAgentPermission, bool isLocked)
        {
            //
            // Required for Windows Form Designer support
            //
            this.applicationClient = applicationClient;
            this.MdiParent = applicationClient;
            InitializeComponent();

            // For department code 998 the Active box is disabled, so its state cannot be changed
            // here.
            if (pDepartmentCode == 998)
                cbxActive.Enabled = false;

            // The mode must be set before LoadData runs, because LoadData adds the Departments
            // query only in VIEW_EDIT.
            mode = VIEW_EDIT;
            vDepartmentCode = pDepartmentCode;

            // A locked department, or a carrier identifier equal to that value after upper-casing,
            // makes the descriptive fields read-only. The Save button stays under the permission
            // check.
            if (isLocked || ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("CarrierIdentifier", "CarrierQUAVONIXId").ToUpper().Equals("CARR.QUAVONIX.ELEVATE"))
            {
                txtDepartmentShortDescription.Enabled = false;
                txtDepartmentFullDescription.Enabled = false;
                referenceNumberControl1.Enabled = false;
                cbxActive.Enabled = false;
            }

            // Load data from Dataset
            DataView dvDepartments = new DataView(ApplicationClient.dataset.ps_Departments);
            // Find needs the view sorted on ID. It returns -1 when the department is not cached,
            // and then the fields stay empty.
            dvDepartments.Sort = "ID";
            int vIndex = dvDepartments.Find(pDepartmentCode);

            if (vIndex > -1)
            {
                txtDepartmentShortDescription.Text = dvDepartments[vIndex]["DepartmentName"].ToString();
                txtDepartmentFullDescription.Text = Convert.ToString(dvDepartments[vIndex]["DepartmentFullName"]);

                // A DBNull reference number yields an empty string here, so the control keeps its
                // empty default.
                if (dvDepartments[vIndex]["ReferenceNum"].ToString() != string.Empty)
                {
                    referenceNumberControl1.ReferenceNumber = Convert.ToString(dvDepartments[vIndex]["ReferenceNum"]);

                }

                // Any value other than "Y" leaves the box at its designer default, which is
                // unticked.
                if (Convert.ToString(dvDepartments[vIndex]["Active"]) == "Y")
                {
                    cbxActive.Checked = true;
                }
            }
            sfpManager = new ScreenFunctionPermissionManager(applicationClient.MyPermissionManager);
            sfpManager.Add(new wscommon.UserAccessControl.ItemSignature("M008A003S001F002"), btnSave, false, true);
            sfpManager.CheckManagedItemsPermissions();
            MelreVex.Wireless.Client.ActionManager.Instance.FireAction("LoadDepartmentAccounts", new object[] { tabAccounting, this });
            this.hasMasterAgentPermission = hasMasterAgentPermission;
            if (!Convert.ToBoolean(Config.GetConfigurationParameter("Product.MasterAgentSolution")))
            {
                pageControl.TabPages.Remove(tabLocations);
                this.hasMasterAgentPermission = true;
            }
            else
                LoadLocations(pDepartmentCode);
            LoadData();
        }

        private ComboGridControl cbxTaxCode;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbtnNotTaxable;
        private System.Windows.Forms.RadioButton rbtnTaxable;
        private System.Windows.Forms.Label lblLegendInfo;
        /// <summary>
        /// Either ADD_NEW or VIEW_EDIT. It decides the queries in LoadData, the stored procedure
        /// used and how the save reply is handled.
        /// </summary>
        private int mode = ADD_NEW;
        /// <summary>
        /// Null means no taxable choice has been made. It is sent as DBNull and set by LoadData or
        /// the radio buttons.
        /// </summary>
        private bool? _isTaxable;
        /// <summary>
        /// Whether a successful save closes the form; DoDepartmentSave sets it.
        /// </summary>
        private bool doClose = true;

        /// <summary>
        /// Sends one ServiceMessage with an active-tax-codes query and, in edit mode, a query for
        /// this department. GetItems returns the results keyed by query name. The tax code list is
        /// filled only after all results are read, so result order does not matter.
        /// </summary>
        private void LoadData()
        {
            FLCollection taxCodesCollection = new FLCollection(typeof(Ps_TaxCodesItem));
            cbxTaxCode.SetColum(new[] { "Tax Code" });
            
            var taxCodeEntity = new Ps_TaxCodesItem {
                Active = "Y"
            };
            var departmentEntity = new Ps_DepartmentsItem{
                ID = vDepartmentCode,
                CurrentUserName = ApplicationClient.Instance.UserName
            };
            MelreVex.Wireless.Service.ServiceMessage taxMsg = new MelreVex.Wireless.Service.ServiceMessage();
            taxMsg.AddQuery("TaxCodes", taxCodeEntity);
            if (mode == VIEW_EDIT)
                taxMsg.AddQuery("Departments", departmentEntity);

            taxMsg = MelreVex.Wireless.Client.TransportFacade.GetItems(taxMsg);

            var taxIdString="";
            foreach (DictionaryEntry item in taxMsg)
            {
                if ((string)item.Key == "TaxCodes")
                {
                    taxCodesCollection.Merge((FLCollection)item.Value);
                }
                else if ((string)item.Key == "Departments") {
                    var department = (Ps_DepartmentsItem)((FLCollection)item.Value)[0];
                    // Setting the radio buttons fires rbtnTaxable_CheckedChanged, which also
                    // updates _isTaxable and the combo's enabled state. When IsTaxable is null,
                    // neither radio is set and the combo stays disabled.
                    if (department.IsTaxable.HasValue)
                    {
                        _isTaxable = department.IsTaxable.Value;
                        cbxTaxCode.Enabled = department.IsTaxable.Value;
                        rbtnTaxable.Checked = department.IsTaxable.Value;
                        rbtnNotTaxable.Checked = !department.IsTaxable.Value;
                    }
                    // Semicolon-separated tax code IDs. The string stays empty in add mode.
                    taxIdString = department.TaxCodes;
                }
            }

            
            // Splits the IDs, trims them and drops empty entries. For example, "3; 7;;12" gives
            // "3", "7" and "12".
            var taxCodes = taxIdString.Split(';')
                .Where(taxId => !string.IsNullOrEmpty(taxId.Trim()))
                .Select(taxId => taxId.Trim()).ToList();

            // Each active tax code becomes a list item holding its ID in Tag. The item is ticked
            // when its ID string appears in the stored list, so ID 7 would be ticked in the
            // example above.
            foreach (Ps_TaxCodesItem item in taxCodesCollection)
            {
                cbxTaxCode.Control.Items.Add(new ListViewItem(new string[] { item.TaxShortName })
                {
                    Tag = item.ID,
                    Checked = taxCodes.Contains(item.ID.ToString())
                });
            }
            // Recomputes the combo caption after the items have been ticked.
            cbxTaxCode.CalculateCaption();
        }

        private void LoadLocations(int pDepartmentCode)
        {
            // Asks the server for the department's locations; the first column of the returned
            // table holds the location IDs.
            wscommon.RequestMessage msg = new wscommon.RequestMessage("sp_execute", "spGetDepartmentsLocation");
            msg.addParameter("DepartmentId", pDepartmentCode);
            msg.addReturnTable("DepartmentsLocation");

            SendRequest(new onResponseFunctionPointer(OnLoadLocationsResponse), msg.ToString());
        }

        /// <summary>
        /// Joins the first-column IDs with cmbStores.Splitter into the control's selection; for
        /// example, rows 5 and 9 give "5,9". An ID of 0 adds no number, and when no table comes
        /// back the selection becomes empty. Exceptions are logged only.
        /// </summary>
        public void OnLoadLocationsResponse(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    // deserialize response from server 
                    wscommon.ResponseMessage respond = wscommon.ResponseMessage.RestoreObject(response);
                    System.Data.DataSet dset = new System.Data.DataSet();
                    dset.ReadXml(new StringReader(respond.Data));
                    StringBuilder locIds = new StringBuilder();
                    if (dset.Tables.Count > 0)
                    {
                        foreach (DataRow row in dset.Tables[0].Rows)
                        {
                            if (locIds.Length != 0)
                                locIds.Append(cmbStores.Splitter);                                                        
                            int locId = Convert.ToInt32(row[0]);
                            if (locId != 0)
                                locIds.Append(locId);
                        }
                    }
                    cmbStores.SelectedRecords = locIds.ToString();
                }
                catch (Exception ex)
                {
                    // write exception to the event log for debuging purposes
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }

        #region Diagnostics
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components when disposing explicitly, then lets the base form
            // clean up.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DepartmentEditor));
            this.pageControl = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.lblLegendInfo = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtnNotTaxable = new System.Windows.Forms.RadioButton();
            this.rbtnTaxable = new System.Windows.Forms.RadioButton();
            this.cbxTaxCode = new WirelessClient.Manage.Businesses.BusinessAddressBook.Controls.ComboGridControl();
            this.referenceNumberControl1 = new MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms.ReferenceNumberControl();
            this.cbxActive = new System.Windows.Forms.CheckBox();
            this.txtDepartmentFullDescription = new System.Windows.Forms.TextBox();
            this.txtDepartmentShortDescription = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabAccounting = new System.Windows.Forms.TabPage();
            this.tabLocations = new System.Windows.Forms.TabPage();
            this.cmbStores = new MelreVex.Wireless.UIP.Locations.LocationTreeBaseControl();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.pageControl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabLocations.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(8, 2216);
            // 
            // pageControl
            // 
            this.pageControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pageControl.Controls.Add(this.tabGeneral);
            this.pageControl.Controls.Add(this.tabAccounting);
            this.pageControl.Controls.Add(this.tabLocations);
            this.pageControl.Location = new System.Drawing.Point(8, 13);
            this.pageControl.Name = "pageControl";
            this.pageControl.SelectedIndex = 0;
            this.pageControl.Size = new System.Drawing.Size(656, 428);
            this.pageControl.TabIndex = 48;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.lblLegendInfo);
            this.tabGeneral.Controls.Add(this.groupBox2);
            this.tabGeneral.Controls.Add(this.referenceNumberControl1);
            this.tabGeneral.Controls.Add(this.cbxActive);
            this.tabGeneral.Controls.Add(this.txtDepartmentFullDescription);
            this.tabGeneral.Controls.Add(this.txtDepartmentShortDescription);
            this.tabGeneral.Controls.Add(this.label4);
            this.tabGeneral.Controls.Add(this.label3);
            this.tabGeneral.Controls.Add(this.label2);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(648, 402);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            // 
            // lblLegendInfo
            // 
            this.lblLegendInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLegendInfo.BackColor = System.Drawing.SystemColors.Info;
            this.lblLegendInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLegendInfo.Location = new System.Drawing.Point(28, 120);
            this.lblLegendInfo.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblLegendInfo.Name = "lblLegendInfo";
            this.lblLegendInfo.Padding = new System.Windows.Forms.Padding(5);
            this.lblLegendInfo.Size = new System.Drawing.Size(614, 41);
            this.lblLegendInfo.TabIndex = 1;
            this.lblLegendInfo.Text = resources.GetString("lblLegendInfo.Text");
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.rbtnNotTaxable);
            this.groupBox2.Controls.Add(this.rbtnTaxable);
            this.groupBox2.Controls.Add(this.cbxTaxCode);
            this.groupBox2.Location = new System.Drawing.Point(28, 164);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(614, 77);
            this.groupBox2.TabIndex = 58;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "Tax";
            this.groupBox2.Text = "Tax Settings";
            // 
            // rbtnNotTaxable
            // 
            this.rbtnNotTaxable.AutoSize = true;
            this.rbtnNotTaxable.Location = new System.Drawing.Point(260, 19);
            this.rbtnNotTaxable.Name = "rbtnNotTaxable";
            this.rbtnNotTaxable.Size = new System.Drawing.Size(83, 17);
            this.rbtnNotTaxable.TabIndex = 31;
            this.rbtnNotTaxable.Text = "Not Taxable";
            this.rbtnNotTaxable.UseVisualStyleBackColor = true;
            this.rbtnNotTaxable.CheckedChanged += new System.EventHandler(this.rbtnTaxable_CheckedChanged);
            // 
            // rbtnTaxable
            // 
            this.rbtnTaxable.AutoSize = true;
            this.rbtnTaxable.Location = new System.Drawing.Point(133, 19);
            this.rbtnTaxable.Name = "rbtnTaxable";
            this.rbtnTaxable.Size = new System.Drawing.Size(63, 17);
            this.rbtnTaxable.TabIndex = 30;
            this.rbtnTaxable.TabStop = true;
            this.rbtnTaxable.Text = "Taxable";
            this.rbtnTaxable.UseVisualStyleBackColor = true;
            this.rbtnTaxable.CheckedChanged += new System.EventHandler(this.rbtnTaxable_CheckedChanged);
            // 
            // cbxTaxCode
            // 
            this.cbxTaxCode.AllButtonEnable = true;
            this.cbxTaxCode.AllButtonVisible = false;
            this.cbxTaxCode.BackColor = System.Drawing.Color.Transparent;
            this.cbxTaxCode.Caption = "Tax code";
            this.cbxTaxCode.CaptionDelimeter = "; ";
            this.cbxTaxCode.DataMember = "";
            this.cbxTaxCode.DataSource = null;
            this.cbxTaxCode.Delimeter = ",";
            this.cbxTaxCode.Enabled = false;
            this.cbxTaxCode.EnabledSelectAllButton = true;
            this.cbxTaxCode.Location = new System.Drawing.Point(-19, 38);
            this.cbxTaxCode.MaxCheckedItems = 0;
            this.cbxTaxCode.Name = "cbxTaxCode";
            this.cbxTaxCode.SelectCaption = "Tax code";
            this.cbxTaxCode.SelectedRecords = "";
            this.cbxTaxCode.ShowToolTip = false;
            this.cbxTaxCode.Size = new System.Drawing.Size(415, 21);
            this.cbxTaxCode.TabIndex = 27;
            this.cbxTaxCode.UseAllWord = false;
            // 
            // referenceNumberControl1
            // 
            this.referenceNumberControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.referenceNumberControl1.Location = new System.Drawing.Point(86, 76);
            this.referenceNumberControl1.Name = "referenceNumberControl1";
            this.referenceNumberControl1.ReferenceNumber = "";
            this.referenceNumberControl1.Size = new System.Drawing.Size(556, 24);
            this.referenceNumberControl1.TabIndex = 57;
            // 
            // cbxActive
            // 
            this.cbxActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.cbxActive.Location = new System.Drawing.Point(158, 101);
            this.cbxActive.Name = "cbxActive";
            this.cbxActive.Size = new System.Drawing.Size(16, 16);
            this.cbxActive.TabIndex = 53;
            this.cbxActive.CheckedChanged += new System.EventHandler(this.cbxActive_CheckedChanged);
            // 
            // txtDepartmentFullDescription
            // 
            this.txtDepartmentFullDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDepartmentFullDescription.Location = new System.Drawing.Point(158, 41);
            this.txtDepartmentFullDescription.MaxLength = 100;
            this.txtDepartmentFullDescription.Multiline = true;
            this.txtDepartmentFullDescription.Name = "txtDepartmentFullDescription";
            this.txtDepartmentFullDescription.Size = new System.Drawing.Size(484, 32);
            this.txtDepartmentFullDescription.TabIndex = 52;
            this.txtDepartmentFullDescription.Enter += new System.EventHandler(this.txtDepartmentFullDescription_Enter);
            // 
            // txtDepartmentShortDescription
            // 
            this.txtDepartmentShortDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDepartmentShortDescription.Location = new System.Drawing.Point(158, 18);
            this.txtDepartmentShortDescription.MaxLength = 20;
            this.txtDepartmentShortDescription.Name = "txtDepartmentShortDescription";
            this.txtDepartmentShortDescription.Size = new System.Drawing.Size(484, 20);
            this.txtDepartmentShortDescription.TabIndex = 51;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(54, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 16);
            this.label4.TabIndex = 56;
            this.label4.Text = "Active";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 32);
            this.label3.TabIndex = 55;
            this.label3.Text = "Department Full Name";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 16);
            this.label2.TabIndex = 54;
            this.label2.Text = "Department Short Name";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabAccounting
            // 
            this.tabAccounting.Location = new System.Drawing.Point(4, 22);
            this.tabAccounting.Name = "tabAccounting";
            this.tabAccounting.Size = new System.Drawing.Size(648, 402);
            this.tabAccounting.TabIndex = 1;
            this.tabAccounting.Text = "Accounting";
            // 
            // tabLocations
            // 
            this.tabLocations.BackColor = System.Drawing.SystemColors.Control;
            this.tabLocations.Controls.Add(this.cmbStores);
            this.tabLocations.Location = new System.Drawing.Point(4, 22);
            this.tabLocations.Name = "tabLocations";
            this.tabLocations.Size = new System.Drawing.Size(648, 402);
            this.tabLocations.TabIndex = 2;
            this.tabLocations.Text = "Locations";
            // 
            // cmbStores
            // 
            this.cmbStores.Caption = "Locations:";
            this.cmbStores.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbStores.IsManager = true;
            this.cmbStores.Location = new System.Drawing.Point(0, 0);
            this.cmbStores.Name = "cmbStores";
            this.cmbStores.SelectedRecords = "";
            this.cmbStores.ShowGeographicalSelector = true;
            this.cmbStores.ShowStoresOnly = true;
            this.cmbStores.Signature = "M008A002";
            this.cmbStores.Size = new System.Drawing.Size(648, 402);
            this.cmbStores.Splitter = ",";
            this.cmbStores.StoreFilter = "";
            this.cmbStores.TabIndex = 8;
            this.cmbStores.Value = "";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(568, 455);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 24);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(436, 455);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(127, 24);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(8, 448);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(656, 2);
            this.label1.TabIndex = 47;
            // 
            // DepartmentEditor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(672, 492);
            this.Controls.Add(this.pageControl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.MinimumSize = new System.Drawing.Size(680, 480);
            this.Name = "DepartmentEditor";
            this.ShowInTaskbar = false;
            this.Text = "Product  & Service Department Editor";
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.pageControl, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.pageControl.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabLocations.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        // Event handler for Saving Changes
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Choosing Taxable requires at least one ticked tax code; otherwise nothing is sent.
            if (rbtnTaxable.Checked && cbxTaxCode.SelectedItems.Count < 1)
            {
                MessageBox.Show(this,
                    ResManager.GetString(ResourceMessage.CheckTaxField), 
                    ResManager.DefaultMessageCaption, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error 
                    );
                return;                 
            }
            // Saving from the button always closes the form after a successful reply.
            DoDepartmentSave(true);
        }

        /// <summary>
        /// Public, so other code can save with isClosed false and keep the form open.
        /// </summary>
        public void DoDepartmentSave(bool isClosed)
        {
            doClose = isClosed;

            // Trimmed names are written back so that the request and the cached row get the same
            // values.
            txtDepartmentShortDescription.Text = txtDepartmentShortDescription.Text.Trim();
            txtDepartmentFullDescription.Text = txtDepartmentFullDescription.Text.Trim();
            if (txtDepartmentShortDescription.Text.Length == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.EnterAName_ShortName), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtDepartmentShortDescription.Focus();
                return;
            }
            if (txtDepartmentFullDescription.Text.Length == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.EnterAName_FullName), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);                
                txtDepartmentFullDescription.Focus();
                return;
            }

            // The global flag counts only with master-agent permission. A global department sends
            // an empty store list; otherwise at least one location is required, and a missing one
            // switches to the Locations tab.
            bool isGlobal = cmbStores.IsGlobal;
            if (!this.hasMasterAgentPermission)
                isGlobal = false;
            var stores = isGlobal ? "" : cmbStores.SelectedRecords;                
            if (string.IsNullOrEmpty(stores) && !isGlobal)
            {
                MessageBox.Show("Locations can not be empty.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                pageControl.SelectedTab = tabLocations;
                return;
            }            
            
                // When the request is dispatched, Save stays disabled until OnResponseSave
                // re-enables it, which keeps requests from overlapping.
                if (SendRequest(new onResponseFunctionPointer(OnResponseSave), SaveDepRequest(stores)))
                {
                    //Make sure to disable the ok button so that the user cannot send new modification until
                    //the previous have been saved successfully                
                    btnSave.Enabled = false;
                }            
        }

        private string SaveDepRequest(string stores)
        {
            // Picks spDepartmentCreate or spDepartmentUpdate by mode. A create asks for
            // DepartmentID as a return value, while an update passes it as a parameter.
            wscommon.RequestMessage msg = new wscommon.RequestMessage("sp_execute", (mode == ADD_NEW) ? "spDepartmentCreate" : "spDepartmentUpdate");


            // Set Parameters
            msg.addParameter("DepartmentName", txtDepartmentShortDescription.Text);
            msg.addParameter("DepartmentFullName", txtDepartmentFullDescription.Text);
            msg.addParameter("ReferenceNum", referenceNumberControl1.ReferenceNumber);
            // Active is stored as "Y"/"N", matching how the constructor reads it.
            msg.addParameter("Active", ((cbxActive.Checked) ? "Y" : "N"));
            msg.addParameter("pStoreList", stores);
            // A null _isTaxable goes to the server as DBNull.
            msg.addParameter("IsTaxable", _isTaxable.HasValue ? (object)_isTaxable.Value : System.DBNull.Value);
            msg.addParameter("TaxCodes", cbxTaxCode.SelectedRecords);                        
            if (mode == ADD_NEW)
            {
                msg.addReturnValue("DepartmentID");
            }
            else
            {
                msg.addParameter("DepartmentID", vDepartmentCode);
            }


            return msg.ToString();
        }

        public void OnResponseSave(string response)
        {
            // Re-enabled whatever the outcome, since a reply, even an error, means the request has
            // finished.
            btnSave.Enabled = true; // Because request was processed, we got Response and therefore, we can re-enable the button

            if (TryResponse(response))
            {
                try
                {
                    // New department: the response data is parsed as the new ID. A row is built in
                    // a temporary WirelessDataSet and merged into the shared dataset with its key,
                    // then accepted so it does not remain a pending change.
                    if (mode == ADD_NEW)
                    {
                        // Get DepartmentID
                        wscommon.ResponseMessage msg = wscommon.ResponseMessage.RestoreObject(response);
                        vDepartmentCode = Convert.ToInt32(msg.Data);

                        // Add new DataRow to Dataset
                        using (WirelessDataSet dset = new WirelessDataSet())
                        {

                            DataRow vNewRow = dset.ps_Departments.NewRow();
                            SetDepartmentRow(vNewRow);

                            dset.ps_Departments.Rows.Add(vNewRow);
                            ApplicationClient.dataset.Merge(dset, false, MissingSchemaAction.AddWithKey);
                        }

						ApplicationClient.dataset.ps_Departments.AcceptChanges(); 
                    }
                    else
                    {
                        // Update: the cached row is changed in place; if it is not cached, the
                        // cache stays unchanged.
                        DataView dvDepartments = new DataView(ApplicationClient.dataset.ps_Departments);
                        dvDepartments.Sort = "ID";
                        int vIndex = dvDepartments.Find(vDepartmentCode);
                        if (vIndex > -1)
                        {
                            SetDepartmentRow(dvDepartments[vIndex].Row);                            
                        }						
                    }

                    // if we have a saved delegate, call it before exit
                    if (DepartmentSaved != null)
                        DepartmentSaved(vDepartmentCode);

                    // With the MasterAgentSolution parameter on, the department list for the
                    // current store is refreshed asynchronously.
                    if (Convert.ToBoolean(Config.GetConfigurationParameter("Product.MasterAgentSolution")))
                        ReloadDepartmentsByStoreData();

                    // close the department form
                    MessageBox.Show( 
                        (mode == ADD_NEW ? ResManager.GetString(ResourceMessage.ItemHasBeenAdded) : 
                                           ResManager.GetString(ResourceMessage.ItemHasBeenUpdated)), 
                                           ResManager.GetString(ResourceMessage.ConfirmationTitle),  
                                           MessageBoxButtons.OK, 
                                           MessageBoxIcon.Information);

                    // Closing happens after the confirmation message is dismissed. An exception
                    // earlier in this block is logged, and then neither the message nor the close
                    // happens.
                    if (doClose) Close();
                }
                catch (Exception e)
                {
                    ApplicationClient.WriteExceptionToLog(e);
                }
            }
        }

        /// <summary>
        /// Copies the form values into a ps_Departments row. IsGlobal is taken straight from the
        /// location control.
        /// </summary>
        private void SetDepartmentRow(DataRow vNewRow)
        {
            // Update data before accepting changes...
            //---------------------------------------------------------
            vNewRow["ID"] = vDepartmentCode;
            vNewRow["DepartmentName"] = txtDepartmentShortDescription.Text;
            vNewRow["DepartmentFullName"] = txtDepartmentFullDescription.Text;
            vNewRow["ReferenceNum"] = referenceNumberControl1.ReferenceNumber;
            vNewRow["Active"] = ((cbxActive.Checked) ? "Y" : "N");
            vNewRow["IsGlobal"] = cmbStores.IsGlobal;
        }

        /// <summary>
        /// Requests the departments for the current store so that the cached ps_DepartmentsByStore
        /// table reflects the save.
        /// </summary>
        private void ReloadDepartmentsByStoreData()
        {
            //reload data
            wscommon.RequestMessage msg = new wscommon.RequestMessage("sp_execute", "spGetDepartmentsByCurrentLocation");
            msg.addParameter("storeid", ApplicationClient.GetCurrentStoreIdentity());
            msg.addReturnTable("Departments");

            SendRequest(new onResponseFunctionPointer(OnLoadDepartmentsByLocationResponse), msg.ToString());
        }

        /// <summary>
        /// Replaces ps_DepartmentsByStore with the first returned table, keeping current values and
        /// ignoring unknown columns, then accepts the changes. With no table the cache is left as
        /// it was.
        /// </summary>
        public void OnLoadDepartmentsByLocationResponse(string response)
        {
             // responseprocessing
            try
            {
                if (TryResponse(response))
                {
                    // deserialize response from server 
                    wscommon.ResponseMessage respond = wscommon.ResponseMessage.RestoreObject(response);

                    using (DataSet dset = new DataSet())
                    {
                        dset.ReadXml(new StringReader(respond.Data));
                        if (dset.Tables.Count > 0)
                        {
                            ApplicationClient.dataset.ps_DepartmentsByStore.Clear();                            
                            ApplicationClient.dataset.ps_DepartmentsByStore.Merge(dset.Tables[0], true, MissingSchemaAction.Ignore);

                            ApplicationClient.dataset.ps_DepartmentsByStore.AcceptChanges();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // write exception to the event log for debuging purposes
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }
        #region Support functions & variables
				
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void txtDepartmentFullDescription_Enter(object sender, System.EventArgs e)
        {
            // Pre-fills an empty full name with the short name when the field gets focus.
            if (txtDepartmentFullDescription.Text.Length == 0)
                txtDepartmentFullDescription.Text = txtDepartmentShortDescription.Text;
        }

        /// <summary>
        /// Unticking makes a synchronous service call. If the department may not be deactivated,
        /// the box is re-ticked with a warning; that re-tick fires this handler again with nothing
        /// to do.
        /// </summary>
        private void cbxActive_CheckedChanged(object sender, System.EventArgs e)
        {
            // Validate if Department is not used in transactions
            if (!cbxActive.Checked && !MelreVex.Wireless.Client.TransportFacade.GetProductManager().ServiceOperation<bool>(proxy => proxy.AllowDeleteDepartment(vDepartmentCode)))
            {
                cbxActive.Checked = true;                
                MessageBox.Show(ResManager.GetString(ResourceMessage.DepartmentUsedInTrans), 
                    ResManager.GetString(ResourceMessage.ConfirmationTitle), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Check if there is any active category
            if (!cbxActive.Checked)
            {
                // Counts the cached categories whose DepartmentCode matches. For 3 the text reads
                // "There are 3 active categories", and for 1 it reads "There is 1 active
                // category". Cancel re-ticks the box.
                var categories = from o in ApplicationClient.dataset.ps_Categories
                                 where o.DepartmentCode == vDepartmentCode
                                 select o;

                if (categories.AsDataView().Count > 0)
                {
                    var categoriesStr = categories.AsDataView().Count > 1 ?
                        $"are {categories.AsDataView().Count} active categories" : $"is {categories.AsDataView().Count} active category";
                    if (MessageBox.Show($"There {categoriesStr} in Department '{txtDepartmentFullDescription.Text}'." +
                                            "\nWould you like to deactivate all?", ResManager.GetString(ResourceMessage.ConfirmationTitle),
                                            MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
                        cbxActive.Checked = true;
                }
            }
        }        

        #endregion
        private void rbtnTaxable_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios share this handler, so it runs for the one being unticked and for the
            // one being ticked. The final state follows rbtnTaxable either way, and switching to
            // Not Taxable clears every selected tax code.
            _isTaxable = cbxTaxCode.Enabled = rbtnTaxable.Checked;
            if (!rbtnTaxable.Checked)
            {
                cbxTaxCode.UnSelectAll();
                cbxTaxCode.CalculateCaption();
            }
        }


        //-----------------------------------------------
        public static int ADD_NEW = 1;
        public static int VIEW_EDIT = 2;
    }
}
