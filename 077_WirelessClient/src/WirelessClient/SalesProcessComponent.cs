/*
 * Opens the client's sales, reporting and service screens from parameterless entry points. Most
 * methods either ask TaskManager to create a form, or pass a configured URL or file path to
 * Process.Start so the system's default handler opens it. ShowReporting goes through
 * RunAutoLoginForm, which requests a fresh access token, writes an auto-login HTML page to a
 * temporary file and returns that file's path. The static _reportsOverlayBrowser field keeps at
 * most one report overlay open across all instances, and its Closing handler clears the field.
 * ShowRepair checks service availability and two permissions before it reuses or registers a
 * single repair form.
 */
using Service.Facade.Interfaces;
using MelreVex.Windows.Forms;
using MelreVex.Wireless.UIP.Reports;
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using wscommon;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract.Security;
using ValnoLia.Client.Branding;
using ValnoLia.Client.Common.Properties;
using ValnoLia.Documents.UI;
using WirelessClient.Manage;
using WirelessClient.Manage.Sales;
using WirelessClient.Manage.Sales.WirelessPrePaid;
using WirelessClient.Manage.RepairModule;
using WirelessClient.Properties;

namespace WirelessClient
{
    public class SalesProcessComponent
    {
        #region Constructor(s)
        public SalesProcessComponent() { }
        #endregion

        #region Public Methods

        public void ShowCashRegister()
        {
        }

        public void ShowSalesLogViewer()
        {
            TaskManager.Instance.CreateForm(typeof(SalesLogViewer));
        }

        public void ShowByEpins()
        {
            TaskManager.Instance.CreateForm(typeof(BuyWirelessPin));
        }

        public void ShowPriceCheck()
        {
            TaskManager.Instance.CreateForm(typeof(PriceCheck));
        }

        public void ShowEpinsTransactionHistory()
        {
            TaskManager.Instance.CreateForm(typeof(TransactionHistoryScreen));
        }

        public void ShowBillPayment()
        {
            ((Form)TaskManager.Instance.CreateTemplateForm(TemplateFormType.BillPayment)).Show();
        }

        /// <summary>
        /// A NotSupportedException from creating the template form is shown to the user as the bill
        /// payment site being disabled, instead of being passed on as an error.
        /// </summary>
        public void ShowBillPaymentSite()
        {
            try
            {
                ((Form)TaskManager.Instance.CreateTemplateForm(TemplateFormType.BillPaymentSite)).Show();
            }
            catch (NotSupportedException)
            {
                MessageBox.Show(
                    ResManager.GetString(ResourceMessage.BillPaymentSiteDisabled),
                    "Information",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception loadEx)
            {
                // The disabled message is shown when NotSupportedException is the inner exception
                // of another exception, not only when it is thrown directly; any other error goes
                // on to the caller.
                if (loadEx.InnerException != null)
                {
                    if (loadEx.InnerException != null && loadEx.InnerException is NotSupportedException)
                    {
                        MessageBox.Show(
                        ResManager.GetString(ResourceMessage.BillPaymentSiteDisabled),
                        "Information",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                        // Returning here skips the rethrow below, so a wrapped
                        // NotSupportedException ends the same way as a direct one.
                        return;
                    }
                }
                // A bare throw rethrows the same exception with its original stack trace.
                throw;
            }
        }

        public void ShowLongDistance()
        {
            TaskManager.Instance.CreateForm(typeof(Manage.Sales.LongDistance.LongDistanceWindow));
        }

        public void ShowZTelRecellerCenter()
        {
            TaskManager.Instance.CreateForm(typeof(Manage.Sales.ZTel.ZTelResaleCenterScreen));
        }

        public void ShowTrainingCenter()
        {
            // The target comes from the PROMOTIONS service property; Process.Start hands the
            // string to the shell rather than opening it inside the application.
            Process.Start(ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("PROMOTIONS", "URL"));
        }

        public void ShowTimeAndAttendance()
        {
            TaskManager.Instance.CreateForm(typeof(TimeAttendance.TimeAttendance));
        }

        public void ShowReporting()
        {
            var url = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("REPORTING", "Url");
            // The reporting URL is not opened directly; it is placed in a generated local HTML
            // page together with an access token, and that file's path is what gets started.
            var autologinFormPath = RunAutoLoginForm(url);
            Process.Start(autologinFormPath);
        }

        public void ShowReports()
        {
            // Any permission value other than Enable blocks the reports, including Disable and
            // AlwaysDenied.
            if (ApplicationClient.ItemPermission("M016A001F001F001F001") != Accessible.Enable)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.UnauthorizedOperation), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The field is static, so a second call from any instance brings the open overlay to
            // the front instead of opening another one.
            if (_reportsOverlayBrowser != null)
            {
                _reportsOverlayBrowser.Activate();
                return;
            }
            var reportOverlayUrl = ValnoLia.Documents.UI.Service.ServiceHelper.ReturnWebConfigParameter("ReportOverlay");
            if (string.IsNullOrEmpty(reportOverlayUrl))
            {
                MessageBox.Show("Reports url is not configured, please contact support.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A new token is requested only when a new overlay is built, not when an existing one
            // is reactivated.
            var token = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IIdentityService>().ServiceOperation(o => o.RequeshNewToken());

            reportOverlayUrl = reportOverlayUrl.TrimEnd(new char[] { '/' });
           reportOverlayUrl = reportOverlayUrl.ToLower() + "/?access_token=" + token +"&pos_platform=wireless";
            _reportsOverlayBrowser = new ChromiumWebBrowserForm(reportOverlayUrl)
            {
                Width = 1530,
                Height = 790,
                MdiParent = ApplicationClient.ApplicationMainForm,
            };
            // Clearing the field on Closing lets the next ShowReports call build a new window
            // instead of activating a closed one.
            _reportsOverlayBrowser.Closing += (o, args) => { _reportsOverlayBrowser = null; };
            _reportsOverlayBrowser.Show();
        }

        public void ShowWSReporting(string reportUrl)
        {
            reportUrl = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("REPORTING", "Url").ToLower().Replace("/account/login", "") + reportUrl;
            string environment = GlobalProperties.Environment;
            string envSuffix = "environment=";
            // When Environment is empty, the query still ends with "environment=" with no value.
            if (!string.IsNullOrEmpty(environment))
            {
                envSuffix += environment;
            }

            // A '?' is always added here, so the reportUrl passed in is expected to carry no query
            // string of its own.
            reportUrl += "?" + envSuffix;
            new WSReportForm()
            {
                Url = reportUrl,
                MdiParent = ApplicationClient.ApplicationMainForm,
                Width = 1024,
                Height = 708,
                Icon = BrandingManager.Instance.GetIcon(BrandingManager.BrandModel.ApplicationIcon)
            }.Show();
        }

        public void ShowTrainingSimulator()
        {
            var url = string.Empty;
            // Any exception while reading the setting switches to a fixed address built into the
            // code. An empty value returned without an exception is passed to Process.Start
            // unchanged.
            try
            {
                url = ValnoLia.Documents.UI.Service.ServiceHelper.ReturnWebConfigParameter("TrainingSimulatorHost");
            }
            catch
            {
                url = "http://invis.io/BGQ8YYSNSM7";
            }

            Process.Start(url);
        }

        #endregion

        #region PRIVATE METHODS
        /// <summary>
        /// Each call requests a new token and writes a new file, so repeated calls leave one
        /// temporary file per call.
        /// </summary>
        public static string RunAutoLoginForm(string AutoLoginUrl)
        {
            var token = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IIdentityService>().ServiceOperation(o => o.RequeshNewToken());
            return GetAutologinFormPath(AutoLoginUrl, token);
        }

        private static string GetAutologinFormPath(string AutoLoginUrl, string identityServiceAccessToken)
        {
            // Without a token the plain template is used, otherwise the token template. Both get
            // the URL and the token as the first two format arguments, so either template can
            // refer to them as {0} and {1}.
            var formHtml = string.Format(
                string.IsNullOrEmpty(identityServiceAccessToken)
                    ? Resources.HtmlFormat
                    : Resources.HtmlFormatWithAccessToken, AutoLoginUrl, identityServiceAccessToken);
            // GetTempFileName creates an empty .tmp file. Renaming it to .html lets the shell open
            // it in a browser; File.Move throws if a file with the .html name already exists. The
            // file is not deleted here.
            var tempFileName = Path.GetTempFileName();
            var htmlFileName = Path.ChangeExtension(tempFileName, ".html");
            File.Move(tempFileName, htmlFileName);
            File.WriteAllText(htmlFileName, formHtml);
            return htmlFileName;
        }

        public void ShowMarketing()
        {
            Process.Start(ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("MARKETING_CLM", "Url"));
        }

        public void ShowDashboard()
        {
            // A one-row table is built only to give OnlineReportForm a row. The dashboard URL and
            // title come from service properties, the title fills two columns, and the remaining
            // columns get fresh Guids and fixed literals.
            var onlineReportDataTable = new OnlineReportDataset.OnlineReportDataTable();
            var url = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(
                ApplicationProtocol.SERVICE_DASHBOARD, "URL");
            var title = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(
                ApplicationProtocol.SERVICE_DASHBOARD, "Title");
            onlineReportDataTable.AddOnlineReportRow(Guid.NewGuid(), title, title, url, 1, Guid.NewGuid(),
                Guid.NewGuid(), false, "Parent Name", 1, "AAA");
            var report = new OnlineReportForm(onlineReportDataTable.Rows[0] as OnlineReportDataset.OnlineReportRow);
            report.Show();
        }

        public void ShowRepair()
        {
            // The repair screen needs the service to be both installed and activated for the
            // account.
            var waccount = ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled(ApplicationProtocol.SERVICE_REPAIR);
            var active = ApplicationClient.Instance.workingWithExternalServices.isServiceActivated(ApplicationProtocol.SERVICE_REPAIR);
            if (!waccount || !active)
            {
                MessageBox.Show(null, "Repair service is not available for your account.\nPlease contact support.",
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            var enableDeleteRepair = ApplicationClient.ItemPermission("M036A002F000F000");
            var forceDeleteRepair = ApplicationClient.ItemPermission("M036A003F000F000");
            // The screen is blocked only when both permissions are AlwaysDenied or both are
            // Disable. Mixed values pass: enable=AlwaysDenied with force=Disable fails both
            // checks, so the form opens.
            if (Accessible.AlwaysDenied == enableDeleteRepair && Accessible.AlwaysDenied == forceDeleteRepair)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.NotAuthorizedToNavigateThroughSection), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (Accessible.Disable == enableDeleteRepair && Accessible.Disable == forceDeleteRepair)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.UnauthorizedOperation), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The repair form is registered under the SERVICE_REPAIR key, so an existing one is
            // reactivated rather than created twice.
            if (FormManager.Instance.HasFormBy(ApplicationProtocol.SERVICE_REPAIR, typeof(RepairModuleForm)))
            {
                FormManager.ActivateForm(FormManager.Instance.FindFormBy(ApplicationProtocol.SERVICE_REPAIR, typeof(RepairModuleForm)) as Form);
                return;
            }
            // The form is created from its type name and library name, then registered with
            // FormManager so the check above finds it on later calls.
            var form = TaskManager.Instance.CreateForm("WirelessClient.Manage.RepairModule.RepairModuleForm",
                "ClientLibrary") as Form;
            FormManager.Instance.Add(ApplicationProtocol.SERVICE_REPAIR, form);
        }
        #endregion
        /// <summary>
        /// Static and shared by every instance. It is null when no overlay is open and is set only
        /// by ShowReports.
        /// </summary>
        private static ChromiumWebBrowserForm _reportsOverlayBrowser;
    }
}
