using System;
using System.Net;
using MelreVex.Wireless.Client;
using Newtonsoft.Json;

namespace WirelessClient
{
    /// <summary>
    /// What the server tells the client about its company before anyone signs in: the carrier the
    /// company works under (it chooses the brand), the client version the company runs and where
    /// that version is downloaded. Init asks the server once; the getters give what it answered.
    /// </summary>
    public class CompanyInfoService
    {
        private const string CompanyInfoAddress = "CompanyInfo";

        private static CompanyInfoService _instance;

        private CompanyInfo _info;

        private CompanyInfoService()
        {
        }

        public static CompanyInfoService Instance => _instance ?? (_instance = new CompanyInfoService());

        /// <summary>
        /// Asks the server (the business channel in use or, before any sign-in, the configured
        /// Connection.ServiceUrl, as the branding does) for the company's information, identified
        /// by the terminal's Connection.CompanyIdentity. True when an answer was read; on failure
        /// the error is logged, the previous answer is dropped and false is returned.
        /// </summary>
        public bool Init()
        {
            _info = null;
            try
            {
                var url = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.BusinessServices.ActiveChannel.ToString();
                if (string.IsNullOrEmpty(url))
                {
                    url = Config.GetServiceUrl();
                }
                if (string.IsNullOrEmpty(url))
                {
                    return false;
                }

                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                using (var client = new WebClient())
                {
                    var json = client.DownloadString(
                        $"{url.TrimEnd('/')}/{CompanyInfoAddress}?CompanyIdentity={Uri.EscapeDataString(Config.ClientIdentity ?? string.Empty)}");
                    _info = JsonConvert.DeserializeObject<CompanyInfo>(json);
                }
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
                _info = null;
            }

            return _info != null;
        }

        /// <summary>The company's carrier; null until Init has read an answer.</summary>
        public string GetCarrierName()
        {
            return _info?.CarrierName;
        }

        /// <summary>The client version the company runs; null until Init has read an answer.</summary>
        public string GetClientVersion()
        {
            return _info?.ClientVersion;
        }

        /// <summary>Where the company's client version is downloaded; null when unknown.</summary>
        public string GetDownloadUrl()
        {
            return _info?.DownloadUrl;
        }

        /// <summary>The server's answer.</summary>
        private class CompanyInfo
        {
            public string CarrierName { get; set; }

            public string ClientVersion { get; set; }

            public string DownloadUrl { get; set; }
        }
    }
}
