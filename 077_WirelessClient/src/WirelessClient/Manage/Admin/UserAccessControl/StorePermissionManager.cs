/*
 * Lets an administrator assign active stores to a user and take them away again, keeping the
 * shared ApplicationClient.dataset tables and the server in step. On load the form fetches
 * SYS_users if that table is empty, then vw_user_StorePermissions. Each request goes out with a
 * callback, and the callback merges the returned XML into the shared dataset. Add inserts a row
 * locally first and removes it again unless the server confirms. Delete calls a stored procedure
 * and removes the local row only when the procedure reports code 0. The add and delete buttons are
 * disabled from a successful send until its response arrives.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using WW.Common.Data;
using MelreVex.Wireless.Client;
using WirelessClient.CommonLibrary.Permissions;
using wscommon;
using wscommon.UserAccessControl;

using System.Data;

namespace WirelessClient.Manage.Admin.UserAccessControl
{

	/// <summary>
	/// Summary description for StorePermissionManager.
	/// </summary>
	public class StorePermissionManager : WirelessBaseForm
	{
		
		/// <summary>
		/// Holds the group that ties the add and delete buttons to signature M909A002;
		/// CheckManagedItemsPermissions is called on it only in the constructor.
		/// </summary>
		OnScreenFunctionPermissionManager osfpmManager;
        /// <summary>
        /// Row added to the local table before the insert is confirmed; onCreateResponse removes it
        /// if the insert fails.
        /// </summary>
        private DataRow pendingAddRow;
        /// <summary>
        /// Kept for onCreateResponse, which passes them to the permission manager when the edited
        /// user is the logged-in user.
        /// </summary>
        private int pendingAddStoreID;
        private String pendingAddStoreName;
        /// <summary>
        /// Captured at click time so onDeleteResponse deletes the row that was selected when the
        /// request was sent, even if the selection has moved since.
        /// </summary>
        private DataRow pendingDeleteRow;
        /// <summary>
        /// View the user-stores list binds to; its RowFilter narrows it to the user picked in
        /// cbxUsers.
        /// </summary>
        private DataView dvUserStores;
        private System.Windows.Forms.ComboBox cbxUsers;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.ListBox lbxAllStores;
        private System.Windows.Forms.Label lblAllStores;
        private System.Windows.Forms.Label lblUserStores;
        private System.Windows.Forms.ListBox lbxUserStores;
        private System.Windows.Forms.Button btnAddStore;
        private System.Windows.Forms.Button btnDeleteStores;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components;

        public StorePermissionManager(ApplicationClient applicationClient)
        {
            this.applicationClient = applicationClient;
            MdiParent = (Form)applicationClient;
            Signature = "M909A002";

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            OnScreenFunctionPermissionManagedGroups mg1 = new OnScreenFunctionPermissionManagedGroups(applicationClient.MyPermissionManager);
            mg1.Name = "Group1";

            // Both buttons fall under the form's own signature, so the check below applies that
            // signature's rights to them.
            mg1.Add(new ItemSignature("M909A002"), this.btnAddStore, false, true);
            mg1.Add(new ItemSignature("M909A002"), this.btnDeleteStores, false, true);

            osfpmManager = new OnScreenFunctionPermissionManager(applicationClient.MyPermissionManager);
            osfpmManager.AddManagedGroup(mg1);

            osfpmManager.CheckManagedItemsPermissions();

            // Binding to views over the shared tables means rows merged by the response handlers
            // appear in the lists without rebinding.
            dvUserStores = new DataView(ApplicationClient.dataset.vw_user_StorePermissions);
            this.cbxUsers.DataSource = ApplicationClient.dataset.SYS_users;
            this.cbxUsers.DisplayMember = "username";
            this.cbxUsers.ValueMember = "username";

            DataView dvAllStores = new DataView(ApplicationClient.dataset.stores);
            // Only stores whose Active column is 'Y' are offered for assignment.
            dvAllStores.RowFilter = "Active='Y'";

            this.lbxAllStores.DataSource = dvAllStores;
            this.lbxAllStores.DisplayMember = "Nick";
            this.lbxAllStores.ValueMember = "ID";

            this.lbxUserStores.DataSource = dvUserStores;
            this.lbxUserStores.DisplayMember = "Nick";
            // StoreID is what btnDeleteStores_Click later reads through SelectedValue.
            this.lbxUserStores.ValueMember = "StoreID";
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
  
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StorePermissionManager));
            this.cbxUsers = new System.Windows.Forms.ComboBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lbxAllStores = new System.Windows.Forms.ListBox();
            this.lblAllStores = new System.Windows.Forms.Label();
            this.lblUserStores = new System.Windows.Forms.Label();
            this.lbxUserStores = new System.Windows.Forms.ListBox();
            this.btnAddStore = new System.Windows.Forms.Button();
            this.btnDeleteStores = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // cbxUsers
            // 
            this.cbxUsers.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxUsers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxUsers.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxUsers.Location = new System.Drawing.Point(264, 48);
            this.cbxUsers.Name = "cbxUsers";
            this.cbxUsers.Size = new System.Drawing.Size(168, 24);
            this.cbxUsers.TabIndex = 7;
            this.cbxUsers.SelectedIndexChanged += new System.EventHandler(this.cbxUsers_SelectedIndexChanged);
            // 
            // lblUserName
            // 
            this.lblUserName.BackColor = System.Drawing.Color.Transparent;
            this.lblUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserName.Image = ((System.Drawing.Image)(resources.GetObject("lblUserName.Image")));
            this.lblUserName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUserName.Location = new System.Drawing.Point(264, 24);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(96, 16);
            this.lblUserName.TabIndex = 8;
            this.lblUserName.Text = "User:";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbxAllStores
            // 
            this.lbxAllStores.Location = new System.Drawing.Point(8, 48);
            this.lbxAllStores.Name = "lbxAllStores";
            this.lbxAllStores.Size = new System.Drawing.Size(168, 212);
            this.lbxAllStores.TabIndex = 9;
            // 
            // lblAllStores
            // 
            this.lblAllStores.BackColor = System.Drawing.Color.Transparent;
            this.lblAllStores.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAllStores.Image = ((System.Drawing.Image)(resources.GetObject("lblAllStores.Image")));
            this.lblAllStores.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAllStores.Location = new System.Drawing.Point(8, 24);
            this.lblAllStores.Name = "lblAllStores";
            this.lblAllStores.Size = new System.Drawing.Size(120, 16);
            this.lblAllStores.TabIndex = 10;
            this.lblAllStores.Text = "All Stores:";
            this.lblAllStores.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUserStores
            // 
            this.lblUserStores.BackColor = System.Drawing.Color.Transparent;
            this.lblUserStores.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserStores.Image = ((System.Drawing.Image)(resources.GetObject("lblUserStores.Image")));
            this.lblUserStores.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUserStores.Location = new System.Drawing.Point(264, 88);
            this.lblUserStores.Name = "lblUserStores";
            this.lblUserStores.Size = new System.Drawing.Size(128, 16);
            this.lblUserStores.TabIndex = 12;
            this.lblUserStores.Text = "User Stores:";
            this.lblUserStores.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbxUserStores
            // 
            this.lbxUserStores.Location = new System.Drawing.Point(264, 112);
            this.lbxUserStores.Name = "lbxUserStores";
            this.lbxUserStores.Size = new System.Drawing.Size(168, 147);
            this.lbxUserStores.TabIndex = 11;
            // 
            // btnAddStore
            // 
            this.btnAddStore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddStore.Location = new System.Drawing.Point(184, 168);
            this.btnAddStore.Name = "btnAddStore";
            this.btnAddStore.Size = new System.Drawing.Size(72, 24);
            this.btnAddStore.TabIndex = 13;
            this.btnAddStore.Text = ">>";
            this.btnAddStore.Click += new System.EventHandler(this.btnAddStore_Click);
            // 
            // btnDeleteStores
            // 
            this.btnDeleteStores.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteStores.Image")));
            this.btnDeleteStores.Location = new System.Drawing.Point(184, 208);
            this.btnDeleteStores.Name = "btnDeleteStores";
            this.btnDeleteStores.Size = new System.Drawing.Size(72, 24);
            this.btnDeleteStores.TabIndex = 14;
            this.btnDeleteStores.Click += new System.EventHandler(this.btnDeleteStores_Click);
            // 
            // btnClose
            // 
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(336, 304);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 24);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(8, 288);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(424, 8);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            // 
            // StorePermissionManager
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(440, 333);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupBox1,
            this.btnClose,
            this.btnDeleteStores,
            this.btnAddStore,
            this.lbxAllStores,
            this.lblAllStores,
            this.lblUserStores,
            this.cbxUsers,
            this.lbxUserStores,
            this.lblUserName});
            this.Name = "StorePermissionManager";
            this.Text = "Store Permission Manager";
            this.Load += new System.EventHandler(this.StorePermissionManager_Load);
            this.ResumeLayout(false);
        }
		#endregion

        private void StorePermissionManager_Load(object sender, EventArgs e)
        {
            // With users already cached, only the permissions are fetched; otherwise the users are
            // fetched first and their callback fetches the permissions.
            if (ApplicationClient.dataset.SYS_users.Rows.Count == 0)
                loadUsers();
            else
                loadStorePermissions();
        }

        public void loadUsers()
        {
            SelectMessage smsg = new SelectMessage("SYS_users");

            if (SendRequest(new onResponseFunctionPointer(onLoadResponse), smsg.ToString()))
            {
                // The wait cursor is set only when the send succeeds;
                // onLoadStorePermissionsResponse restores the arrow.
                this.Cursor = Cursors.WaitCursor;
            }
        }

        public void onLoadResponse(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    // Clearing before the merge keeps rows from an earlier load from lingering
                    // beside the new ones.
                    ApplicationClient.dataset.SYS_users.Clear();
                    ResponseMessage resp = ResponseMessage.RestoreObject(response);
                    using (DataSet ds = new DataSet())
                    {
                        ds.ReadXml(new StringReader(resp.Data));
                        CDataSetUtils.MergeColumnDataTypeAware(ApplicationClient.dataset, ds);
                    }
                    loadStorePermissions();

                    // Single quotes are doubled for the filter literal, so O'Neil becomes
                    // username='O''Neil'.
                    dvUserStores.RowFilter = "username='" + this.cbxUsers.Text.Replace("'", "''") + "'";
                }
                catch { }

                loadStorePermissions();
            }
        }

        public void loadStorePermissions()
        {
            SelectMessage smsg = new SelectMessage("vw_user_StorePermissions");

            if (SendRequest(new onResponseFunctionPointer(onLoadStorePermissionsResponse), smsg.ToString()))
            {
                this.Cursor = Cursors.WaitCursor;
            }
        }


        public void onLoadStorePermissionsResponse(string response)
        {
            // Reset before the response is checked, so a failed request does not leave the wait
            // cursor on.
            this.Cursor = Cursors.Arrow;

            if (TryResponse(response))
            {
                try
                {
                    // Same clear-then-merge as for users; a parse or merge error is swallowed and
                    // leaves the table cleared.
                    ApplicationClient.dataset.vw_user_StorePermissions.Clear();
                    ResponseMessage resp = ResponseMessage.RestoreObject(response);
                    using (DataSet ds = new DataSet())
                    {
                        ds.ReadXml(new StringReader(resp.Data));
                        CDataSetUtils.MergeColumnDataTypeAware(ApplicationClient.dataset, ds);
                    }
                }
                catch { }
            }
        }

        private void btnAddStore_Click(object sender, EventArgs e)
        {
            String userName = this.cbxUsers.Text; 
            // A store must be selected, because SelectedItem is cast and indexed without a null
            // check.
            Int64 storeID = Convert.ToInt64(((DataRowView)lbxAllStores.SelectedItem)["ID"]);
            String storeName = Convert.ToString(this.lbxAllStores.Text); 
            DataView dv = new DataView(ApplicationClient.dataset.vw_user_StorePermissions);
            // Duplicate check against local data: user O'Neil and store 12 give username='O''Neil'
            // AND storeid=12.
            dv.RowFilter = "username='" + userName.Replace("'", "''") + "' AND storeid=" + storeID; 

            if (dv.Count == 0) // Member not found
            {
                
                // The values are given in column order, and the new row shows at once in the
                // user-stores list through dvUserStores.
                pendingAddRow = ApplicationClient.dataset.vw_user_StorePermissions.Rows.Add(new object[] {userName, storeID, storeName});
                // Narrowed to int for onCreateResponse; an ID above Int32.MaxValue throws
                // OverflowException here.
                pendingAddStoreID = Convert.ToInt32(storeID);
                pendingAddStoreName = storeName;

                // Save in database
                InsertMessage imsg = new InsertMessage("SYS_StorePermissions");
                imsg.setParameter("username", userName);
                imsg.setParameter("storeId", storeID);
                imsg.PrimaryKeyIncreament = false;

                if (SendRequest(new onResponseFunctionPointer(onCreateResponse), imsg.ToString()))
                {
                    // Both stay off until onCreateResponse, so no second add or delete can go out
                    // while this insert is pending.
                    this.btnDeleteStores.Enabled = false;
                    this.btnAddStore.Enabled = false;
                }
            }
            else
            {
                MessageBox.Show(this, MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.StorePermInList),
                    "WSMS Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void onCreateResponse(string response)
        {
            // Re-enabled first so the buttons come back whether or not the insert succeeded.
            this.btnDeleteStores.Enabled = true;
            this.btnAddStore.Enabled = true;
            bool stored = false;

            if (TryResponse(response))
            {
                ResponseMessage resp = ResponseMessage.RestoreObject(response);
                if (resp.Status == ResponseMessage.OperationSucceeded)
                {
                    stored = true;
                    int storeID = pendingAddStoreID;
                    String storeName = pendingAddStoreName; 

                    // Only when the edited user is the one logged in does the live permission
                    // manager learn the new store; for anyone else the change goes only to the
                    // server.
                    if (cbxUsers.Text == applicationClient.UserName)
                    {
                        applicationClient.MyPermissionManager.AddStore(storeID, storeName);
                    }
                }
            }

            // Any reply other than success undoes the local add; the Detached check skips a row
            // already removed from the table.
            if (!stored && pendingAddRow != null && pendingAddRow.RowState != DataRowState.Detached)
            {
                ApplicationClient.dataset.vw_user_StorePermissions.Rows.Remove(pendingAddRow);
            }
        }

        private void btnDeleteStores_Click(object sender, EventArgs e)
        {
            // SelectedValue is the StoreID column; with nothing selected, Convert.ToInt32 of null
            // gives 0.
            int iStoreID = Convert.ToInt32(lbxUserStores.SelectedValue);
            DataRowView drvSelected = lbxUserStores.SelectedItem as DataRowView;
            pendingDeleteRow = drvSelected != null ? drvSelected.Row : null;

            RequestMessage rqMsgDel = new RequestMessage("sp_execute", "spUserStorePermissionsRecordDelete");
            rqMsgDel.addParameter("UserName", this.cbxUsers.Text);
            rqMsgDel.addParameter("StoreID", Convert.ToInt64(iStoreID));
            // Names the result table that onDeleteResponse reads its code and message from.
            rqMsgDel.addParameter("RETURN_TABLE", "ww_ErrorMessage");

            if (SendRequest(new onResponseFunctionPointer(onDeleteResponse), rqMsgDel.ToString()))
            {
                this.btnDeleteStores.Enabled = false;
                this.btnAddStore.Enabled = false;
            }
        }

        private void onDeleteResponse(string response)
        {
            this.btnDeleteStores.Enabled = true;
            this.btnAddStore.Enabled = true;

            if (TryResponse(response))
            {
                try
                {
                    ResponseMessage resp = ResponseMessage.RestoreObject(response);
                    DataSet ds = new DataSet();
                    ds.ReadXml(new StringReader(resp.Data));

                    // The server's message is shown whatever the code; only code 0 removes the
                    // local row.
                    MessageBox.Show(Convert.ToString(ds.Tables["ww_ErrorMessage"].Rows[0]["ErrorMessage"]),
                        MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    if (Convert.ToInt32(ds.Tables["ww_ErrorMessage"].Rows[0]["ErrorCode"]) == 0)
                    {
                        // Delete hides the row from dvUserStores; an exception above, such as a
                        // missing table, is swallowed and leaves the row in place.
                        if (pendingDeleteRow != null)
                            pendingDeleteRow.Delete();
                    }

                } catch { }
            } // if (TryResponse(response))
        }

        private void btnSaveChanges_Click(object sender, System.EventArgs e)
        {

        }

        private void cbxUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Escaped the same way as in onLoadResponse, so the right-hand list follows the combo
            // selection.
            dvUserStores.RowFilter = "username='" + this.cbxUsers.Text.Replace("'", "''") + "'";
        }

    }
}
