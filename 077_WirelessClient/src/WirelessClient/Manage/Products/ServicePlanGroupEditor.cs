/*
 * Creates or edits one service plan group or option group for a carrier, keeping the server, the
 * shared dataset, the in-memory group objects and a tree node in step. The constructor overload
 * sets the mode: the overloads without a group ID open the form for adding, and the ones with a
 * group ID, name and active flag open it for editing. In both modes SaveChanges first requires a
 * group name. Adding calls the plan-manager service for a new ID, then adds a dataset row, an
 * in-memory group object and a child tree node under the given node, all with that ID. Editing
 * sends an UpdateMessage through SendRequest and disables Save until onResponseUpdate receives the
 * reply, re-enables Save and applies the new values locally.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DaldeNo.Api;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using ValnoLia.Client.ProductCatalog;
using MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms;
using MelreVex.Wireless.Contract.ServicePlanManagements;
using Infragistics.Win.UltraWinTree;
using WirelessClient.CommonLibrary.Permissions;
using wscommon;
using wscommon.UserAccessControl;
using WW.Common.Data;
using MelreVex.Wireless.Contracts.CommissionTools;
using MelreVex.Wireless.Client;

namespace WirelessClient.Manage.Products
{
	/// <summary>
	/// One instance handles one group, and isOptionGroup decides throughout whether the plan-group
	/// or the option-group tables, services, dictionaries and node keys are used.
	/// </summary>
	public class ServicePlanGroupEditor : WirelessBaseForm
	{
		/// <summary>
		/// SaveChanges compares mode only against ADD_NEW, so every other value takes the edit
		/// branch.
		/// </summary>
		public static int ADD_NEW=1;
		public static int VIEW_EDIT=2;
		/// <summary>
		/// In add mode this is the parent node that receives the new group's node; in edit mode it
		/// is the group's own node, whose Text and Visible are updated after a successful save.
		/// </summary>
		UltraTreeNode oNode;
		int mode=ADD_NEW;
		int vCarrierID;
		/// <summary>
		/// Set only by the edit constructors; it is used in the update's Where clause and to look
		/// up the row and dictionary entry in onResponseUpdate.
		/// </summary>
		int vGroupID;
		bool vActive;
		string vCarrierName="";
		string vGroupName="";
		/// <summary>
		/// Used only after an edit: when false, the edited node is hidden if the group was made
		/// inactive.
		/// </summary>
		bool bShowAll;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.CheckBox cbxActive;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtGroupName;
		private System.Windows.Forms.TextBox txtCarrierName;
		private System.Windows.Forms.Label label3;
		private System.ComponentModel.IContainer components;
        private ReferenceNumberControl referenceNumberControl1;
        bool isOptionGroup;
        private ScreenFunctionPermissionManager sfpManager;

        /// <summary>
        /// The owning form's chkActiveGroupsOnly filter decides whether a newly added node is
        /// shown, and it is read only while that form is not disposed.
        /// </summary>
        private ServicePlanManager _ownerServicePlanManager;

        private ValnoLia.Client.ProductCatalog.ProductCatalogRestrictions _productCatalogRestrictions;

        /// <summary>
        /// Gets a service client from the current domain's session manager on every call;
        /// SaveChanges uses it only to create new groups.
        /// </summary>
        private static WirelessSvcClient<IServicePlanManager> GetServicePlanManager()
        {
            return (WirelessSystemDomain.CurrentWirelessDomain).SessionManager.GetWirelessSvcClient<IServicePlanManager>();
        }

        /// <summary>
        /// Add mode for a regular plan group (isOptionGroup false).
        /// </summary>
        public ServicePlanGroupEditor(ApplicationClient applicationClient, UltraTreeNode oNode, int pCarrierID, string pCarrierName, WW.Common.Data.WirelessDataSet dataset, ServicePlanManager servicePlanManager)
            : this(applicationClient, oNode, pCarrierID, pCarrierName, false, dataset, servicePlanManager)
        {
        }

		/// <summary>
		/// Add-mode constructor; it does not call CheckProductCatalogRestrictions, so the group
		/// name always stays editable when adding.
		/// </summary>
		public ServicePlanGroupEditor(ApplicationClient applicationClient, UltraTreeNode oNode, int pCarrierID, string pCarrierName, bool isOptionGroup, WW.Common.Data.WirelessDataSet dataset,ServicePlanManager servicePlanManager)
		{
            _ownerServicePlanManager = servicePlanManager;
            this.applicationClient = applicationClient;
            this.MdiParent = applicationClient;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            mode = ADD_NEW;
            this.isOptionGroup = isOptionGroup;
            this.oNode = oNode;
            vCarrierID = pCarrierID;
            vCarrierName = pCarrierName;

			txtCarrierName.Text = vCarrierName;
            this.dataset = dataset;

            // Save is registered under the add-function signature, and
            // CheckManagedItemsPermissions runs after the Add call so that the rule covers the
            // button.
            sfpManager = new ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);
            sfpManager.Add(new ItemSignature("M008A005S001F001"), this.btnSave, false, true);

            sfpManager.CheckManagedItemsPermissions();

		}

        /// <summary>
        /// Edit mode for a regular plan group (isOptionGroup false).
        /// </summary>
        public ServicePlanGroupEditor(ApplicationClient applicationClient, UltraTreeNode oNode, int pCarrierID, string pCarrierName, int pGroupID, string pGroupName, bool pActive, bool bShowAll, string RefCode, WirelessDataSet dataset, ServicePlanManager servicePlanManager)
            : this(applicationClient, oNode, pCarrierID, pCarrierName, pGroupID, pGroupName, pActive, bShowAll, RefCode, false, dataset, servicePlanManager)
        {
        }

        /// <summary>
        /// Edit-mode constructor; the given values are copied to the fields and controls after
        /// InitializeComponent has created the controls.
        /// </summary>
        public ServicePlanGroupEditor(ApplicationClient applicationClient, UltraTreeNode oNode, int pCarrierID, string pCarrierName, int pGroupID, string pGroupName, bool pActive, bool bShowAll, string RefCode, bool isOptionGroup, WirelessDataSet dataset,ServicePlanManager servicePlanManager)
		{
            _ownerServicePlanManager = servicePlanManager;
            this.applicationClient = applicationClient;
            this.MdiParent = applicationClient;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            mode = VIEW_EDIT;
            this.isOptionGroup = isOptionGroup;
            this.oNode = oNode;
            vCarrierID = pCarrierID;
            vCarrierName = pCarrierName;
			vGroupID = pGroupID;
			vGroupName = pGroupName;
			vActive = pActive;
			this.bShowAll = bShowAll;
            this.referenceNumberControl1.ReferenceNumber = RefCode;
			// Needed because the designer leaves the checkbox checked by default, so an inactive
			// group would otherwise show as active.
			cbxActive.Checked = vActive;
            this.dataset = dataset;

			txtCarrierName.Text = vCarrierName;
			txtGroupName.Text = vGroupName;

            sfpManager = new ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);
            // Edit mode protects Save with a different function signature than add mode.
            sfpManager.Add(new ItemSignature("M008A005S001F002"), this.btnSave, false, true);

            sfpManager.CheckManagedItemsPermissions();
            // Runs last, once vCarrierID and isOptionGroup are set, because both feed the
            // restriction test.
            CheckProductCatalogRestrictions();  
		}

        /// <summary>
        /// Disables group-name editing only when all of these hold: the catalog restrictions are
        /// installed and active, the user is not the super user (compared trimmed and
        /// case-insensitively), the carrier's reference number is in the restricted carriers, the
        /// group is not an option group, and "ps_ServicePlans.GroupID" is not among the
        /// dealer-managed fields (case-insensitive).
        /// </summary>
        private void CheckProductCatalogRestrictions()
        {
            _productCatalogRestrictions = new ProductCatalogRestrictions(null, null);
            if (_productCatalogRestrictions.IsInstalledAndActive)
            {
                Carrier carrier = CarrierDictionary.GetCarrierByID(vCarrierID);
                if (ApplicationConstants.SUPER_USER.Trim().ToUpper() != ApplicationClient.Instance.UserName.Trim().ToUpper() &&
                    _productCatalogRestrictions.Carriers.Contains(carrier.ReferenceNumber) && !this.isOptionGroup &&
                        !_productCatalogRestrictions.DealerManagedFields.Contains("ps_ServicePlans.GroupID", StringComparer.InvariantCultureIgnoreCase))
                {
                    this.txtGroupName.Enabled = false;
                }
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes designer components only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServicePlanGroupEditor));
			this.label4 = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.cbxActive = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtGroupName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtCarrierName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
            this.referenceNumberControl1 = new MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms.ReferenceNumberControl();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
			this.SuspendLayout();
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(35, 105);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "Active";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnSave
			// 
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(147, 140);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(88, 24);
			this.btnSave.TabIndex = 8;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnClose
			// 
			this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(245, 140);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(96, 24);
			this.btnClose.TabIndex = 9;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// cbxActive
			// 
			this.cbxActive.AutoSize = true;
			this.cbxActive.Checked = true;
			this.cbxActive.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbxActive.Location = new System.Drawing.Point(128, 105);
			this.cbxActive.Name = "cbxActive";
			this.cbxActive.Size = new System.Drawing.Size(15, 14);
			this.cbxActive.TabIndex = 7;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 49);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(111, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "Plan Group Name";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtGroupName
			// 
			this.txtGroupName.Location = new System.Drawing.Point(128, 49);
			this.txtGroupName.MaxLength = 50;
			this.txtGroupName.Name = "txtGroupName";
			this.txtGroupName.Size = new System.Drawing.Size(216, 20);
			this.txtGroupName.TabIndex = 3;
			this.txtGroupName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtGroupName_KeyUp);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(56, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(63, 16);
			this.label2.TabIndex = 0;
			this.label2.Text = "Carrier";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCarrierName
			// 
			this.txtCarrierName.Location = new System.Drawing.Point(128, 22);
			this.txtCarrierName.Name = "txtCarrierName";
			this.txtCarrierName.ReadOnly = true;
			this.txtCarrierName.Size = new System.Drawing.Size(216, 20);
			this.txtCarrierName.TabIndex = 1;
			this.txtCarrierName.TabStop = false;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3.Location = new System.Drawing.Point(8, 133);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(336, 2);
			this.label3.TabIndex = 7;
			// 
			// referenceNumberControl1
			// 
			this.referenceNumberControl1.Location = new System.Drawing.Point(56, 77);
			this.referenceNumberControl1.Name = "referenceNumberControl1";
			this.referenceNumberControl1.ReferenceNumber = "";
			this.referenceNumberControl1.Size = new System.Drawing.Size(289, 24);
			this.referenceNumberControl1.TabIndex = 5;
			// 
			// ServicePlanGroupEditor
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 169);
			this.Controls.Add(this.referenceNumberControl1);
			this.Controls.Add(this.cbxActive);
			this.Controls.Add(this.txtGroupName);
			this.Controls.Add(this.txtCarrierName);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.MinimumSize = new System.Drawing.Size(360, 203);
			this.Name = "ServicePlanGroupEditor";
			this.Text = "Service Plan Group Editor";
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.txtCarrierName, 0);
			this.Controls.SetChildIndex(this.txtGroupName, 0);
			this.Controls.SetChildIndex(this.cbxActive, 0);
			this.Controls.SetChildIndex(this.referenceNumberControl1, 0);
			this.Controls.SetChildIndex(this.btnAccept, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Closing discards unsaved edits; nothing is written until SaveChanges runs.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        void btnSave_Click(object sender, System.EventArgs e)
        {
            this.SaveChanges();
        }

        /// <summary>
        /// Enter saves only while Save is enabled, so this path respects the permission check and
        /// cannot resend while an edit request is pending.
        /// </summary>
        private void txtGroupName_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode.Equals(System.Windows.Forms.Keys.Return) && btnSave.Enabled)
            {
                this.SaveChanges();
            }
        }

		/// <summary>
		/// Shared by the Save button and the Enter key; add mode finishes synchronously, and edit
		/// mode finishes in onResponseUpdate.
		/// </summary>
		public void SaveChanges() 
		{
			DataRow dr;
			UltraTreeNode node1;
            int iNewID;

			// Only an empty string is rejected; a name of spaces passes this check.
			if (txtGroupName.Text.Length == 0) 
			{
                MessageBox.Show(ResManager.GetString(ResourceMessage.PRODUCT_INPUT_VALID_GROUPNAME), ResManager.DefaultMessageCaption,
							MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
            if (!this.isOptionGroup)
            {
                if (mode == ADD_NEW)
                {
                    ServicePlanGroupData newPlanGroup = new ServicePlanGroupData()
                    {
                        ID = 0,
                        CarrierID = vCarrierID,
                        Name = txtGroupName.Text,
                        IsActive = cbxActive.Checked,
                        ReferenceNumber = referenceNumberControl1.ReferenceNumber
                    };

                    // The returned ID becomes the key for the dataset row, the in-memory group and
                    // the tree node, so all three point to the same server record.
                    iNewID = GetServicePlanManager().ServiceOperation(s => s.CreateNewServicePlanGroup(newPlanGroup));

                    dr = dataset.ps_ServicePlanGroups.NewRow();
                    dr["ID"] = iNewID;
                    dr["CarrierID"] = vCarrierID;
                    dr["GroupName"] = txtGroupName.Text;
                    // The dataset stores the active flag as "Y" or "N", not as a boolean.
                    if (cbxActive.Checked)
                    {
                        dr["Active"] = "Y";
                    }
                    else
                    {
                        dr["Active"] = "N";
                    }
                    dr["ReferenceNum"] = referenceNumberControl1.ReferenceNumber;
                    dataset.ps_ServicePlanGroups.Rows.Add(dr);

                    // add object into bb2
                    InternalServicePlanManager.CreateNewServicePlanGroup(new ServicePlanGroup(CarrierDictionary.GetCarrierByID(vCarrierID), iNewID, txtGroupName.Text, cbxActive.Checked));

                    node1 = new UltraTreeNode();
                    // For example, carrier 7 and new ID 42 give "Carrier/7/Group/42".
                    node1.Key = "Carrier/" + vCarrierID.ToString() + "/Group/" + iNewID.ToString();
                    node1.Text = txtGroupName.Text;
                    // If the owning form has closed, no node is added, but the dataset row and the
                    // group object are still created.
                    if (!_ownerServicePlanManager.IsDisposed)
                    {
                        // Adds the node when the active-only filter is off, or when it is on and
                        // the new group is active; with the filter on, an inactive group gets no
                        // node.
                        if (!_ownerServicePlanManager.chkActiveGroupsOnly.Checked || _ownerServicePlanManager.chkActiveGroupsOnly.Checked && cbxActive.Checked)
                        {
                            oNode.Nodes.Add(node1);
                        }
                    }
                    MessageBox.Show(ResManager.GetString(ResourceMessage.PRODUCT_INPUT_NEW_GROUP_SUCCESSFULLY), ResManager.DefaultMessageCaption,
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The form closes only after every local update and the message have
                    // completed.
                    this.Close();
                }
                else // EDIT mode
                {
                    var updateM = new UpdateMessage("ps_ServicePlanGroups");
                    updateM.setParameter("GroupName", txtGroupName.Text);

                    string sActive = "Y";
                    if (!cbxActive.Checked)
                        sActive = "N";

                    updateM.setParameter("Active", sActive);
                    updateM.setParameter("ReferenceNum", this.referenceNumberControl1.ReferenceNumber);
                    // For example, group 5 gives the condition "ID = 5".
                    updateM.Where = "ID = " + vGroupID.ToString();

                    // True means the request was sent; Save stays disabled until onResponseUpdate
                    // re-enables it, which blocks repeat submits.
                    if (SendRequest(new onResponseFunctionPointer(onResponseUpdate), updateM.ToString()))
                    {
                        btnSave.Enabled = false;
                    }
                }
            }
            else
            {
                if (mode == ADD_NEW)
                {
                    // Failures while creating an option group are logged and reported to the user,
                    // and the form stays open.
                    try
                    {
                        ServicePlanOptionGroupData newPlanOptionGroup = new ServicePlanOptionGroupData()
                        {
                            ID = 0,
                            CarrierID = vCarrierID,
                            Name = txtGroupName.Text,
                            IsActive = cbxActive.Checked,
                            ReferenceNumber = referenceNumberControl1.ReferenceNumber
                        };

                        iNewID = GetServicePlanManager().ServiceOperation(s => s.CreateNewServicePlanOptionGroup(newPlanOptionGroup));

                        dr = dataset.ps_ServicePlanOptionGroups.NewRow();
                        dr["ID"] = iNewID;
                        dr["CarrierID"] = vCarrierID;
                        dr["GroupName"] = txtGroupName.Text;
                        if (cbxActive.Checked)
                        {
                            dr["Active"] = "Y";
                        }
                        else
                        {
                            dr["Active"] = "N";
                        }

                        dr["ReferenceNum"] = referenceNumberControl1.ReferenceNumber;

                        //Add into group information grid of option group
                        dataset.ps_ServicePlanOptionGroups.Rows.Add(dr);

                        // add object into bb2
                        InternalServicePlanManager.CreateNewServicePlanOptionGroup(new ServicePlanOptionGroup(CarrierDictionary.GetCarrierByID(vCarrierID), iNewID, txtGroupName.Text, cbxActive.Checked));

                        //Add into plan group tree node
                        node1 = new UltraTreeNode();
                        // For example, carrier 7 and new ID 42 give "Carrier/7/OptionGroup/42",
                        // which keeps option-group keys apart from plan-group keys.
                        node1.Key = "Carrier/" + vCarrierID.ToString() + "/OptionGroup/" + iNewID.ToString();
                        node1.Text = txtGroupName.Text;
                        // The same owner-disposed and active-filter rules as for plan groups
                        // decide whether the node is added.
                        if (!_ownerServicePlanManager.IsDisposed)
                        {
                            if (!_ownerServicePlanManager.chkActiveGroupsOnly.Checked || _ownerServicePlanManager.chkActiveGroupsOnly.Checked && cbxActive.Checked)
                            {
                                oNode.Nodes.Add(node1);
                            }
                        }
                        MessageBox.Show(ResManager.GetString(ResourceMessage.PRODUCT_INPUT_NEW_GROUP_SUCCESSFULLY), ResManager.DefaultMessageCaption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                        MessageBox.Show(ex.Message, ResManager.DefaultMessageCaption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                   
                }
                else // EDIT mode
                {
                    // Same update as the plan-group branch, but against the option-group table.
                    var updateM = new UpdateMessage("ps_ServicePlanOptionGroups");
                    updateM.setParameter("GroupName", txtGroupName.Text);

                    string sActive = "Y";
                    if (!cbxActive.Checked)
                        sActive = "N";

                    updateM.setParameter("Active", sActive);
                    updateM.setParameter("ReferenceNum", this.referenceNumberControl1.ReferenceNumber);
                    updateM.Where = "ID = " + vGroupID.ToString();

                    if (SendRequest(new onResponseFunctionPointer(onResponseUpdate), updateM.ToString()))
                    {
                        btnSave.Enabled = false;
                    }
                }
            }
		}
		/// <summary>
		/// Callback for the edit request; Save is re-enabled before the reply is checked, so the
		/// user can retry after a failed update.
		/// </summary>
		public void onResponseUpdate(string response) 
		{
			DataView dv;
			int rowPos;

			btnSave.Enabled = true;
			// Local state changes only when TryResponse accepts the reply; otherwise the dataset,
			// the dictionaries and the node keep their old values.
			if (TryResponse(response)) 
			{
                try
                {
                    if (!this.isOptionGroup)
                    {
                        dv = new DataView(dataset.ps_ServicePlanGroups);
                        // Find needs the view sorted by ID, and it returns -1 when no row has that
                        // ID.
                        dv.Sort = "ID";
                        rowPos = dv.Find(vGroupID);
                        // The dictionary object is updated before the row check, so it changes
                        // even when the dataset has no matching row.
                        ServicePlanGroupDictionary.GetGroupByID(vGroupID).Name = txtGroupName.Text;
                        ServicePlanGroupDictionary.GetGroupByID(vGroupID).IsActive = cbxActive.Checked;
                        // Only the row's name, active flag and reference number are rewritten,
                        // which matches the parameters sent in the update.
                        if (rowPos > -1)
                        {
                            dv[rowPos]["GroupName"] = txtGroupName.Text;
                            if (cbxActive.Checked)
                            {
                                dv[rowPos]["Active"] = "Y";
                            }
                            else
                            {
                                dv[rowPos]["Active"] = "N";
                            }

                            dv[rowPos]["ReferenceNum"] = referenceNumberControl1.ReferenceNumber;
                        }
                    }
                    else
                    {
                        // Same steps as the plan-group branch, against the option-group table and
                        // dictionary.
                        dv = new DataView(dataset.ps_ServicePlanOptionGroups);
                        dv.Sort = "ID";
                        rowPos = dv.Find(vGroupID);
                        ServicePlanOptionGroupDictionary.GetOptionGroupByID(vGroupID).Name = txtGroupName.Text;
                        ServicePlanOptionGroupDictionary.GetOptionGroupByID(vGroupID).IsActive = cbxActive.Checked;
                        if (rowPos > -1)
                        {
                            dv[rowPos]["GroupName"] = txtGroupName.Text;
                            if (cbxActive.Checked)
                            {
                                dv[rowPos]["Active"] = "Y";
                            }
                            else
                            {
                                dv[rowPos]["Active"] = "N";
                            }

                            dv[rowPos]["ReferenceNum"] = referenceNumberControl1.ReferenceNumber;
                        }
                    }
                    // oNode is the edited group's own node here, so renaming it updates the tree
                    // in place.
                    oNode.Text = txtGroupName.Text;
                    // With bShowAll false, for example, a group made inactive becomes hidden; with
                    // it true, the node stays visible either way.
                    if (!bShowAll) 
                    {
                        oNode.Visible = cbxActive.Checked;
                    } 
                    else 
                    {
                        oNode.Visible = true;
                    }

                    MessageBox.Show(ResManager.GetString(ResourceMessage.PRODUCT_INPUT_GROUP_SUCCESSFULLY), ResManager.DefaultMessageCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    // Exceptions raised while applying the reply are only logged; the user then
                    // sees no success message.
                    WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                }
			}
		}
    
	}
}
