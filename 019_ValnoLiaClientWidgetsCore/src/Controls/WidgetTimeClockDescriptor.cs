/*
 * Describes the time-clock widget for XML persistence and serves as its gateway to the employee
 * service: it creates the WidgetTimeClock control, reads the user's last status and changes it.
 * Its active and enabled flags are forced off whenever the TIMEANDATTENDANCE external service is
 * installed and activated. Each service call also passes whether the TIMECLOCK_APP service is
 * installed and activated.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using MelreVex.Wireless.Business;
using DaldeNo.Api;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WirelessClient;

namespace ValnoLia.Client.Widgets.Core.Controls
{
    [XmlRoot("WidgetTimeClock")]
    public class WidgetTimeClockDescriptor : WidgetDescriptor
    {
        public WidgetTimeClockDescriptor()
        {
            // The default size comes from the control so both agree.
            this.width = WidgetTimeClock.defaultWidth;
            this.height = WidgetTimeClock.defaultHeight;
        }

        public override WidgetBase CreateControl()
        {
            WidgetTimeClock wdgt = new WidgetTimeClock();
            wdgt.LoadPositionFromDescriptor(this);
            return wdgt;
        }

        public override WidgetDescriptor GetDescriptor()
        {
            return new WidgetTimeClockDescriptor();
        }

        /// <summary>
        /// Fetches a client from TransportFacade on each call; ChangeStatus and GetUserStatus each
        /// get their own.
        /// </summary>
        public WirelessSvcClient<IEmployeeManager> GetEmployeeManager()
        {
            return MelreVex.Wireless.Client.TransportFacade.GetEmployeeManager();
        }

        public override bool IsActive
        {
            get
            {
                // With the TIMEANDATTENDANCE service installed and activated, the widget reads as
                // inactive whatever the stored flag holds.
                if (ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("TIMEANDATTENDANCE")
                    && ApplicationClient.Instance.workingWithExternalServices.isServiceActivated("TIMEANDATTENDANCE"))
                    return false;
                else
                    return isActive;
            }
            set
            {
                // In that case the setter stores false, so the value passed in is dropped rather
                // than kept for later.
                if (ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("TIMEANDATTENDANCE")
                    && ApplicationClient.Instance.workingWithExternalServices.isServiceActivated("TIMEANDATTENDANCE"))
                    isActive = false;
                else
                    isActive = value;
            }
        }

        public override bool IsEnabled
        {
            get
            {
                if (ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("TIMEANDATTENDANCE")
                    && ApplicationClient.Instance.workingWithExternalServices.isServiceActivated("TIMEANDATTENDANCE"))
                    return false;
                else
                    return isEnabled;
            }
            set
            {
                if (ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("TIMEANDATTENDANCE")
                    && ApplicationClient.Instance.workingWithExternalServices.isServiceActivated("TIMEANDATTENDANCE"))
                    isEnabled = false;
                else
                    isEnabled = value;
            }
        }

        /// <summary>
        /// Asks the service to change the user's clock status in the given store; failures are
        /// shown as warnings rather than thrown.
        /// </summary>
        public void ChangeStatus(int storeId, int userId, string notes)
        {
            var connection = GetEmployeeManager();

            try
            {
                connection.ServiceOperation(o => o.ChangeStatus(
                    storeId, userId, notes, ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("TIMECLOCK_APP")));
            }
            catch (Exception ex)
            {
                // A message containing '@' is split on it: the first part names the store the user
                // is already clocked into and the second is parsed as that store's id. For
                // example, "North@7" prompts about North, then changes the status in store 7 and
                // again in storeId.
                if (ex.Message.Contains("@"))
                {
                    var np = ex.Message.Split('@');
                    if (WidgetUIHelper.AskYN(string.Format("User '{0}' is already clocked in to '{1}' store. Would you like the system to automatically clock user '{0}' out from '{1}' store and clock in to this store?", manager.CurrentUserFullName, np[0])))
                    {
                        try
                        {
                            // The first call switches the user's status in the other store and the
                            // second in this one. A non-numeric id makes int.Parse throw, which
                            // ends in the warning below.
                            connection.ServiceOperation(o => o.ChangeStatus(
                                int.Parse(np[1]), userId, notes, ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("TIMECLOCK_APP")));
                            connection.ServiceOperation(o => o.ChangeStatus(
                                storeId, userId, notes, ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("TIMECLOCK_APP")));
                        }
                        catch (Exception innerEx)
                        {
                            WidgetUIHelper.ShowWarning(innerEx.Message);
                        }
                    }
                }
                else
                    WidgetUIHelper.ShowWarning(ex.Message);
            }
        }

        /// <summary>
        /// Returns the last recorded work-time entry, which WidgetTimeClock.InitView uses for the
        /// status, the times and the next action.
        /// </summary>
        public EmployeeWorkTime GetUserStatus(int storeId, int userId)
        {
            return this.GetEmployeeManager().ServiceOperation(o => o.GetLastUserStatus(storeId, userId, ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("TIMECLOCK_APP")));
        }

    }

}
