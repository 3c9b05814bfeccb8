// Part of the WAS server stand-in (stubs/WasServer): the plain HTTP addresses the client reads
// beside its WCF services, on the same host and port (HttpListener):
//   GET {Url}/CompanyInfo?CompanyIdentity=   JSON CarrierName, ClientVersion, DownloadUrl (077 CompanyInfoService)
//   GET {Url}/Branding/{brand}               the brand's BrandModel JSON (094 BrandingManager)
//   GET {Url}/Branding/Mapping               JSON list of CarrierName -> Brand
//   GET {Url}/Branding/{brand}/LoginError    the brand's login error page (HTML)
//   GET {Url}/Branding/{brand}/Images/{name} a brand image (BrandingImagesManager)
//   GET {Url}/news?SessionID=                JSON Url, UnreadedCount of the session's user (077 NewsObserver)
//   GET {Url}/CompanyProfile/api/cashpickuptypes  JSON list of the cash pickup types (088 CompanyProfileService)
//   {Url}//WirelessFacade/{contract}.svc     the client's business calls, passed on to the contract (Relay)
//   POST {Url}/{service}.rem                 the bill payment's remoting calls (Areas/Sales/BillPayment.cs)
//   POST {Url}/ZipService/ZipService.asmx    the zip code web service (Areas/Customers/ZipService.cs)
//   GET {Url}/search?q=                      the white pages' directory page (Areas/Customers/WhitePages.cs)
// All from the database (Database/01_was.sql's company and version, 02_shell.sql's web_* tables);
// an unknown address is a 404.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using WasServer.Sql;

namespace WasServer.Hosting
{
    public sealed class WebFront
    {
        readonly HttpListener listener = new HttpListener();
        readonly string root;
        /// <summary>The contracts (with their services) by their addresses' paths, and the copies of their hosts that no call holds.</summary>
        readonly Dictionary<string, KeyValuePair<Type, Type>> contracts;
        readonly System.Collections.Concurrent.ConcurrentDictionary<string, System.Collections.Concurrent.ConcurrentBag<Uri>> idle =
            new System.Collections.Concurrent.ConcurrentDictionary<string, System.Collections.Concurrent.ConcurrentBag<Uri>>();
        readonly List<System.ServiceModel.ServiceHost> copies = new List<System.ServiceModel.ServiceHost>();

        public WebFront(string baseUrl, IEnumerable<KeyValuePair<Type, Type>> services)
        {
            root = baseUrl.TrimEnd('/');
            contracts = services.ToDictionary(s => WasHosts.Address(root, s.Key).AbsolutePath);
            foreach (var path in new[] { "CompanyInfo", "Branding", "news" })
                listener.Prefixes.Add(WildcardHost(root) + "/" + path + "/");
            // Every other address of the host that no WCF endpoint holds (their prefixes are longer).
            listener.Prefixes.Add(WildcardHost(root) + "/");
        }

        /// <summary>
        /// The base address with the host as "*": WCF's HTTP listeners hold the port for every
        /// address (Mono), and HttpListener shares a port only between prefixes of the same host.
        /// </summary>
        static string WildcardHost(string url)
        {
            var uri = new Uri(url);
            return uri.Scheme + "://*:" + uri.Port + uri.AbsolutePath.TrimEnd('/');
        }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        public void Stop()
        {
            listener.Close();
            lock (copies)
                foreach (var host in copies)
                    host.Abort();
        }

        void OnRequest(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(ar);
            }
            catch (Exception)
            {
                return; // stopped
            }
            listener.BeginGetContext(OnRequest, null);
            var response = context.Response;
            try
            {
                if (context.Request.RawUrl.StartsWith("//"))
                {
                    Relay(context);
                    return;
                }
                if (Areas.Customers.ZipService.Serve(context) || Areas.Customers.WhitePages.Serve(context) || Areas.Sales.BillPayment.Serve(context))
                    return;
                var answer = Answer(context.Request.Url.AbsolutePath.Trim('/').Split('/'), context.Request.QueryString);
                if (answer == null)
                    response.StatusCode = 404;
                else
                {
                    response.ContentType = answer.Value.Key;
                    response.ContentLength64 = answer.Value.Value.Length;
                    response.OutputStream.Write(answer.Value.Value, 0, answer.Value.Value.Length);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("{0}: {1}", context.Request.Url, e);
                response.StatusCode = 500;
            }
            finally
            {
                response.Close();
            }
        }

        /// <summary>
        /// The company of the identity (was_WirelessConsumer.OLRIdentity, the client's ClientKey): its
        /// carrier (the CarrierIdentifier service's CarrierName property), its version's number and
        /// where that version is downloaded for the carrier (else the 'Default' address).
        /// </summary>
        const string CompanyInfoSql =
            "SELECT (SELECT PropertyValue FROM ww_ExternalServiceProperties WHERE ServiceCode = 'CarrierIdentifier' AND PropertyName = 'CarrierName') AS CarrierName, " +
            "v.VersionValue AS ClientVersion, " +
            "(SELECT d.URL FROM was_DownloadURLs d WHERE d.VersionID = c.VersionID AND (d.CarrierName = 'Default' OR d.CarrierName = " +
            "(SELECT PropertyValue FROM ww_ExternalServiceProperties WHERE ServiceCode = 'CarrierIdentifier' AND PropertyName = 'CarrierName')) " +
            "ORDER BY d.CarrierName = 'Default' LIMIT 1) AS DownloadUrl " +
            "FROM was_WirelessConsumer c LEFT JOIN was_Version v ON v.ID = c.VersionID WHERE c.OLRIdentity = @CompanyIdentity";

        /// <summary>The answer (content type, body) to a path's segments and query; null when there is none.</summary>
        static KeyValuePair<string, byte[]>? Answer(string[] path, System.Collections.Specialized.NameValueCollection query)
        {
            switch (path[0].ToLowerInvariant())
            {
                case "companyinfo":
                    return path.Length == 1 ? Json(Row(CompanyInfoSql, "CompanyIdentity", query["CompanyIdentity"] ?? "")) : null;
                case "companyprofile":
                    return path.Length == 3 && path[1] == "api" && path[2] == "cashpickuptypes" ? Json(Areas.Sales.CompanyProfile.CashPickupTypes()) : null;
                case "news":
                    return path.Length == 1 ? Json(News(query["SessionID"])) : null;
                case "branding":
                    if (path.Length == 2 && path[1].Equals("Mapping", StringComparison.OrdinalIgnoreCase))
                        return Json(Database.Fill("SELECT CarrierName, Brand FROM web_BrandingMapping ORDER BY CarrierName", CommandType.Text).Tables[0]
                            .Rows.Cast<DataRow>().Select(r => new { CarrierName = r["CarrierName"], Brand = r["Brand"] }).ToList());
                    int brand;
                    if (path.Length < 2 || !int.TryParse(path[1], out brand)) return null;
                    if (path.Length == 2)
                        return Json(Row("SELECT Brand, Version, ApplicationIcon, ApplicationName, HelpcenterPhoneNumber, HelpcenterEmail, HelpcenterLink, " +
                                        "WirelessStandardLink, AboutFormLink, UpgradeFormLink, SplashImage, WidgetsLink FROM web_Branding WHERE Brand = @Brand", "Brand", brand));
                    if (path.Length == 3 && path[2].Equals("LoginError", StringComparison.OrdinalIgnoreCase))
                    {
                        var page = Row("SELECT LoginError FROM web_Branding WHERE Brand = @Brand", "Brand", brand);
                        return page == null ? (KeyValuePair<string, byte[]>?)null
                            : new KeyValuePair<string, byte[]>("text/html; charset=utf-8", Encoding.UTF8.GetBytes(Convert.ToString(page["LoginError"])));
                    }
                    if (path.Length == 4 && path[2].Equals("Images", StringComparison.OrdinalIgnoreCase))
                    {
                        var image = Database.Fill("SELECT Content FROM web_BrandingImages WHERE Brand = @Brand AND Name = @Name", CommandType.Text,
                            new Dictionary<string, object> { { "Brand", brand }, { "Name", Uri.UnescapeDataString(path[3]) } }).Tables[0];
                        return image.Rows.Count == 0 ? (KeyValuePair<string, byte[]>?)null
                            : new KeyValuePair<string, byte[]>("application/octet-stream", (byte[])image.Rows[0]["Content"]);
                    }
                    return null;
            }
            return null;
        }

        /// <summary>
        /// The client's business calls come to "//WirelessFacade/{contract}.svc": it puts the
        /// endpoint's path after its server address, which as a Uri ends in '/' (116
        /// SessionManager.GetServiceFacadeUrl). Mono's listeners take no path with "//", so the
        /// call is passed on to the contract's own address and its answer (a fault too) back.
        /// Mono's listener of an address answers one request at a time, and a call that timed out
        /// on the client goes on waiting: so a call goes to a host of the contract that no other
        /// call holds, a further copy of it (WasHosts.Address's) opened when every one is held, and
        /// one slow answer holds up no other call.
        /// </summary>
        void Relay(HttpListenerContext context)
        {
            KeyValuePair<Type, Type> service;
            var path = "/" + context.Request.RawUrl.TrimStart('/');
            var free = contracts.TryGetValue(path, out service)
                ? idle.GetOrAdd(path, p => new System.Collections.Concurrent.ConcurrentBag<Uri> { WasHosts.Address(root, service.Key) })
                : null;
            Uri address;
            if (free == null)
                address = new Uri(root + path);
            else if (!free.TryTake(out address))
                lock (copies)
                {
                    var hosts = WasHosts.Open(root, new[] { service }, copies.Count + 1);
                    copies.AddRange(hosts);
                    address = hosts[0].Description.Endpoints[0].Address.Uri;
                }
            byte[] payload = null;
            if (context.Request.HasEntityBody)
                using (var body = new System.IO.MemoryStream())
                {
                    context.Request.InputStream.CopyTo(body);
                    payload = body.ToArray();
                }
            HttpWebResponse answer;
            try
            {
                answer = Send(context, address, payload, true);
            }
            catch (WebException e) when (e.Response == null)
            {
                // Under load Mono reuses a kept-alive connection that the contract's listener has
                // closed ("Error writing headers"): the call never reached it, and goes once more
                // on a fresh connection.
                answer = Send(context, address, payload, false);
            }
            // Answered: the host is free for the next call (one that gave no answer keeps it).
            if (free != null)
                free.Add(address);
            using (answer)
            {
                context.Response.StatusCode = (int)answer.StatusCode;
                context.Response.ContentType = answer.ContentType;
                using (var body = answer.GetResponseStream())
                    body.CopyTo(context.Response.OutputStream);
            }
        }

        HttpWebResponse Send(HttpListenerContext context, Uri address, byte[] payload, bool keepAlive)
        {
            var request = (HttpWebRequest)WebRequest.Create(address);
            request.Method = context.Request.HttpMethod;
            request.ContentType = context.Request.ContentType;
            request.KeepAlive = keepAlive;
            foreach (var header in new[] { "SOAPAction" })
                if (context.Request.Headers[header] != null)
                    request.Headers[header] = context.Request.Headers[header];
            request.ServicePoint.Expect100Continue = false;
            if (payload != null)
                using (var body = request.GetRequestStream())
                    body.Write(payload, 0, payload.Length);
            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                return (HttpWebResponse)e.Response;
            }
        }

        /// <summary>
        /// The news page (the newest item's address) and how many items the session's user has not
        /// read; nothing when the session is unknown.
        /// </summary>
        static object News(string sessionId)
        {
            Guid id;
            if (!Guid.TryParse(sessionId, out id)) return null;
            MelreVex.Was.Core.SessionManager.CurrentSessionId = id;
            var session = MelreVex.Was.Core.SessionManager.CurrentSession;
            if (session is MelreVex.Was.Core.NullSession) return null;
            var news = Database.Fill(
                "SELECT (SELECT Url FROM web_News ORDER BY PublishDate DESC, ID DESC LIMIT 1) AS Url, " +
                "(SELECT COUNT(*) FROM web_News n WHERE NOT EXISTS (SELECT 1 FROM web_NewsRead r JOIN SYS_users u ON u.ID = r.UserID " +
                "WHERE r.NewsID = n.ID AND u.username = @AccountName)) AS UnreadedCount",
                CommandType.Text, new Dictionary<string, object> { { "AccountName", session.AccountName } }).Tables[0].Rows[0];
            return new { Url = news["Url"] as string, UnreadedCount = Convert.ToInt32(news["UnreadedCount"]) };
        }

        static DataRow Row(string sql, string name, object value)
        {
            var table = Database.Fill(sql, CommandType.Text, new Dictionary<string, object> { { name, value } }).Tables[0];
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }

        static KeyValuePair<string, byte[]>? Json(object value)
        {
            if (value == null) return null;
            var row = value as DataRow;
            if (row != null)
                value = row.Table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => row.IsNull(c) ? null : row[c]);
            return new KeyValuePair<string, byte[]>("application/json; charset=utf-8", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value)));
        }
    }
}
