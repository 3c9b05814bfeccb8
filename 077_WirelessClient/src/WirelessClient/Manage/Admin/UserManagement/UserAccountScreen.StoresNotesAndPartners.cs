using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using MelreVex.Wireless.Client;
using WW.Common.Data;
using wscommon;

namespace WirelessClient.Manage.Admin.UserManagement
{
    public partial class UserAccountScreen : WirelessBaseForm
    {
        /// <summary>The screen adds a new employee (no selected row).</summary>
        private const int ADD_NEW_MODE = 0;
        /// <summary>The screen edits the employee of the selected grid row.</summary>
        private const int EDIT_MODE = 1;

        private const string NOTES_TABLE = "SYS_user_notes";
        private const string EXTERNAL_USERS_TABLE = "SYS_user_external_users";
        private const string PARTNER_USERS_TABLE = "ExternalServiceUsers";
        private const string PARTNER_ROLES_TABLE = "ExternalServiceRoles";
        private const string PARTNER_PERMISSIONS_TABLE = "ExternalServicePermissions";
        private const string PERMISSION_SELECTED_COLUMN = "Selected";

        #region Stores, names and ids

        /// <summary>
        /// The ID of the edited employee; in add mode the ID given by the last save, -1 before.
        /// </summary>
        private int GetSelectedUserID()
        {
            if (selectedUser == null || selectedUser.Cells["ID"].Value == DBNull.Value)
            {
                return lastinsertedid;
            }
            return Convert.ToInt32(selectedUser.Cells["ID"].Value);
        }

        /// <summary>
        /// First name, middle initial and last name, separated by single spaces; empty parts are
        /// left out.
        /// </summary>
        private string GetFullName()
        {
            return string.Join(" ", new[] { edFirstName.Text.Trim(), edUserMI.Text.Trim(), edLastName.Text.Trim() }
                .Where(part => part.Length > 0));
        }

        /// <summary>
        /// Selects the item whose value member equals the given id; an unknown id selects nothing.
        /// </summary>
        private void SetSelectedStore(ComboBox combo, int id)
        {
            combo.SelectedValue = id;
        }

        /// <summary>
        /// Lists the active stores by nick and checks those whose ids are in the comma-separated
        /// list.
        /// </summary>
        private void FillAvailableStores(CheckedListBox list, string availableStores)
        {
            HashSet<int> checkedIds = new HashSet<int>(
                (availableStores ?? string.Empty).Split(',')
                    .Where(store => int.TryParse(store, out _canBeParsed))
                    .Select(store => int.Parse(store)));

            list.Items.Clear();
            DataView stores = new DataView(ApplicationClient.dataset.stores, "Active='Y'", "Nick", DataViewRowState.CurrentRows);
            foreach (DataRowView store in stores)
            {
                int id = Convert.ToInt32(store["ID"]);
                list.Items.Add(new AvilableStore(id, Convert.ToString(store["Nick"])), checkedIds.Contains(id));
            }
        }

        /// <summary>
        /// The ids of the checked stores.
        /// </summary>
        private List<int> GetListValuesFromListBox(CheckedListBox list)
        {
            return list.CheckedItems.Cast<AvilableStore>().Select(store => store.Id).ToList();
        }

        /// <summary>
        /// The ids of the checked stores as the comma-separated list the user record stores.
        /// </summary>
        private string GetValuesFromListBox(CheckedListBox list)
        {
            return string.Join(",", GetListValuesFromListBox(list));
        }

        private void btCheckAll_Click(object sender, EventArgs e)
        {
            SetAllLocationsChecked(true);
        }

        private void btUncheckAll_Click(object sender, EventArgs e)
        {
            SetAllLocationsChecked(false);
        }

        private void SetAllLocationsChecked(bool value)
        {
            for (int i = 0; i < listLocations.Items.Count; i++)
            {
                listLocations.SetItemChecked(i, value);
            }
        }

        #endregion

        #region Server calls

        /// <summary>
        /// Sends the request now and returns its table, or null when the call or its answer
        /// failed (a failed answer is shown by TryResponse, a failed call is logged).
        /// </summary>
        private DataTable ExecuteForTable(RequestMessage request, string tableName)
        {
            request.addReturnTable(tableName);
            try
            {
                string response = TransportFacade.CallSendToServer(request.ToString(), null);
                if (!TryResponse(response))
                {
                    return null;
                }
                ResponseMessage output = ResponseMessage.RestoreObject(response);
                DataSet ds = new DataSet();
                ds.ReadXml(new StringReader(output.Data));
                return ds.Tables.Contains(tableName) ? ds.Tables[tableName] : null;
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Puts the employee's enrolled fingers (answer to the SYS_user_fingers select) into the
        /// local SYS_user_fingers table.
        /// </summary>
        private void onLoadFingerPrintsResponse(string response)
        {
            if (!TryResponse(response))
            {
                return;
            }
            try
            {
                ApplicationClient.dataset.SYS_user_fingers.Clear();
                ResponseMessage output = ResponseMessage.RestoreObject(response);
                using (DataSet ds = new DataSet())
                {
                    ds.ReadXml(new StringReader(output.Data));
                    CDataSetUtils.MergeColumnDataTypeAware(ApplicationClient.dataset, ds);
                }
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        #endregion

        #region Notes

        /// <summary>
        /// Loads the notes kept for the login into the history grid; an empty login (a new
        /// employee) starts an empty list. New notes are typed into the grid's add row.
        /// </summary>
        private void LoadNotes(string login)
        {
            DataTable notes = null;
            if (!string.IsNullOrEmpty(login))
            {
                RequestMessage request = new RequestMessage("sp_execute", "spSYS_user_notes_get");
                request.addParameter("UserName", login);
                notes = ExecuteForTable(request, NOTES_TABLE);
            }
            if (notes == null)
            {
                notes = new DataTable(NOTES_TABLE);
            }
            if (!notes.Columns.Contains("NoteDate"))
            {
                notes.Columns.Add("NoteDate", typeof(DateTime));
            }
            if (!notes.Columns.Contains("Author"))
            {
                notes.Columns.Add("Author", typeof(string));
            }
            if (!notes.Columns.Contains("Note"))
            {
                notes.Columns.Add("Note", typeof(string));
            }
            notes.Columns["NoteDate"].DefaultValue = DateTime.Now;
            notes.Columns["Author"].DefaultValue = ApplicationClient.GetCurrentLoggedUser();
            notes.AcceptChanges();
            gridHistory.DataSource = notes;
        }

        /// <summary>
        /// Shows date, author and note; only the note of a new row can be typed.
        /// </summary>
        private void FormatNotesGrid(UltraGrid grid)
        {
            UltraGridHelper.SetGridStyle(grid);
            grid.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            grid.DisplayLayout.Override.AllowAddNew = AllowAddNew.TemplateOnBottom;
            grid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            UltraGridHelper.HideAllColumns(grid);

            currentColumnPosition = 0;
            UltraGridColumn columnDate = MappingControl.CreateSimpleColumn(grid, "NoteDate", GetLocalizedString("Date"), ref currentColumnPosition);
            UltraGridColumn columnAuthor = MappingControl.CreateSimpleColumn(grid, "Author", GetLocalizedString("User"), ref currentColumnPosition);
            UltraGridColumn columnNote = MappingControl.CreateSimpleColumn(grid, "Note", GetLocalizedString("Note"), ref currentColumnPosition);
            columnDate.CellActivation = Activation.NoEdit;
            columnAuthor.CellActivation = Activation.NoEdit;
            columnNote.MaxLength = 1000;
            columnNote.CellMultiLine = DefaultableBoolean.True;
        }

        /// <summary>
        /// Sends the notes added in the grid for the login; they are then kept as saved.
        /// </summary>
        private void SaveNotes(string login)
        {
            gridHistory.UpdateData();
            DataTable notes = gridHistory.DataSource as DataTable;
            if (notes == null || string.IsNullOrEmpty(login))
            {
                return;
            }
            foreach (DataRow note in notes.Select(null, null, DataViewRowState.Added))
            {
                string text = Convert.ToString(note["Note"]).Trim();
                if (text.Length == 0)
                {
                    continue;
                }
                RequestMessage request = new RequestMessage("sp_execute", "spSYS_user_notes_add");
                request.addParameter("UserName", login);
                request.addParameter("Author", Convert.ToString(note["Author"]));
                request.addParameter("Note", text);
                SendRequest(new onResponseFunctionPointer(onSaveNoteResponse), request.ToString());
            }
            notes.AcceptChanges();
        }

        private void onSaveNoteResponse(string response)
        {
            TryResponse(response);
        }

        #endregion

        #region External users

        /// <summary>
        /// Loads the external accounts linked to the user into the external users tab.
        /// </summary>
        private void LinkedExternalUsers(int userId)
        {
            RequestMessage request = new RequestMessage("sp_execute", "spSYS_user_external_users_get");
            request.addParameter("UserID", userId);
            _externalUserMappingMappingControl1.Mappings = ExecuteForTable(request, EXTERNAL_USERS_TABLE);
        }

        /// <summary>
        /// Removes on the server the linked external accounts removed in the external users tab.
        /// </summary>
        private void DeleteExternalUserMapping()
        {
            if (!_externalUserMappingMappingControl1.IsModified)
            {
                return;
            }
            foreach (DataRow mapping in _externalUserMappingMappingControl1.GetRemovedMappings())
            {
                RequestMessage request = new RequestMessage("sp_execute", "spSYS_user_external_users_delete");
                request.addParameter("UserID", GetSelectedUserID());
                request.addParameter("ID", mapping["ID", DataRowVersion.Original]);
                TryResponse(TransportFacade.CallSendToServer(request.ToString(), null));
            }
            _externalUserMappingMappingControl1.AcceptChanges();
        }

        #endregion

        #region Celluphone partner portal

        /// <summary>
        /// Reads the portal settings of the Celluphone service and the partner account kept in
        /// the database: the logged-in operator's (forCurrentOperator) into Current..., else the
        /// edited employee's into Modifying... (and onto the tab's controls). No account leaves
        /// the activity Unknown.
        /// </summary>
        private void GetExtServicePropertiesDB(bool forCurrentOperator)
        {
            WorkingWithExternalServices services = ApplicationClient.Instance.workingWithExternalServices;
            CUPProperties.DealerSiteCode = services.GetPropertyValue(ApplicationProtocol.SERVICE_CELLUPHONE, "DEALER_SITE_CODE");
            CUPProperties.CompanyCode = services.GetPropertyValue(ApplicationProtocol.SERVICE_CELLUPHONE, "COMPANY_CODE");
            CUPProperties.Password = services.GetPropertyValue(ApplicationProtocol.SERVICE_CELLUPHONE, "PASSWORD");
            CUPProperties.POSInterfaceServiceURL = services.GetPropertyValue(ApplicationProtocol.SERVICE_CELLUPHONE, "POS_INTERFACE_SERVICE_URL");
            bool assist;
            CUPProperties.AssistWirelessEnabled = bool.TryParse(services.GetPropertyValue(ApplicationProtocol.SERVICE_CELLUPHONE, "ASSIST_WIRELESS"), out assist) && assist;

            string userName = forCurrentOperator ? ApplicationClient.Instance.UserName : txtUserLogin.Text.Trim();
            DataRow account = LoadPartnerAccount(userName);
            ExtUserAtivity activity = account == null
                ? ExtUserAtivity.Unknown
                : (Convert.ToString(account["Active"]) == "Y" ? ExtUserAtivity.Active : ExtUserAtivity.Inactive);
            int roleId = account == null || account["AccessRoleID"] == DBNull.Value ? 0 : Convert.ToInt32(account["AccessRoleID"]);

            if (forCurrentOperator)
            {
                CUPProperties.CurrentUserActivity = activity;
                CUPProperties.CurrentExtServUserAccessRoleID = roleId;
                CUPProperties.CurrentExtServUserName = account == null ? string.Empty : Convert.ToString(account["LoginName"]);
                CUPProperties.CurrentExtServUserPassword = account == null ? string.Empty : Convert.ToString(account["Password"]);
                return;
            }

            CUPProperties.ModifyingUserActivity = activity;
            CUPProperties.ModifyingExtServUserAccessRoleID = roleId;
            CUPProperties.ModifyingExtServUserName = account == null ? string.Empty : Convert.ToString(account["LoginName"]);
            CUPProperties.ModifyingExtServUserPassword = account == null ? string.Empty : Convert.ToString(account["Password"]);
            CUPProperties.ModifyingExtServUserID = account == null ? string.Empty : Convert.ToString(account["ExtUserID"]);
            CUPProperties.ModifyingExtServUserAvailablePermission = account == null ? string.Empty : Convert.ToString(account["Permissions"]);

            tbLoginName.Text = CUPProperties.ModifyingExtServUserName;
            tbPassword1.Text = tbPassword2.Text = CUPProperties.ModifyingExtServUserPassword;
            // A known account keeps its login name; only a new one can choose it.
            tbLoginName.ReadOnly = activity != ExtUserAtivity.Unknown;
            cbActive.Checked = activity == ExtUserAtivity.Active;
            _istosavecelluphone = false;
        }

        private DataRow LoadPartnerAccount(string userName)
        {
            if (string.IsNullOrEmpty(userName))
            {
                return null;
            }
            RequestMessage request = new RequestMessage("sp_execute", "spExternalServiceUsers_Get");
            request.addParameter("ServiceCode", ApplicationProtocol.SERVICE_CELLUPHONE);
            request.addParameter("UserName", userName);
            DataTable accounts = ExecuteForTable(request, PARTNER_USERS_TABLE);
            return accounts != null && accounts.Rows.Count > 0 ? accounts.Rows[0] : null;
        }

        /// <summary>
        /// Asks the partner service for the logged-in operator's access role.
        /// </summary>
        private void GetCurrentUserRoleIDFromCelluphoneService()
        {
            RequestMessage request = new RequestMessage("sp_execute", "spExternalServiceUsers_GetRole");
            request.addParameter("ServiceCode", ApplicationProtocol.SERVICE_CELLUPHONE);
            request.addParameter("UserName", ApplicationClient.Instance.UserName);
            request.addParameter("LoginName", CUPProperties.CurrentExtServUserName);
            DataTable roles = ExecuteForTable(request, PARTNER_ROLES_TABLE);
            if (roles != null && roles.Rows.Count > 0 && roles.Rows[0]["ID"] != DBNull.Value)
            {
                CUPProperties.CurrentExtServUserAccessRoleID = Convert.ToInt32(roles.Rows[0]["ID"]);
            }
        }

        /// <summary>
        /// Fills the access roles the operator may give (its own rank and below) and the
        /// permission list, checking the employee's current role and permissions.
        /// </summary>
        private void FillCelluphoneControlsWithDictionaryData()
        {
            RequestMessage rolesRequest = new RequestMessage("sp_execute", "spExternalServiceRoles_Get");
            rolesRequest.addParameter("ServiceCode", ApplicationProtocol.SERVICE_CELLUPHONE);
            DataTable roles = ExecuteForTable(rolesRequest, PARTNER_ROLES_TABLE);
            if (roles != null)
            {
                DataView allowedRoles = new DataView(roles, null, "ID", DataViewRowState.CurrentRows);
                if (CUPProperties.CurrentExtServUserAccessRoleID > 0)
                {
                    allowedRoles.RowFilter = "ID >= " + CUPProperties.CurrentExtServUserAccessRoleID;
                }
                cbAccessRoles.DataSource = allowedRoles;
                cbAccessRoles.DisplayMember = "Name";
                cbAccessRoles.ValueMember = "ID";
                if (CUPProperties.ModifyingExtServUserAccessRoleID > 0)
                {
                    cbAccessRoles.SelectedValue = CUPProperties.ModifyingExtServUserAccessRoleID;
                }
            }

            RequestMessage permissionsRequest = new RequestMessage("sp_execute", "spExternalServicePermissions_Get");
            permissionsRequest.addParameter("ServiceCode", ApplicationProtocol.SERVICE_CELLUPHONE);
            DataTable permissions = ExecuteForTable(permissionsRequest, PARTNER_PERMISSIONS_TABLE);
            if (permissions != null)
            {
                HashSet<string> granted = new HashSet<string>(
                    (CUPProperties.ModifyingExtServUserAvailablePermission ?? string.Empty).Split(',')
                        .Select(code => code.Trim()).Where(code => code.Length > 0));
                if (!permissions.Columns.Contains(PERMISSION_SELECTED_COLUMN))
                {
                    permissions.Columns.Add(PERMISSION_SELECTED_COLUMN, typeof(bool)).SetOrdinal(0);
                }
                foreach (DataRow permission in permissions.Rows)
                {
                    permission[PERMISSION_SELECTED_COLUMN] = granted.Contains(Convert.ToString(permission["Code"]));
                }
                permissions.AcceptChanges();
                CUPPermissions = new DataView(permissions, null, "Name", DataViewRowState.CurrentRows);
                dgvPermissions.DataSource = CUPPermissions;
                if (dgvPermissions.Columns.Contains("Code"))
                {
                    dgvPermissions.Columns["Code"].Visible = false;
                }
            }
            _istosavecelluphone = false;
        }

        /// <summary>
        /// The codes of the checked permissions, comma-separated.
        /// </summary>
        private string GetCelluphoneUserPermissions()
        {
            if (CUPPermissions == null)
            {
                return string.Empty;
            }
            dgvPermissions.EndEdit();
            return string.Join(",", CUPPermissions.Cast<DataRowView>()
                .Where(permission => permission[PERMISSION_SELECTED_COLUMN] != DBNull.Value && (bool)permission[PERMISSION_SELECTED_COLUMN])
                .Select(permission => Convert.ToString(permission["Code"])));
        }

        /// <summary>
        /// Checks the new partner login name: free, taken by another POS user (Occupied) or an
        /// existing partner user who can be linked (NeedsLinking, with that user's name).
        /// </summary>
        private void ValidateUser()
        {
            CUPProperties.NewLoginType = TypeOfNewLoginName.Unknown;
            CUPProperties.NewLoginFirstName = string.Empty;
            CUPProperties.NewLoginLastName = string.Empty;

            RequestMessage request = new RequestMessage("sp_execute", "spExternalServiceUsers_CheckLogin");
            request.addParameter("ServiceCode", ApplicationProtocol.SERVICE_CELLUPHONE);
            request.addParameter("LoginName", tbLoginName.Text.Trim());
            request.addParameter("UserName", txtUserLogin.Text.Trim());
            DataTable found = ExecuteForTable(request, PARTNER_USERS_TABLE);
            if (found == null)
            {
                return;
            }
            if (found.Rows.Count == 0)
            {
                CUPProperties.NewLoginType = TypeOfNewLoginName.Free;
                return;
            }
            DataRow user = found.Rows[0];
            string linkedUserName = found.Columns.Contains("UserName") ? Convert.ToString(user["UserName"]) : string.Empty;
            if (linkedUserName.Length > 0 && !linkedUserName.Equals(txtUserLogin.Text.Trim(), StringComparison.InvariantCultureIgnoreCase))
            {
                CUPProperties.NewLoginType = TypeOfNewLoginName.Occupied;
                return;
            }
            CUPProperties.NewLoginType = TypeOfNewLoginName.NeedsLinking;
            CUPProperties.NewLoginFirstName = found.Columns.Contains("FirstName") ? Convert.ToString(user["FirstName"]) : string.Empty;
            CUPProperties.NewLoginLastName = found.Columns.Contains("LastName") ? Convert.ToString(user["LastName"]) : string.Empty;
        }

        /// <summary>
        /// Saves the employee's partner account when the tab was changed: login, password,
        /// activity, role and permissions.
        /// </summary>
        private void SaveCelluphoneUser()
        {
            if (!tabsControl.Tabs["tabCelluPhone"].Visible || !IsNeedToSaveCelluphone())
            {
                return;
            }
            RequestMessage request = new RequestMessage("sp_execute", "spExternalServiceUsers_Save");
            request.addParameter("ServiceCode", ApplicationProtocol.SERVICE_CELLUPHONE);
            request.addParameter("UserName", txtUserLogin.Text.Trim());
            request.addParameter("ExtUserID", CUPProperties.ModifyingExtServUserID ?? string.Empty);
            request.addParameter("LoginName", tbLoginName.Text.Trim());
            request.addParameter("Password", tbPassword1.Text);
            request.addParameter("Active", cbActive.Checked ? "Y" : "N");
            if (cbAccessRoles.SelectedValue != null)
            {
                request.addParameter("AccessRoleID", Convert.ToInt32(cbAccessRoles.SelectedValue));
            }
            request.addParameter("Permissions", GetCelluphoneUserPermissions());
            request.addParameter("CreatedUser", ApplicationClient.GetCurrentLoggedUser());
            if (TryResponse(TransportFacade.CallSendToServer(request.ToString(), null)))
            {
                _istosavecelluphone = false;
            }
        }

        /// <summary>
        /// Enables the partner tab's controls as the activity type says and shows or hides the
        /// tab.
        /// </summary>
        private void DisablePartnerAccessControls(CUPGlobalActivityType activityType, bool tabVisible)
        {
            foreach (Control control in gbCelluphonePortal.Controls)
            {
                control.Enabled = activityType == CUPGlobalActivityType.EnableAll
                    || (activityType == CUPGlobalActivityType.DisableExceptActive && control == cbActive);
            }
            tabsControl.Tabs["tabCelluPhone"].Visible = tabVisible;
        }

        /// <summary>
        /// An inactive partner account keeps its data but none of it can be edited; a click
        /// (sender set) marks the account to be saved.
        /// </summary>
        private void cbActive_CheckedChanged(object sender, EventArgs e)
        {
            DisablePartnerAccessControls(cbActive.Checked ? CUPGlobalActivityType.EnableAll : CUPGlobalActivityType.DisableExceptActive,
                tabsControl.Tabs["tabCelluPhone"].Visible);
            if (sender != null)
            {
                _istosavecelluphone = true;
            }
        }

        private void CelluphoneData_Changed(object sender, EventArgs e)
        {
            _istosavecelluphone = true;
        }

        private void dgvPermissions_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            _istosavecelluphone = true;
        }

        private void dgvPermissions_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a check-box click at once so CellValueChanged is raised.
            if (dgvPermissions.IsCurrentCellDirty)
            {
                dgvPermissions.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        #endregion
    }
}
