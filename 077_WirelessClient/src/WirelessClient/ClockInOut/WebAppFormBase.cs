using System.Drawing;
using System.Windows.Forms;
using CefSharp.WinForms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract.Security;
using ValnoLia.Documents.UI.Service;

namespace WirelessClient.ClockInOut
{
    /// <summary>
    /// A window of one of the product's web applications (TIMECLOCK_APP, LOCATIONMANAGER_APP,
    /// StoreClosing), built as
    /// ValnoLia.Client.EmployeeScheduling.ScheduleManagerWebForm is: the page's address is the web
    /// config parameter FormKey + "WebUrl" (e.g. ScheduleManagerWebUrl), opened with a fresh access
    /// token of the signed-in user in a Chromium browser.
    /// </summary>
    public class WebAppFormBase : WirelessBaseForm
    {
        private readonly string _formKey;

        public WebAppFormBase()
        {
        }

        protected WebAppFormBase(ApplicationClient applicationClient, string formKey, string caption, bool withAccessToken)
        {
            this.applicationClient = applicationClient;
            this.MdiParent = applicationClient;
            _formKey = formKey;

            this.ClientSize = new Size(1482, 738);
            this.Name = GetType().Name;
            this.Text = caption;

            string url = ServiceHelper.ReturnWebConfigParameter(formKey + "WebUrl");
            if (withAccessToken)
            {
                var accessToken = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IIdentityService>().ServiceOperation(o => o.RequeshNewToken(), null);
                url = url + "?accessToken=" + accessToken + "&pos_platform=Wireless";
            }
            else
            {
                url = url + "?pos_platform=Wireless";
            }

            ChromiumWebBrowser browser = new ChromiumWebBrowser(url);
            browser.Dock = DockStyle.Fill;
            this.Controls.Add(browser);
        }

        /// <summary>Names the page of the web application this window shows ("TimeClock", ...).</summary>
        public string FormKey
        {
            get { return _formKey; }
        }
    }

    /// <summary>
    /// The employee time clock (clock in / clock out). newUser opens the clock for an employee
    /// other than the signed-in user, so the page is opened without the user's access token and
    /// asks the employee to sign in.
    /// </summary>
    public class ClockInOutWebForm : WebAppFormBase
    {
        public ClockInOutWebForm()
        {
        }

        public ClockInOutWebForm(ApplicationClient applicationClient, bool newUser, string formKey)
            : base(applicationClient, formKey, "Time Clock", !newUser)
        {
            Instance = this;
            this.FormClosed += (sender, e) => { if (Instance == this) Instance = null; };
        }

        /// <summary>The open time clock window; null when none is open.</summary>
        public static ClockInOutWebForm Instance { get; set; }
    }

    /// <summary>The managers' view of the employees' clock records.</summary>
    public class ClockInOutManagerWebForm : WebAppFormBase
    {
        public ClockInOutManagerWebForm()
        {
        }

        public ClockInOutManagerWebForm(ApplicationClient applicationClient, string formKey)
            : base(applicationClient, formKey, "Time Clock Manager", true)
        {
            Instance = this;
            this.FormClosed += (sender, e) => { if (Instance == this) Instance = null; };
        }

        /// <summary>The open window; null when none is open.</summary>
        public static ClockInOutManagerWebForm Instance { get; set; }
    }

    /// <summary>The employees' work schedule of the time clock application.</summary>
    public class ScheduleManagerWebForm : WebAppFormBase
    {
        public ScheduleManagerWebForm()
        {
        }

        public ScheduleManagerWebForm(ApplicationClient applicationClient, string formKey)
            : base(applicationClient, formKey, "Schedule Manager", true)
        {
            Instance = this;
            this.FormClosed += (sender, e) => { if (Instance == this) Instance = null; };
        }

        /// <summary>The open window; null when none is open.</summary>
        public static ScheduleManagerWebForm Instance { get; set; }
    }

    /// <summary>The store locations of the location manager application (LOCATIONMANAGER_APP).</summary>
    public class LocationManagerWebForm : WebAppFormBase
    {
        public LocationManagerWebForm()
        {
        }

        public LocationManagerWebForm(ApplicationClient applicationClient)
            : base(applicationClient, "LocationManager", "Location Manager", true)
        {
            Instance = this;
            this.FormClosed += (sender, e) => { if (Instance == this) Instance = null; };
        }

        /// <summary>The open window; null when none is open.</summary>
        public static LocationManagerWebForm Instance { get; set; }
    }
}
