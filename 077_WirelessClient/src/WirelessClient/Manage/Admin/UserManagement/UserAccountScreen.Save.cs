/*
 * Validates the user-account form and then either creates a new user or updates an existing one,
 * depending on screen_mode. btnSet_Click lets SaveForm run only when isFormValid passes, and it
 * keeps isOKClickInProcess true while SaveForm runs. SaveForm checks the zip code and then the
 * mobile-app login fields, and it returns at the first failure after showing a warning. In add
 * mode it checks the password with the identity service, saves a User through TransportFacade,
 * sets the password and finishes in OnAddUserComplite. In update mode it sends a spUserUpdate
 * request whose reply arrives in onUpdateResponse, which updates the cached SYS_users row and
 * closes the form.
 */
namespace WirelessClient.Manage.Admin.UserManagement
{
    using DaldeNo.Api;
    using ValnoLia.Client.ProductCatalog;
    using ValnoLia.Documents.UI.Coordinator;
    using MelreVex.Wireless.Business;
    using MelreVex.Wireless.Business2.Commissions;
    using MelreVex.Wireless.Client;
    using MelreVex.Wireless.Contract.Security;
    using MelreVex.Wireless.Exceptions;
    using MelreVex.Wireless.Service;
    using MelreVex.Wireless.UIP;
    using BusinessBase;
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinMaskedEdit;
    using Infragistics.Win.UltraWinTabControl;
    using System;
    using System.Collections;
    using System.Data;
    using System.Linq;
    using System.Resources;
    using System.Windows.Forms;
    using WirelessClient.CommonLibrary.Permissions;
    using WW.Common.Data;

    public partial class UserAccountScreen : WirelessBaseForm
    {
        /// <summary>
        /// Every validation failure below shows a message and returns before anything is saved, so
        /// the dictionary refresh at the end runs only after the add or update branch has been
        /// reached.
        /// </summary>
        private void SaveForm()
        {
            // CheckPhone runs first, and SaveForm does not look at any result from it; the checks
            // that follow run whatever it does.
            CheckPhone();
            // The zip is checked only when it is non-empty after trimming, so a blank zip passes.
            // The untrimmed text is what gets passed to IsZipCompatible.
            if (!String.IsNullOrEmpty(this.txtAddressZip.Text.Trim()) &&
                !WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.DatabaseLanguage.IsZipCompatible(this.txtAddressZip.Text))
            {
                // The localized caption of the Zip label is looked up so the warning can name the
                // field in the user's language. The first matching row supplies the caption.
                WirelessDataSet.LocalizationLabelsRow[] resultRows = ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'") as WirelessDataSet.LocalizationLabelsRow[];
                MessageBox.Show(this, ResManager.GetString(ResourceMessage.INVALID_INPUT_DATA, resultRows[0].Caption), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus goes back to the zip box so the user can correct it right away, and the
                // save stops here.
                this.txtAddressZip.Focus();
                return;
            }

            // The mobile-app checks run only when that tab is shown and QUAVONIX support is off. They
            // run in a fixed order: name length, name characters, password match, password length,
            // password characters, permissions, then login availability. The first failure stops
            // the save.
            if (this.tabsControl.Tabs["tabCelluPhone"].Visible && !IsQUAVONIXSupport())
            {
                // The mobile checks apply only when a mobile-app user needs saving or the Active
                // box on that tab is checked. Otherwise the save skips straight to the add or
                // update branch.
                if (this.IsNeedToSaveCelluphone() || this.cbActive.Checked)
                {
                    // The login name must be 6 to 10 characters long. For example, "jsmith" (6)
                    // passes, while "john" (4) and "johnsmith123" (12) fail.
                    if (tbLoginName.Text.Length < 6 || tbLoginName.Text.Length > 10)
                    {
                        MessageBox.Show(this, ResManager.GetString(ResourceMessage.WrongUserName), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // The mobile tab is looked up by key and brought to the front before focus
                        // moves, so the field in error is visible. If the tab is not found (-1),
                        // the code only sets focus.
                        int index = tabsControl.Tabs.IndexOf("tabCelluPhone");
                        if (index != -1)
                        {
                            tabsControl.SelectedTab = tabsControl.Tabs[index];
                        }
                        tbLoginName.Focus();
                        return;
                    }

                    // The excluded set is built from ASCII code ranges 32–47, 58–64, 91–96 and
                    // 123–126. These cover space and every printable ASCII punctuation or symbol,
                    // which leaves letters and digits as the allowed ASCII characters. Codes above
                    // 126 are not in the set.
                    ArrayList wrongCharacters = new ArrayList();
                    for (int i = 32; i <= 47; i++)
                    {
                        wrongCharacters.Add(Convert.ToChar(i));
                    }
                    for (int i = 58; i <= 64; i++)
                    {
                        wrongCharacters.Add(Convert.ToChar(i));
                    }
                    for (int i = 91; i <= 96; i++)
                    {
                        wrongCharacters.Add(Convert.ToChar(i));
                    }
                    for (int i = 123; i <= 126; i++)
                    {
                        wrongCharacters.Add(Convert.ToChar(i));
                    }
                    // Any character from the excluded set rejects the name. For example,
                    // "john_doe" fails because '_' is code 95, while "jsmith01" passes.
                    if (tbLoginName.Text.IndexOfAny((char[])wrongCharacters.ToArray(typeof(char))) != -1)
                    {
                        MessageBox.Show(this, ResManager.GetString(ResourceMessage.WrongUserNameSyntax), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        int index = tabsControl.Tabs.IndexOf("tabCelluPhone");
                        if (index != -1)
                        {
                            tabsControl.SelectedTab = tabsControl.Tabs[index];
                        }
                        tbLoginName.Focus();
                        return;
                    }
                    // The two password boxes must match exactly, with case and spaces counted,
                    // before the length and character checks run on tbPassword1.
                    if (tbPassword1.Text != tbPassword2.Text)
                    {
                        MessageBox.Show(this, ResManager.GetString(ResourceMessage.EqualPasswordSyntax), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        int index = tabsControl.Tabs.IndexOf("tabCelluPhone");
                        if (index != -1)
                        {
                            tabsControl.SelectedTab = tabsControl.Tabs[index];
                        }

                        tbPassword1.Focus();
                        return;
                    }
                    // The password must be 6 to 12 characters long, so the limit is wider than the
                    // login name's 10.
                    if (tbPassword1.Text.Length < 6 || tbPassword1.Text.Length > 12)
                    {
                        MessageBox.Show(this, ResManager.GetString(ResourceMessage.WrongPassword), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        int index = tabsControl.Tabs.IndexOf("tabCelluPhone");
                        if (index != -1)
                        {
                            tabsControl.SelectedTab = tabsControl.Tabs[index];
                        }
                        tbPassword1.Focus();
                        return;
                    }
                    // The password uses the same excluded character set as the login name, so a
                    // password such as "abc!defg" is rejected because of '!' (code 33).
                    if (tbPassword1.Text.IndexOfAny((char[])wrongCharacters.ToArray(typeof(char))) != -1)
                    {
                        MessageBox.Show(this, ResManager.GetString(ResourceMessage.WrongPasswordSyntax), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        int index = tabsControl.Tabs.IndexOf("tabCelluPhone");
                        if (index != -1)
                        {
                            tabsControl.SelectedTab = tabsControl.Tabs[index];
                        }
                        tbPassword1.Focus();
                        return;
                    }
                    // The permissions check is skipped when AssistWirelessEnabled is set.
                    if (!CUPProperties.AssistWirelessEnabled)
                    {
                        string cupPermissions = GetCelluphoneUserPermissions();
                        // The permission string counts as empty when it is null, empty, or made
                        // only of commas and whitespace. For example, ",," becomes "" after commas
                        // are removed and fails, while "1,4" passes.
                        if (String.IsNullOrEmpty(cupPermissions) || cupPermissions.Replace(",", "").Trim().Length == 0)
                        {
                            MessageBox.Show(this, ResManager.GetString(ResourceMessage.EmptyCupPermissions), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            int index = tabsControl.Tabs.IndexOf("tabCelluPhone");
                            if (index != -1)
                            {
                                tabsControl.SelectedTab = tabsControl.Tabs[index];
                            }
                            dgvPermissions.Focus();
                            return;
                        }
                    }

                    // Login availability is checked only while ModifyingUserActivity is Unknown.
                    // ValidateUser is called first unless AssistWirelessEnabled is set, and then
                    // NewLoginType is read.
                    if (!IsQUAVONIXSupport() && CUPProperties.ModifyingUserActivity == ExtUserAtivity.Unknown)
                    {
                        if (!CUPProperties.AssistWirelessEnabled)
                        {
                            ValidateUser();
                        }
                        // An Occupied login stops the save, and the user gets no option to
                        // continue.
                        if (CUPProperties.NewLoginType == TypeOfNewLoginName.Occupied)
                        {
                            string message = ResManager.GetString(ResourceMessage.NewLoginNameIsOccuped);
                            MessageBox.Show(this, message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            tbLoginName.Focus();
                            return;
                        }

                        // A NeedsLinking login asks the user to confirm. The message is filled
                        // with the first and last name from CUPProperties, answering No stops the
                        // save, and Yes lets it continue.
                        if (CUPProperties.NewLoginType == TypeOfNewLoginName.NeedsLinking)
                        {
                            string message = ResManager.GetString(ResourceMessage.NewLoginNameNeedsLinking);
                            message = String.Format(message, CUPProperties.NewLoginFirstName, CUPProperties.NewLoginLastName);
                            if (MessageBox.Show(this, message, ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                tbLoginName.Focus();
                                return;
                            }
                        }
                    }
                }
            }

            // In add mode the account is created through TransportFacade. The other mode sends a
            // spUserUpdate request that is answered through the onUpdateResponse callback.
            if (screen_mode == ADD_NEW_MODE)
            {
                var identityService = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IIdentityService>();
                // The server checks the password text before any user is created. A non-empty list
                // of messages means the password was rejected and nothing is saved.
                var validatePassword = identityService.ServiceOperation(svc => svc.ValidatePassword(txtPassword.Text));
                if (validatePassword != null && validatePassword.Any())
                {
                    // The messages are joined with a newline after each one. For example, ["too
                    // short", "needs a digit"] becomes "too short\nneeds a digit\n".
                    MessageBox.Show(
                        validatePassword.Aggregate(string.Empty, (current, message) => current + message + "\n"),
                        ResManager.DefaultMessageCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    tbPassword1.Focus();
                    return;
                }

                // The new User is filled directly from the form controls. Name comes from
                // txtUserLogin, and SwipeCardData always starts as an empty string.
                User newUser = new User
                                   {
                                       Name = txtUserLogin.Text,
                                       SwipeCardData = String.Empty,
                                       Role = txtUserRole.Text,
                                       Active = chbActive.Checked,
                                       DefaultStore = OnScreenFunctionPermissionManager.GetSelectedStoreID(cbxUserStores),
                                       HomeStore = OnScreenFunctionPermissionManager.GetSelectedStoreID(cbxUserHomeStores),
                                       UserLanguage = OnScreenFunctionPermissionManager.GetSelectedStoreID(cbUserLanguage),
                                       FullName = GetFullName(),
                                       FirstName = this.edFirstName.Text.Trim(),
                                       LastName = this.edLastName.Text.Trim(),
                                       UserMI = this.edUserMI.Text.Trim(),
                                       UserSSN = edUserSSN.Text,
                                       UserDOB = edUserDOB.Value
                                   };
                newUser.Gender = rbMale.Checked ? 1 : 0;
                newUser.DrLicenseNum = edDrLicenseNum.Text;
                newUser.DrLicenseState = this.cbLicenseState.Text;
                // -1 is stored when no business group or discount group is selected, so the field
                // always holds an int.
                newUser.BusinessGroupID = (this.comboEditorGroups.SelectedItem != null)
                                     ? (int)this.comboEditorGroups.SelectedItem.DataValue
                                     : -1;
                newUser.DiscountGroupID = (this.comboEditorDiscount.SelectedItem != null)
                                    ? (int)this.comboEditorDiscount.SelectedItem.DataValue
                                    : -1;
                newUser.CreatedUser = ApplicationClient.GetCurrentLoggedUser();
                newUser.AvailableStores = GetValuesFromListBox(listLocations);
                newUser.EmploymentStatus = rbFullTime.Checked ? 1 : 0;
                newUser.NormalHours = Convert.ToInt32(edNormalHours.Value);
                newUser.OvertimeHours = Convert.ToInt32(edOvertimeHours.Value);
                newUser.AdditionalHours = Convert.ToInt32(edAdditionalHours.Value);
                // Only the date part of the employment start is sent, as an ISO-style string with
                // zero time. For example, 15 March 2020 at 14:30 becomes "2020-03-15T00:00:00". It
                // is null when no date is set.
                newUser.EmployeedSince = edEmployedSince1.Value != null ? ((DateTime)edEmployedSince1.Value).Date.ToString("yyyy-MM-ddTHH:mm:ss") : null;
                newUser.VocationDays = Convert.ToInt32(edVacationDays.Value);
                newUser.SickDays = Convert.ToInt32(edSickDays.Value);
                newUser.PersonalDays = Convert.ToInt32(edPersonalDays.Value);
                newUser.RegularRate = edRegularRate.Value;
                newUser.OvertimeRate = edOvertimeRate.Value;
                newUser.VocationDaysPaid = chVacationDaysPaid.Checked ? 1 : 0;
                newUser.SickDaysPaid = chSickDaysPaid.Checked ? 1 : 0;
                newUser.PersonalDaysPaid = chPersonalDaysPaid.Checked ? 1 : 0;
                newUser.TMOPOSOperatorID = this.mappingControl1.OperatorID;
                newUser.TMODealerCode = this.mappingControl1.DealerCode;
                newUser.Address1 = this.edAddress1.Text.Trim();
                newUser.Address2 = this.edAddress2.Text.Trim();
                newUser.Zip = this.txtAddressZip.Text.Trim();
                newUser.City = this.edCity.Text.Trim();
                newUser.State = this.cbState.Text;
                newUser.HomePhone = edHomePhone.Text;
                newUser.AdditionalPhone = edAdditionalPhone.Text;
                // An email box that still shows the placeholder text is saved as an empty string.
                newUser.email = edEmail.Text.Trim() == emailPlaceHolder? String.Empty: edEmail.Text.Trim();

                // DBNull is used when the commission profile combo is on its null entry. Otherwise
                // the selected profile's Identity is stored.
                if (UltraComboBoxHelper.IsNullSelected(this.viewSaleCommissionProfile))
                {
                    newUser.SaleCommissionProfileID = DBNull.Value;
                }
                else
                {
                    newUser.SaleCommissionProfileID = ((SaleCommissionProfiler)this.viewSaleCommissionProfile.SelectedItem.DataValue).Identity;
                }

                ServiceMessage serviceMessage = new ServiceMessage();
                // The new user travels under the "AddUser" query key, and the saved user is read
                // back from the same key.
                serviceMessage.AddQuery("AddUser", newUser);

                try
                {
                    serviceMessage = TransportFacade.Save(serviceMessage);
                    // The first element of the returned collection is taken as the saved user. It
                    // is kept so the user can be deleted again if setting the password fails.
                    var savedUser = (User)((FLCollection)serviceMessage.GetValue("AddUser"))[0];
                    // The password is set as a separate identity-service call after the user row
                    // exists, using the login name as the key.
                    var updatePassword = identityService.ServiceOperation(svc => svc.ResetPassword(txtPassword.Text, txtUserLogin.Text));
                    if (updatePassword != null && updatePassword.Any())
                    {
                        MessageBox.Show(
                            updatePassword.Aggregate(string.Empty, (current, message) => current + message + "\n"),
                            ResManager.DefaultMessageCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        // If the password cannot be set, the just-saved user is marked deleted and
                        // sent back under "DelUser" in the same message, so no account is left
                        // without its password.
                        savedUser.Delete();
                        serviceMessage.AddQuery("DelUser", savedUser);
                        TransportFacade.Save(serviceMessage);
                        tbPassword1.Focus();
                        return;
                    }

                    // Notes and the mobile-app user are saved only after both the user record and
                    // its password have been stored. OnAddUserComplite then refreshes the list and
                    // closes the form.
                    SaveNotes(this.txtUserLogin.Text);
                    this.SaveCelluphoneUser();
                    OnAddUserComplite();
                }
                catch (SQLWirelessException ex)
                {
                    // A SQLWirelessException is shown to the user and then rethrown, so
                    // btnSet_Click's finally block still clears isOKClickInProcess.
                    MessageBox.Show(ex.Message, ResManager.GetString(ResourceMessage.Warning));
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                // The update is sent as a request to execute the spUserUpdate stored procedure,
                // with one named parameter per field.
                var request = new wscommon.RequestMessage("sp_execute", "spUserUpdate");

                request.addParameter("fullname", this.txtFullName.Text);
                // The swipe-card data is not edited here. It is taken from the selected grid row,
                // so the update sends back the current value.
                request.addParameter("swipecarddata", Convert.ToString(selectedUser.Cells["swipecarddata"].Value));
                request.addParameter("default_store_id", OnScreenFunctionPermissionManager.GetSelectedStoreID(cbxUserStores));
                request.addParameter("Role", this.txtUserRole.Text);
                request.addParameter("Active", chbActive.Checked ? 1 : 0);
                request.addParameter("username", txtUserLogin.Text);
                request.addParameter("home_store_id", OnScreenFunctionPermissionManager.GetSelectedStoreID(cbxUserHomeStores));
                request.addParameter("LanguageID", OnScreenFunctionPermissionManager.GetSelectedStoreID(cbUserLanguage));
                request.addParameter("AvailableStores", GetValuesFromListBox(listLocations));
                request.addParameter("EmploymentStatus", rbFullTime.Checked ? 1 : 0);
                request.addParameter("NormalHours", Convert.ToInt32(edNormalHours.Value));
                request.addParameter("OvertimeHours", Convert.ToInt32(edOvertimeHours.Value));
                request.addParameter("AdditionalHours", Convert.ToInt32(edAdditionalHours.Value));
                // An empty employment date is sent as an empty string here, while the add branch
                // uses null.
                request.addParameter("EmployeedSince", edEmployedSince1.Value != null ? ((DateTime)edEmployedSince1.Value).Date.ToString("yyyy-MM-ddTHH:mm:ss") : string.Empty);
                request.addParameter("VocationDays", Convert.ToInt32(edVacationDays.Value));
                request.addParameter("SickDays", Convert.ToInt32(edSickDays.Value));
                request.addParameter("PersonalDays", Convert.ToInt32(edPersonalDays.Value));
                request.addParameter("VocationDaysPaid", chVacationDaysPaid.Checked ? 1 : 0);
                request.addParameter("SickDaysPaid", chSickDaysPaid.Checked ? 1 : 0);
                request.addParameter("PersonalDaysPaid", chPersonalDaysPaid.Checked ? 1 : 0);
                request.addParameter("RegularRate", edRegularRate.Value);
                request.addParameter("OvertimeRate", edOvertimeRate.Value);
                // The date of birth is sent as a compact yyyyMMdd string. For example, 4 July 1985
                // becomes "19850704", and an empty date becomes null.
                string userDOBString = edUserDOB.Value == null ? null : ((DateTime)edUserDOB.Value).ToString("yyyyMMdd"); 
                request.addParameter("FirstName", this.edFirstName.Text.Trim());
                request.addParameter("LastName", this.edLastName.Text.Trim());
                request.addParameter("UserMI", this.edUserMI.Text.Trim());
                request.addParameter("UserSSN", edUserSSN.Text);
                request.addParameter("UserDOB", userDOBString);
                request.addParameter("Gender", rbMale.Checked ? 1 : 0);
                request.addParameter("DrLicenseNum", edDrLicenseNum.Text);
                request.addParameter("DrLicenseState", this.cbLicenseState.Text);
                // The group and discount parameters are added only when an item is selected.
                // Otherwise the request leaves them out, while the add branch uses -1.
                if (this.comboEditorGroups.SelectedItem != null)
                {
                    request.addParameter("BusinessGroupID", this.comboEditorGroups.SelectedItem.DataValue.ToString());
                }
                if (this.comboEditorDiscount.SelectedItem != null)
                {
                    request.addParameter("Coup_DiscountsUsersGroupID", this.comboEditorDiscount.SelectedItem.DataValue.ToString());
                }
                request.addParameter("TMOPOSOperatorID", this.mappingControl1.OperatorID);
                request.addParameter("TMODealerCode", this.mappingControl1.DealerCode);
                request.addParameter("Address1", this.edAddress1.Text.Trim());
                request.addParameter("Address2", this.edAddress2.Text.Trim());
                request.addParameter("Zip", this.txtAddressZip.Text.Trim());
                request.addParameter("City", this.edCity.Text.Trim());
                request.addParameter("State", this.cbState.Text);
                request.addParameter("HomePhone", edHomePhone.Text);
                request.addParameter("AdditionalPhone", edAdditionalPhone.Text);
                request.addParameter("email", this.edEmail.Text.Trim() == emailPlaceHolder ? String.Empty : this.edEmail.Text.Trim());
                if (UltraComboBoxHelper.IsNullSelected(this.viewSaleCommissionProfile))
                {
                    // The literal "MESSAGE.NULL" is sent when no commission profile is selected.
                    // Otherwise the selected profile's Identity is sent as a long.
                    request.addParameter("SaleCommissionProfileID", "MESSAGE.NULL"); 
                }
                else
                {
                    request.addParameter("SaleCommissionProfileID", (long)((SaleCommissionProfiler)this.viewSaleCommissionProfile.SelectedItem.DataValue).Identity);
                }
                
                // The request is answered through onUpdateResponse. While the request is out,
                // btnSet stays disabled, and onUpdateResponse enables it again. Notes are saved
                // here right away, before the reply is handled.
                if (SendRequest(new onResponseFunctionPointer(onUpdateResponse), request.ToString()))
                {
                    btnSet.Enabled = false;
                    this.SaveNotes(txtUserLogin.Text);
                }
            }
            // The SysUsers dictionary is refreshed after either branch. In the update branch this
            // happens before the server reply has been handled.
            ValnoLia.Documents.UI.Coordinator.Coordinator.UpdateDictionary("SysUsers");
        }
        private void btnSet_Click(object sender, System.EventArgs e)
        {   
            // The save runs only when isFormValid passes. isOKClickInProcess stays true for the
            // whole call, and the finally block clears it even when SaveForm rethrows an
            // exception.
            if (this.isFormValid())
            {
                this.isOKClickInProcess = true;
                try
                {
                    SaveForm();
                }
                finally
                {
                    this.isOKClickInProcess = false;
                }
            }
        }
        /// <summary>
        /// The user manager list is reloaded only when it is visible, with the new login passed in.
        /// The fields are then reset and the form closes.
        /// </summary>
        private void OnAddUserComplite()
        {
            if (userManager.Visible)
                userManager.loadUsers(this.txtUserLogin.Text);

            resetFields();
            Close();
        }

        private void onUpdateResponse(string response)
        {
            // The button is enabled again before the reply is checked, so it stays usable whether
            // or not the update succeeded.
            btnSet.Enabled = true;

            // When TryResponse fails, the method returns early. In that case the cache is not
            // updated, no mapping or mobile-app work runs, and the form stays open.
            if (TryResponse(response))
            {
                try
                {
                    DataRow drModifyedRow = null;
                    // Rows.Find looks up the cached row by the table's primary key, using the
                    // login name. If no row matches, these five fields are simply skipped.
                    drModifyedRow = ApplicationClient.dataset.SYS_users.Rows.Find(this.txtUserLogin.Text);
                    if (drModifyedRow != null)
                    {
                        drModifyedRow["fullname"] = this.txtFullName.Text;
                        drModifyedRow["role"] = this.txtUserRole.Text;
                        drModifyedRow["Active"] = chbActive.Checked ? 1 : 0;
                        drModifyedRow["default_store_id"] = OnScreenFunctionPermissionManager.GetSelectedStoreID(cbxUserStores);
                        drModifyedRow["home_store_id"] = OnScreenFunctionPermissionManager.GetSelectedStoreID(cbxUserHomeStores);
                    }

                    // A DataView sorted by username is used to find the row again by login. All
                    // the edited columns, including the wider set of fields, are then written into
                    // that cached row.
                    var dataView = new DataView(ApplicationClient.dataset.SYS_users);
                    dataView.Sort = "username";
                    var index = dataView.Find(this.txtUserLogin.Text);
                    dataView[index]["fullname"] = this.txtFullName.Text;
                    dataView[index]["role"] = this.txtUserRole.Text;
                    dataView[index]["Active"] = chbActive.Checked ? 1 : 0;
                    dataView[index]["default_store_id"] = OnScreenFunctionPermissionManager.GetSelectedStoreID(cbxUserStores);
                    dataView[index]["home_store_id"] = OnScreenFunctionPermissionManager.GetSelectedStoreID(cbxUserHomeStores);
                    dataView[index]["LanguageID"] = OnScreenFunctionPermissionManager.GetSelectedStoreID(cbUserLanguage);
                    dataView[index]["AvailableStores"] = GetValuesFromListBox(listLocations);
                    dataView[index]["EmploymentStatus"] = rbFullTime.Checked ? 1 : 0;
                    dataView[index]["NormalHours"] = Convert.ToInt32(edNormalHours.Value);
                    dataView[index]["OvertimeHours"] = Convert.ToInt32(edOvertimeHours.Value);
                    dataView[index]["AdditionalHours"] = Convert.ToInt32(edAdditionalHours.Value);
                    // Empty employment and birth dates are stored as DBNull in the cached row, not
                    // as the formatted strings sent to the server.
                    dataView[index]["EmployeedSince"] = edEmployedSince1.Value ?? DBNull.Value;
                    dataView[index]["VocationDays"] = Convert.ToInt32(edVacationDays.Value);
                    dataView[index]["SickDays"] = Convert.ToInt32(edSickDays.Value);
                    dataView[index]["PersonalDays"] = Convert.ToInt32(edPersonalDays.Value);
                    dataView[index]["VocationDaysPaid"] = chVacationDaysPaid.Checked ? 1 : 0;
                    dataView[index]["SickDaysPaid"] = chSickDaysPaid.Checked ? 1 : 0;
                    dataView[index]["PersonalDaysPaid"] = chPersonalDaysPaid.Checked ? 1 : 0;
                    dataView[index]["RegularRate"] = edRegularRate.Value;
                    dataView[index]["OvertimeRate"] = edOvertimeRate.Value;
                    dataView[index]["FirstName"] = this.edFirstName.Text.Trim();
                    dataView[index]["LastName"] = this.edLastName.Text.Trim();
                    dataView[index]["UserMI"] = this.edUserMI.Text.Trim();
                    dataView[index]["UserSSN"] = edUserSSN.Text;
                    dataView[index]["UserDOB"] = edUserDOB.Value ?? DBNull.Value; 
                    dataView[index]["Gender"] = rbMale.Checked ? 1 : 0;
                    dataView[index]["DrLicenseNum"] = edDrLicenseNum.Text;
                    dataView[index]["DrLicenseState"] = this.cbLicenseState.Text;


                    dataView[index]["TMOPOSOperatorID"] = Convert.ToString(this.mappingControl1.OperatorID);
                    dataView[index]["TMODealerCode"] = Convert.ToString(this.mappingControl1.DealerCode);
                    dataView[index]["Address1"] = this.edAddress1.Text.Trim();
                    dataView[index]["Address2"] = this.edAddress2.Text.Trim();
                    dataView[index]["Zip"] = this.txtAddressZip.Text.Trim();
                    dataView[index]["City"] = this.edCity.Text.Trim();
                    dataView[index]["State"] = this.cbState.Text;
                    dataView[index]["HomePhone"] = edHomePhone.Text;
                    dataView[index]["AdditionalPhone"] = edAdditionalPhone.Text;
                    dataView[index]["email"] = this.edEmail.Text.Trim();

                    // The group ids are stored as strings taken from the combo values.
                    dataView[index]["BusinessGroupID"] = Convert.ToString(this.comboEditorGroups.Value);
                    dataView[index]["Coup_DiscountsUsersGroupID"] = Convert.ToString(this.comboEditorDiscount.Value);
                    if (UltraComboBoxHelper.IsNullSelected(this.viewSaleCommissionProfile))
                    {
                        dataView[index]["SaleCommissionProfileID"] = DBNull.Value;
                    }
                    else
                    {
                        dataView[index]["SaleCommissionProfileID"] = ((SaleCommissionProfiler)this.viewSaleCommissionProfile.SelectedItem.DataValue).Identity;
                    }

                    // The user grid is rebound to a copy of the updated table. The row with the
                    // edited login is then activated and selected so the user stays on it.
                    this.userManager.dgUsers.DataSource = ApplicationClient.dataset.SYS_users.Copy();
                    var row = this.userManager.dgUsers.DisplayLayout.Rows.FirstOrDefault(r => r.Cells["username"].Value.ToString() == this.txtUserLogin.Text);
                    row.Activated = true;
                    row.Selected = true;
                }
                catch
                {
                }
            }
            else
            {
                return;
            }

            // These steps run only after a successful update reply. The external user mapping is
            // removed, the mobile-app user is saved, and then the form closes.
            this.DeleteExternalUserMapping();
            this.SaveCelluphoneUser();

            Close();
        }

    }
}
