/*
 * Decides which tabs of the user account screen are shown and editable from permission checks,
 * then decides whether the "tabCelluPhone" tab stays visible. That second step depends on who is
 * logged in, on external service properties loaded through GetExtServicePropertiesDB, and on
 * comparing the current user's role and activity with those of the account being edited. The
 * method returns early as soon as the tab is hidden.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using wscommon;

namespace WirelessClient.Manage.Admin.UserManagement
{
    public partial class UserAccountScreen : WirelessBaseForm
    {
        private void ApplyPermissions()
        {
            // Visibility and enabling use separate permission codes. The second argument is true
            // only in add-new mode.
            tabsControl.Tabs[@"tabGeneral"].Visible = PermissionManager.Check(@"M909A006", screen_mode == ADD_NEW_MODE);
            tabsControl.Tabs[@"tabSystemAccessibility"].Visible = PermissionManager.Check(@"M909A007", screen_mode == ADD_NEW_MODE);
            tabsControl.Tabs[@"tabHumanResources"].Visible = PermissionManager.Check(@"M909A008", screen_mode == ADD_NEW_MODE);
            tabsControl.Tabs[@"tabNoteHistory"].Visible = PermissionManager.Check(@"M909A009", screen_mode == ADD_NEW_MODE);
            tabsControl.Tabs[@"tabContacts"].Visible = PermissionManager.Check(@"M909A010", screen_mode == ADD_NEW_MODE);

            // A tab can therefore be visible but read-only. tabNoteHistory gets no enable call, so
            // its controls keep their current state.
            EnableTab(@"tabGeneral", PermissionManager.Check(@"M909A006S001F001", screen_mode == ADD_NEW_MODE));
            EnableTab(@"tabSystemAccessibility", PermissionManager.Check(@"M909A007S001F001", screen_mode == ADD_NEW_MODE));
            EnableTab(@"tabHumanResources", PermissionManager.Check(@"M909A008S001F001", screen_mode == ADD_NEW_MODE));
            EnableTab(@"tabContacts", PermissionManager.Check(@"M909A010S001F001", screen_mode == ADD_NEW_MODE));

            // The Set button is disabled only when an existing account is being edited; in add-new
            // mode it is left untouched.
            if (!PermissionManager.IsModificationForAnyTabAllowed() && screen_mode != ADD_NEW_MODE)
            {
                btnSet.Enabled = false;
            }

            // The comparison ignores case and surrounding spaces, so " abc " matches "ABC". This
            // path leaves tabCelluPhone's visibility as it was.
            if (ApplicationConstants.SUPER_USER.Trim().ToUpper() == ApplicationClient.Instance.UserName.Trim().ToUpper())
            {
                GetExtServicePropertiesDB(false);
                DisablePartnerAccessControls(CUPGlobalActivityType.DisableAll, false);
                return;
            }
            else
            {
                // Without this permission nothing external is loaded.
                if (!PermissionManager.Check("M909A008S001F002"))
                {
                    tabsControl.Tabs["tabCelluPhone"].Visible = false;
                    return;
                }
                GetExtServicePropertiesDB(true);
                if (CUPProperties.CurrentUserActivity != ExtUserAtivity.Active)
                {
                    tabsControl.Tabs["tabCelluPhone"].Visible = false;
                    return;
                }
                else if (txtUserLogin.Text.ToLower() != ApplicationClient.Instance.UserName.ToLower())
                {
                    // This runs only when the edited login differs from the logged-in user name,
                    // ignoring case but not whitespace. The properties are reloaded here with
                    // false after the earlier load with true.
                    GetExtServicePropertiesDB(false);

                    if (!CUPProperties.AssistWirelessEnabled)
                        GetCurrentUserRoleIDFromCelluphoneService();

                    // The positive-ID condition excludes unset role IDs of zero or below.
                    if ((CUPProperties.CurrentExtServUserAccessRoleID == (int)SysGrUserRoles.CELLUPHONE_USER_ID) && (CUPProperties.CurrentExtServUserAccessRoleID > 0))
                    {
                        tabsControl.Tabs["tabCelluPhone"].Visible = false;
                        return;
                    }
                    else
                    {
                        if (CUPProperties.ModifyingUserActivity != ExtUserAtivity.Unknown)
                        {
                            if (!CUPProperties.AssistWirelessEnabled)
                                FillCelluphoneControlsWithDictionaryData();

                            // The tab is hidden when the current role ID is at least the edited
                            // user's ID, for example 3 against 2. With 2 against 3, it stays
                            // visible.
                            if ((CUPProperties.CurrentExtServUserAccessRoleID >= CUPProperties.ModifyingExtServUserAccessRoleID) && (CUPProperties.CurrentExtServUserAccessRoleID > 0) && (CUPProperties.ModifyingExtServUserAccessRoleID > 0))
                            {
                                tabsControl.Tabs["tabCelluPhone"].Visible = false;
                                return;
                            }
                        }
                        else
                        {
                            cbActive.Checked = false;
                            // The handler is called directly with nulls so that its dependent
                            // updates run after the programmatic uncheck.
                            cbActive_CheckedChanged(null, null);
                        }
                    }
                }
            }
        }

        private void EnableTab(string tabName, bool value)
        {
            // Only direct children are toggled. In WinForms, nested controls appear disabled when
            // their parent is disabled.
            foreach (Control c in tabsControl.Tabs[tabName].TabPage.Controls)
            {
                c.Enabled = value;
            }
        }

        /// <summary>
        /// Releases the designer components container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
