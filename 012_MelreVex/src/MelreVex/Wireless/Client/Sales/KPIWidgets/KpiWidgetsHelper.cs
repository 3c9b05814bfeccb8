/*
 * Loads KPI widget settings for the current carrier from the server and shows them in a Chromium
 * browser. The constructor fills Widgets, and any failure there leaves Widgets null, so
 * ShowKpiWidgets is false. InitializeChromium must run before LoadKpiPage or Dispose, because both
 * use the browser it creates. LoadKpiPage opens a URL carrying a fresh token and user data. When
 * the main frame finishes loading, the page's InitKpis script receives the widgets placed in
 * positions 1 to 9.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DaldeNo.Api;
using ValnoLia.Client.Branding;
using ValnoLia.Client.Chromium;
using ValnoLia.Client.Chromium.Handler;
using MelreVex.Wireless.Contract.Security;
using CefSharp.WinForms;
using CefSharp;
using ValnoLia.Client.Chromium.ChromiumControls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using MelreVex.Contract.Security.IdentityModel;

namespace MelreVex.Wireless.Client.Sales.KPIWidgets
{
    public class KpiWidgetsHelper
    {
        private WirelessChromiumWebBrowser _chromium;

        /// <summary>
        /// True only when at least one widget row was loaded; a null Widgets counts as none.
        /// </summary>
        public bool ShowKpiWidgets => Widgets != null && Widgets.Count >= 1;
        public List<KpiWidget> Widgets { get; set; }

        /// <summary>
        /// Only widgets whose Position is from 1 to this count are sent to the page.
        /// </summary>
        private readonly int _widgetsOnScreen = 9;

        public KpiWidgetsHelper()
        {
            var req = new wscommon.RequestMessage("select", Query);

            try
            {
                var resp = wscommon.ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(req.ToString()));
                // A non-zero status leaves Widgets null, so nothing is shown.
                if (resp.Status != 0)
                    return;

                var ds = new DataSet();
                ds.ReadXml(new StringReader(resp.Data));
                // A reply with no table or no rows also leaves Widgets null.
                if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count < 1) return;

                var widgets = new List<KpiWidget>();
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // The nullable columns map database nulls to null; the other columns are
                    // expected to hold values.
                    widgets.Add(new KpiWidget
                    {
                        Id = Convert.ToInt32(row["ID"]),
                        Caption = row["KPIName"].ToString(),
                        WidgetId = row["WidgetID"].ToString(),
                        CarrierName = row["CarrierName"].ToString(),
                        Position = Convert.ToInt32(row["Position"]),                        
                        TypeId = Convert.ToInt32(row["TypeID"]),
                        SubTypeId = row.Field<int?>("SubtypeId"),
                        ApiLink = row["APILink"].ToString(),
                        MetricsLevelId = row.Field<int?>("KPIMetricsLevelID"),
                        IsTodayActualValue = row.Field<bool>("IsTodayActualValue")
                    });
                }
                Widgets = widgets;

                // For the first widget of type 1, the first space in the trimmed caption becomes
                // the current month's three-letter name with a space on each side. For example,
                // "Sales Lapse" in March becomes "Sales Mar Lapse" in an English culture.
                var salesLapseWidget = Widgets.FirstOrDefault(widget => widget.TypeId == 1);
                if (salesLapseWidget != null)
                {
                    // A caption without a space gives -1, so Remove throws. The catch logs it, and
                    // Widgets is kept because it was assigned above.
                    var index = salesLapseWidget.Caption.Trim().IndexOf(' ');

                    salesLapseWidget.Caption = salesLapseWidget.Caption.Trim().Remove(index, 1)
                        .Insert(index, $" {System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(DateTime.Now.Month).Substring(0, 3)} ");


                }

            }
            catch (Exception ex)
            {
                // Failures are only traced, so the helper is still constructed with whatever
                // Widgets held at that point.
                System.Diagnostics.Trace.TraceError(ex.ToString());
            }
        }

        public void InitializeChromium(Panel kpiPanel)
        {
            // The browser is created even without widgets, so Dispose works after this call either
            // way.
            _chromium = new WirelessChromiumWebBrowser();
            if (ShowKpiWidgets)
            {
                kpiPanel.Visible = true;
                _chromium.MenuHandler = new ClearMenuHandler();
                // Passes a single AuthorizationLocal key/value pair to the custom request handler.
                _chromium.RequestHandler = new CustomRequestHandler(new Dictionary<string, string> { { "AuthorizationLocal", "<AUTHORIZATION_LOCAL_KEY>" } });
                _chromium.FrameLoadEnd += webBrowser_FrameLoadEnd;
                kpiPanel.Controls.Add(_chromium);
            }
            else
            {
                kpiPanel.Visible = false;
            }
        }

        public void LoadKpiPage()
        {
            // Without widgets, the browser was never added to the panel, so nothing is loaded.
            if (!ShowKpiWidgets) return;
            var identityService = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IIdentityService>();

            identityService.ServiceOperation(o => o.RequeshNewToken());
            var user = identityService.ServiceOperation(o => o.GetUserInfo());

            if(user == null)
            {
                return;
            }

            var jUser = JObject.Parse(user);
            var workspace = jUser.TryGetString("environment");

            var dataParams = new Dictionary<string, string>
            {
                { "AccessToken", identityService.ServiceOperation(o => o.RequeshNewToken()) },
                { "LocationId", jUser.TryGetString("storeId") },
                { "CompanyId", jUser.TryGetString("companyId") }, 
                { "UserId", WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID.ToString() },
                { "Brand", BrandingManager.BrandModel.Brand.ToString() },
                { "Environment", workspace }
            };

            // Builds Key=Value pairs joined by '&', such as LocationId=12&CompanyId=3. Values are
            // not URL-encoded.
            var stringParams = string.Join("&", dataParams.Select(d => $"{d.Key}={d.Value}"));
            // If no link is configured, the base is empty and the URL is just '?' followed by the
            // parameters.
            var link = BrandingManager.Instance.GetLink(BrandingManager.BrandModel.WidgetsLink) ?? "";


            _chromium.LoadUrl(link + '?' + stringParams);
        }

        private void webBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs args)
        {
            //Wait for the Page to finish loading
            if (args.Frame.IsMain)
            {
                // The page must define jQuery's $ and window.InitKpis. The widgets are passed
                // ordered by Position.
                var widgetsFilter = new StringBuilder();
                widgetsFilter.Append("$(document).ready(function() { window.InitKpis(");
                // The JSON goes inside a single-quoted JavaScript string. Backslashes are doubled
                // first, then quotes are escaped, so the escaping backslash isn't doubled too. For
                // example, It's becomes It\'s and parses back to It's.
                widgetsFilter.Append("JSON.parse('" +
                                     JsonConvert.SerializeObject(
                                         Widgets.Where(w => w.Position > 0 && w.Position <= _widgetsOnScreen).OrderBy(w => w.Position))
                                         .Replace("\\", "\\\\").Replace("'", "\\'") + "'));");
                widgetsFilter.Append("});");
                _chromium.ExecuteScriptAsync(widgetsFilter.ToString());
            }
        }

        public void Dispose()
        {
            // Depends on InitializeChromium having run, because _chromium is created only there.
            _chromium.Dispose();
        }

        /// <summary>
        /// Being static, the carrier name is read once, at type initialization, and shared by every
        /// instance. Single quotes are doubled for the SQL literal, and a null name yields ''. The
        /// text follows the "select" verb given to the request.
        /// </summary>
        static readonly string Query = @" [dbo].[wid_PosConfig] where [CarrierName] = '" + WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("CarrierIdentifier", "CarrierName")?.Replace("'", "''") + @"'";
    }
}
