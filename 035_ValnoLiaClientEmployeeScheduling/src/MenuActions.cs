/*
 * Opens the scheduling and time-off windows from menu commands. Most handlers first call
 * CheckActivation, which stops when the module is inactive, and then look up a permission code for
 * the current user. Only an Enabled permission opens a form, as an MDI child of the main window,
 * after SetDisabled has switched off its controls when the module is in the Disabled state. The
 * schedule manager skips the activation check, hands off to an external scheduling service when
 * one is installed and activated, and reports any refusal in a message box.
 */
using System;
using System.Text;
using System.Windows.Forms;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.EmployeeScheduling
{
    public class MenuActions
    {
        /// <summary>
        /// Opens the time-off list with its constructor flag set to true, while
        /// OpenMyTimeOffRequests opens the same form with false.
        /// </summary>
        public void OpenTimeOffManager()
        {
            if (!CheckActivation())
                return;

            wscommon.Accessible access = WirelessClient.ApplicationClient.ItemPermission("M020A016");
            if (access == wscommon.Accessible.Enabled)
            {
                TimeOffList form = new TimeOffList(true);
                SetDisabled(form);
                form.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
                form.Show();
            }
            else
            {
                // Only Denied and NotDefined produce a warning, and any other non-Enabled value
                // returns without a message.
                if (wscommon.Accessible.Denied == access)
                {
                    DictionaryFasade.Warn(ResourceMessage.TransactionDenied);
                }
                else if (wscommon.Accessible.NotDefined == access)
                {
                    DictionaryFasade.Warn(ResourceMessage.TransactionNotdefined);
                }
            }
        }

        public void OpenMyTimeOffRequests()
        {
            if (!CheckActivation())
                return;

            wscommon.Accessible access = WirelessClient.ApplicationClient.ItemPermission("M020A017");
            if (access == wscommon.Accessible.Enabled)
            {
                TimeOffList form = new TimeOffList(false);
                SetDisabled(form);
                form.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
                form.Show();
            }
            else
            {
                if (wscommon.Accessible.Denied == access)
                {
                    DictionaryFasade.Warn(ResourceMessage.TransactionDenied);
                }
                else if (wscommon.Accessible.NotDefined == access)
                {
                    DictionaryFasade.Warn(ResourceMessage.TransactionNotdefined);
                }
            }
        }

        public void OpenScheduleManager()
        {
            // Unlike the other handlers, this one does not check module activation, and every
            // non-Enabled result shows the same access-denied box.
            if (WirelessClient.ApplicationClient.ItemPermission("M020A018") == wscommon.Accessible.Enabled)
            {
                string currentService = "SCHEDULE_APP";
                // When the external service is active, the request goes out as a named action and
                // no local form is created.
                if(WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated(currentService))
                {
                    ActionManager.Instance.FireAction("ShowScheduleManager");
                    return;
                }
                
                SchedulerForm form = new SchedulerForm(true);
                SetDisabled(form);
                form.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
                form.Show();
            }
            else
            {
                MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.AccessDenied), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void OpenMySchedule()
        {
            if (!CheckActivation())
                return;

            wscommon.Accessible access = WirelessClient.ApplicationClient.ItemPermission("M020A019");
            if (access == wscommon.Accessible.Enabled)
            {
                // The range runs from seven days ago through today, both at midnight, so on day 10
                // it covers day 3 to day 10, for the current user.
                PrintForm form = new PrintForm(DateTime.Now.Date.AddDays(-7), DateTime.Now.Date, DictionaryFasade.CurrentUserId);
                SetDisabled(form);
                form.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
                form.Show();
            }
            else
            {
                if (wscommon.Accessible.Denied == access)
                {
                    DictionaryFasade.Warn(ResourceMessage.TransactionDenied);
                }
                else if (wscommon.Accessible.NotDefined == access)
                {
                    DictionaryFasade.Warn(ResourceMessage.TransactionNotdefined);
                }
            }
        }

        /// <summary>
        /// A Disabled module still lets forms open, but with their controls switched off.
        /// </summary>
        private void SetDisabled(Form form)
        {

            // This flag is true when the module is Disabled, so each control gets the opposite
            // value.
            bool enabled = DictionaryFasade.GetModuleActivation() == ModuleActivation.Disabled;

            // Only the form's direct child controls are set; in WinForms, a disabled container
            // also disables the controls it holds.
            foreach (Control ctrl in form.Controls)
            {
                ctrl.Enabled = !enabled;
            }
        }

        /// <summary>
        /// Only Inactive blocks the action, so Disabled passes and is left to SetDisabled.
        /// </summary>
        private Boolean CheckActivation()
        {
            if (DictionaryFasade.GetModuleActivation() == ModuleActivation.Inactive)
            {
                DictionaryFasade.Warn(ResourceMessage.UseAction);
                return false;
            }
            return true;

        }
        private void ShowNoPermissionsMessage()
        {
            DictionaryFasade.Warn(ResourceMessage.ItemNotexists_2);
        }
    }
}
