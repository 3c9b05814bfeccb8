/*
 * Handles validation and change tracking for the user account form. The email box shows a gray
 * placeholder while it is empty. The confirm-email dialog is followed by a server query that
 * reloads the stored address. isFormChanged compares each control with the cells of the selected
 * grid row to detect unsaved edits. isFormValid runs an ordered series of checks that stops at the
 * first failure, shows a message, and sometimes corrects or pre-fills a control first. Both
 * methods depend on shared form state such as screen_mode, selectedUser, emailPlaceHolder and the
 * checked store list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ValnoLia.Documents.UI;
using MelreVex.Wireless.Client;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;

namespace WirelessClient.Manage.Admin.UserManagement
{
    public partial class UserAccountScreen : WirelessBaseForm
    {
        /// <summary>
        /// Puts the gray placeholder back only when the box is exactly empty, so text made only of
        /// spaces stays as typed. isFormValid treats the placeholder text as "no email entered".
        /// </summary>
        private void edEmail_LostFocus(object sender, EventArgs e)
        {
            if (edEmail.Text == string.Empty)
            {
                edEmail.Text = emailPlaceHolder;
                edEmail.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Clears the placeholder and restores black text when the user clicks into the box. A real
        /// address the user typed is left alone because it does not equal emailPlaceHolder.
        /// </summary>
        private void edEmail_Click(object sender, EventArgs e)
        {
            if (edEmail.Text == emailPlaceHolder)
            {
                edEmail.Text = string.Empty;
                edEmail.ForeColor = Color.Black;
            }
        }

        private void btnConfirmEmail_Click(object sender, EventArgs e)
        {
            string ssoUrl = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetPublicSSoUrl().TrimEnd('/') +
                    "/Manage/SetupEmailEmbedded";

            new ChangeEmailForm
            {
                // The trimmed login is passed as the username query value. The dialog is modal and
                // owned by the main application form, so execution waits here until it closes.
                Url = ssoUrl + "?username=" + txtUserLogin.Text.Trim()
            }.ShowDialog(ApplicationClient.ApplicationMainForm);

            // Runs after the dialog closes, so the box shows whatever address the server now holds
            // for this login.
            GetSelectedUserEmail();
        }

        /// <summary>
        /// Sends a stored-procedure request keyed by the trimmed login and asks for the result as a
        /// table named SelectedUserInfo. The reply is unwrapped from a ResponseMessage and read as
        /// XML into a DataSet.
        /// </summary>
        private void GetSelectedUserEmail()
        {
            wscommon.RequestMessage an_input = new wscommon.RequestMessage("sp_execute", "spSys_GetUserInfo");
            an_input.addParameter("LogonName", txtUserLogin.Text.Trim());
            an_input.addReturnTable("SelectedUserInfo");

            string response1 = TransportFacade.CallSendToServer(an_input.ToString(), null);

            DataSet ds = new DataSet();
            try
            {
                wscommon.ResponseMessage output = wscommon.ResponseMessage.RestoreObject(response1);
                ds.ReadXml(new StringReader(output.Data));
            }
            catch (Exception ex)
            {
                // A failed reply or parse is logged and swallowed, so the DataSet stays empty and
                // the check below skips the update.
                ApplicationClient.WriteExceptionToLog(ex);
            }

            // If the call or parsing failed, or the login is not stored yet (no rows), the field is
            // left unchanged.
            if (ds.Tables.Contains("SelectedUserInfo") && ds.Tables["SelectedUserInfo"].Rows.Count > 0)
            {
                // Only the first row is used. A null email cell is assumed to become an empty
                // string through ToString on DBNull.
                edEmail.Text = ds.Tables["SelectedUserInfo"].Rows[0]["email"].ToString();
            }
        }

        private void Rules_Load()
        {
            textBoxRules.Text = ReturnPasswordRules();
        }

        /// <summary>
        /// Gets the rules text from a new GetPasswordRules instance. Rules_Load puts that text into
        /// the rules box.
        /// </summary>
        private string ReturnPasswordRules()
        {
            GetPasswordRules requestMessage = new GetPasswordRules();
            return requestMessage.ReturnPasswordRules();
        }

        private void btnEnroll_Click(object sender, EventArgs e)
        {
            // Requests the SYS_user_fingers rows for the selected user. The reply is handled
            // asynchronously by onLoadFingerFmdsResponse, not in this method.
            wscommon.SelectMessage sm = new wscommon.SelectMessage("SYS_user_fingers");
            sm.Where = "UserID = '" + GetSelectedUserID() + "'";
            SendRequest(new onResponseFunctionPointer(onLoadFingerFmdsResponse), sm.ToString ());
        }

        private void onLoadFingerFmdsResponse(string response)
        {
            // The response goes to onLoadFingerPrintsResponse first. That way the
            // EnrollmentControl built next is handed the shared SYS_user_fingers table only after
            // the reply for this user has been received.
            onLoadFingerPrintsResponse(response);
            EnrollmentControl control = new EnrollmentControl(this, GetSelectedUserID(), ApplicationClient.dataset.SYS_user_fingers);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Disposes the form directly. isFormChanged is not consulted, so unsaved edits are
            // discarded without a prompt.
            Dispose(true);
        }

        /// <summary>
        /// Restores add-mode defaults: the first entry of each store combo, full time at 40 normal
        /// hours, employed since today, female checked, and all three paid-day boxes checked. Only
        /// edEmployedSince gets today's date, while edEmployedSince1, the control isFormChanged
        /// compares, is cleared.
        /// </summary>
        private void resetFields()
        {
            txtUserLogin.Text = "";
            txtPassword.Text = "";
            txtFullName.Text = "";
            txtUserRole.Text = "";
            cbxUserStores.SelectedIndex = 0;
            cbxUserHomeStores.SelectedIndex = 0;
            rbFullTime.Checked = true;
            edNormalHours.Value = 40;
            edEmployedSince.Value = DateTime.Now.Date;
            edEmployedSince1.Value = null;
            rbMale.Checked = false;
            rbFemale.Checked = true;
            chPersonalDaysPaid.Checked = true;
            chSickDaysPaid.Checked = true;
            chVacationDaysPaid.Checked = true;
            edUserDOB.Value = null;
            mappingControl1.OperatorID = "";
            mappingControl1.DealerCode = "";
        }
        #region isFormChanges

        /// <summary>
        /// Returns true when the control date and the stored date are equal. A null control value
        /// matches either DBNull or a plain null in the cell.
        /// </summary>
        private bool CompareDates(object controlValue, object dbValue)
        {
            if (controlValue == null && dbValue == DBNull.Value)
            {
                return true;
            }
            else
            {
                if (controlValue == null && dbValue == null)
                {
                    return true;
                }
                else
                {
                    // If only one side is null, Convert.ToDateTime turns null into
                    // DateTime.MinValue, which differs from any real date; a DBNull cell against a
                    // date in the control is a change.
                    return dbValue != DBNull.Value && Convert.ToDateTime(controlValue) == Convert.ToDateTime(dbValue);
                }
            }
        }

        /// <summary>
        /// Maps a DBNull cell to -1 so it can be compared with a combo SelectedValue. A store combo
        /// holding -1 then matches an empty store column. isFormValid reads -1 in the home store
        /// combo as no store chosen.
        /// </summary>
        private int DBInt(object dbValue)
        {
            if (dbValue == DBNull.Value)
            {
                return -1;
            }
            else
            {
                return Convert.ToInt32(dbValue);
            }
        }

        /// <summary>
        /// Reports unsaved edits only in edit mode with a real grid row selected, and returns false
        /// in any other case. Each line short-circuits on changed, so once a difference is found
        /// the remaining cells are not read or cast.
        /// </summary>
        private bool isFormChanged()
        {
            bool changed = false;
            if (screen_mode == EDIT_MODE && selectedUser.Index != -1)
            {
                changed = changed || txtUserRole.Text != Convert.ToString(selectedUser.Cells["role"].Value);
                changed = changed || chbActive.Checked != Convert.ToBoolean(selectedUser.Cells["Active"].Value);
                changed = changed || rbFullTime.Checked != ((int)selectedUser.Cells["EmploymentStatus"].Value == 1);
                // Compares the two radio buttons with each other, not with the row. It flags a
                // change only when both or neither are checked. The same pattern is used for the
                // gender pair below.
                changed = changed || rbPartTime.Checked != !rbFullTime.Checked;
                changed = changed || edNormalHours.Value != (int)selectedUser.Cells["NormalHours"].Value;
                changed = changed || edOvertimeHours.Value != (int)selectedUser.Cells["OvertimeHours"].Value;
                changed = changed || edAdditionalHours.Value != (int)selectedUser.Cells["AdditionalHours"].Value;
                changed = changed || !CompareDates(edEmployedSince1.Value, selectedUser.Cells["EmployeedSince"].Value);
                changed = changed || edVacationDays.Value != (int)selectedUser.Cells["VocationDays"].Value;
                changed = changed || edSickDays.Value != (int)selectedUser.Cells["SickDays"].Value;
                changed = changed || edPersonalDays.Value != (int)selectedUser.Cells["PersonalDays"].Value;
                changed = changed || edRegularRate.Value != (decimal)selectedUser.Cells["RegularRate"].Value;
                changed = changed || edOvertimeRate.Value != (decimal)selectedUser.Cells["OvertimeRate"].Value;
                changed = changed || chVacationDaysPaid.Checked != ((int)selectedUser.Cells["VocationDaysPaid"].Value == 1);
                changed = changed || chSickDaysPaid.Checked != ((int)selectedUser.Cells["SickDaysPaid"].Value == 1);
                changed = changed || chPersonalDaysPaid.Checked != ((int)selectedUser.Cells["PersonalDaysPaid"].Value == 1);
                changed = changed || edFirstName.Text != Convert.ToString(selectedUser.Cells["FirstName"].Value);
                changed = changed || edLastName.Text != Convert.ToString(selectedUser.Cells["LastName"].Value);
                changed = changed || edUserMI.Text.Trim() != Convert.ToString(selectedUser.Cells["UserMI"].Value.ToString().Trim());
                changed = changed || edUserSSN.Text != Convert.ToString(selectedUser.Cells["UserSSN"].Value);
                changed = changed || !CompareDates(edUserDOB.Value, selectedUser.Cells["UserDOB"].Value);
                changed = changed || rbMale.Checked != ((int)selectedUser.Cells["Gender"].Value == 1);
                changed = changed || rbFemale.Checked != (!rbMale.Checked);
                changed = changed || edDrLicenseNum.Text != Convert.ToString(selectedUser.Cells["DrLicenseNum"].Value);
                changed = changed || cbLicenseState.Text.Trim() != Convert.ToString(selectedUser.Cells["DrLicenseState"].Value).Trim();
                changed = changed || mappingControl1.OperatorID != Convert.ToString(selectedUser.Cells["TMOPOSOperatorID"].Value);
                // Because && binds tighter than ||, an empty DealerCodeRawXml never counts as a
                // change, whatever the stored TMODealerCode holds.
                changed = changed || !string.IsNullOrEmpty(mappingControl1.DealerCodeRawXml) && mappingControl1.DealerCodeRawXml != Convert.ToString(selectedUser.Cells["TMODealerCode"].Value);
                changed = changed || _externalUserMappingMappingControl1.IsModified;
                changed = changed || edAddress1.Text.Trim() != Convert.ToString(selectedUser.Cells["Address1"].Value).Trim();
                changed = changed || edAddress2.Text != Convert.ToString(selectedUser.Cells["Address2"].Value);
                changed = changed || txtAddressZip.Text.Trim() != Convert.ToString(selectedUser.Cells["Zip"].Value);
                changed = changed || edCity.Text.Trim() != Convert.ToString(selectedUser.Cells["City"].Value).Trim();
                changed = changed || cbState.Text.Trim() != Convert.ToString(selectedUser.Cells["State"].Value).Trim();
                changed = changed || edHomePhone.Text != Convert.ToString(selectedUser.Cells["HomePhone"].Value);
                changed = changed || edAdditionalPhone.Text != Convert.ToString(selectedUser.Cells["AdditionalPhone"].Value);
                changed = changed || edEmail.Text != Convert.ToString(selectedUser.Cells["email"].Value);

                // Parses the stored comma list and drops entries that are not integers. For
                // example, "3,5,,x" gives [3,5]. The TryParse result goes into the _canBeParsed
                // field and is then discarded.
                List<int> avalaibleStores1 = Convert.ToString(selectedUser.Cells["AvailableStores"].Value)
                    .Split(',')
                    .Where(store => int.TryParse(store, out _canBeParsed))
                    .Select(store => int.Parse(store))
                    .ToList();
                List<int> avalaibleStores2 = GetListValuesFromListBox(listLocations);
                // Except catches a stored store that is no longer in the list, and the count check
                // catches added stores. For example, stored [1] against list [1,2] has an empty
                // Except but counts of 1 and 2, so it is a change.
                bool listingChanged = avalaibleStores1.Except(avalaibleStores2).Any() || avalaibleStores1.Count != avalaibleStores2.Count;
                changed |= listingChanged;
                changed = changed || (int)cbxUserStores.SelectedValue != DBInt(selectedUser.Cells["default_store_id"].Value);
                changed = changed || (int)cbxUserHomeStores.SelectedValue != DBInt(selectedUser.Cells["home_store_id"].Value);
            }

            return changed;
        }
        #endregion

        /// <summary>
        /// Checks run in order and the first failure shows a message and returns false. Later
        /// checks can therefore assume a non-empty login and names without apostrophes.
        /// </summary>
        private bool isFormValid()
        {
            if (txtUserLogin.Text.Trim().Length == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.pleaseEnterUserLogin),
                    ResManager.GetString(ResourceMessage.Warning));
                return false;
            }

            // The letters, digits and dots rule on the login applies only while isModified is
            // false.
            if (!isModified)
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(txtUserLogin.Text,
                "^[a-zA-Z0-9\\.]+$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    MessageBox.Show("The use of special characters in the User's login is not allowed. Please use lower and uppercase letters, numbers and dots \".\" only.",
                        WorkspaceCore.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                        );
                    // Strips the disallowed characters so the box already holds a cleaned login.
                    // The user sees it and must save again. For example, "j.doe!" becomes "j.doe".
                    txtUserLogin.Text = System.Text.RegularExpressions.Regex.Replace(txtUserLogin.Text, "[^a-zA-Z0-9\\.]+", "");
                    return false;
                }
            }

            // Upper-casing before the comparison blocks the reserved super user name in any letter
            // case.
            if (txtUserLogin.Text.Trim().ToUpper() == wscommon.ApplicationConstants.SUPER_USER)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.superUsernameReserved,
                        wscommon.ApplicationConstants.SUPER_USER),
                    ResManager.GetString(ResourceMessage.Warning));
                return false;
            }
            if (txtPassword.Text.Length == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.pleaseEnterPassword),
                    ResManager.DefaultMessageCaption);
                return false;
            }
            if (edFirstName.Text.Trim().Length == 0 || edLastName.Text.Trim().Length == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.enterFirstLastName),
                    ResManager.GetString(ResourceMessage.Warning));
                return false;
            }
            // Apostrophes are refused in the login and both names. The login is later placed
            // inside quotes in the RowFilter below, so a quote-free value keeps that filter string
            // well formed.
            if (txtUserLogin.Text.Contains("'") || edFirstName.Text.Contains("'") || edLastName.Text.Contains("'"))
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.wordRestriction),
                    ResManager.GetString(ResourceMessage.Warning));
                return false;
            }

            // An email is required only when the VALIDATE_EMAIL external service is installed and
            // active. Otherwise the placeholder is accepted as "no email".
            if (ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("VALIDATE_EMAIL"))
            {
                if (string.IsNullOrEmpty(edEmail.Text.Trim()) || edEmail.Text.Trim() == emailPlaceHolder)
                {
                    MessageBox.Show("Email can not be empty!",
                    ResManager.GetString(ResourceMessage.Warning), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            if (edEmail.Text.Trim() != emailPlaceHolder)
            {
                // Accepts either a quoted local part or one that starts and ends with a letter or
                // digit and has no double dots. The domain may be a bracketed dotted-number
                // address or dot-separated labels ending in a 2 to 17 character part.
                string strRegex =
                    @"^(?(" + '"' + @")(" + '"' +
                    @"[^" + '"' + @"]+?" + '"' + @"@)|(([0-9A-Za-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9A-Za-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9A-Za-z][-\w]*[0-9A-Za-z]*\.)+[A-Za-z0-9]{2,17}))$";
                Regex re = new Regex(strRegex);
                if (!re.Match(edEmail.Text.Trim()).Success)
                {
                    MessageBox.Show("Email has invalid value, please specify Email with correct format.",
                                    ResManager.GetString(ResourceMessage.Warning), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            if ((int)cbxUserHomeStores.SelectedValue == -1)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.pleaseSelectHomeStore),
                    ResManager.GetString(ResourceMessage.Warning));
                return false;
            }

            // Does not fail validation. If no store is checked, the entry whose Id matches the
            // home store is checked automatically, so the home store always ends up in the list.
            if (listLocations.CheckedItems.Count < 1)
            {
                int idSelected = (int)cbxUserHomeStores.SelectedValue;
                for (int i = 0; i < listLocations.Items.Count; i++)
                {
                    if (((AvilableStore)listLocations.Items[i]).Id == idSelected)
                    {
                        listLocations.SetItemChecked(i, true);
                        break;
                    }
                }
            }

            if (screen_mode == ADD_NEW_MODE)
            {
                // Only new users are checked for duplicates, against the locally cached SYS_users
                // table. The filter uses the login as typed, without trimming.
                DataView dv = new DataView(ApplicationClient.dataset.Tables["SYS_users"]);
                dv.RowFilter = string.Format("username = '{0}'", txtUserLogin.Text);
                if (0 < dv.Count)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.UserLoginExists),
                        ResManager.GetString(ResourceMessage.Warning));
                    txtUserLogin.Focus();
                    txtUserLogin.SelectAll();
                    return false;
                }
            }

            string valdiationMessage = string.Empty;
            if (!mappingControl1.IsValid(out valdiationMessage))
            {
                // Switches to the mapping tab before showing the message, so the user sees the
                // control that failed.
                tabsControl.Tabs["tabMapping"].Active = true;
                tabsControl.Tabs["tabMapping"].Selected = true;
                MessageBox.Show(valdiationMessage, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // CheckRequirements returns an empty string when every requirement is met. Otherwise
            // its text is inserted into the localized IsRequiredWords template.
            string requiredWords = CheckRequirements();
            if (string.Empty != requiredWords)
            {
                MessageBox.Show(string.Format(GetLocalizedString("IsRequiredWords"), requiredWords), ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// For the home phone box it returns the text with parentheses, spaces and dashes removed,
        /// so "(555) 123-4567" becomes "5551234567". Every other control gets the fixed string "All
        /// right!".
        /// </summary>
        protected override string OnCheckControl(Control control)
        {
            if (control == edHomePhone)
            {
                return edHomePhone.Text.Replace("(", "").Replace(")", "").Replace(" ", "").Replace("-", "");
            }
            return "All right!";
        }

        /// <summary>
        /// Clears the phone box when it holds no digit at all, for example only mask punctuation
        /// such as "() -".
        /// </summary>
        public void CheckPhone()
        {
            bool hasDigits = edHomePhone.Text.Any(c => char.IsDigit(c));
            if (!hasDigits)
            {
                edHomePhone.Text = string.Empty;
            }
        }

        /// <summary>
        /// Performs a linear scan of the checked store entries and returns true on the first Id
        /// match.
        /// </summary>
        private bool isStoreChecked(int storeId)
        {
            foreach (AvilableStore av in listLocations.CheckedItems)
            {
                if (av.Id == storeId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when the session user's OldID is negative, and false for zero or any
        /// positive value.
        /// </summary>
        private bool IsQUAVONIXSupport()
        {
            bool isSupportLogin = false;
			var user = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User;
			if (user.OldID < 0)
            {
				isSupportLogin = true;
			}
            return isSupportLogin;
        }
        /// <summary>
        /// Returns the _istosavecelluphone field as it is, with no further checks.
        /// </summary>
        private bool IsNeedToSaveCelluphone()
        {
            return _istosavecelluphone;
        }
    }
}
