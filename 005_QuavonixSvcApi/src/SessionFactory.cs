/*
 * Creates client sessions by logging on through LogonUtil, logs them off again on disposal, and
 * installs a process-wide server certificate check.
 */
using System.Net;
using System.Security.Cryptography.X509Certificates;
using Quavonix.Contract.Logons;
using RALDATIA.Wcf;

namespace Quavonix.Svc.Api
{
    public static class SessionFactory
    {
        #region Registration of the certificate callback

        //Callback function used to validate the server certificate.
        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a certificate only when TLS validation reported no policy errors at all.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        static SessionFactory()
        {
            ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;       
        }

        /// <summary>
        /// Replaces the callback for the whole AppDomain, including the one set by the static
        /// constructor.
        /// </summary>
        public static void SetCertificateValidationCallback(System.Net.Security.RemoteCertificateValidationCallback callback)
        {
            ServicePointManager.ServerCertificateValidationCallback = callback;
        }
        #endregion

        public static ISession NewSession(string logonUrl, LogonRequest logonRequest)
        {
            var logonResponse = LogonUtil.Logon(logonUrl, logonRequest);
            
            // The logon URL is kept so that disposal later logs off at the same address.
            return new BasicSessionImpl(new System.Uri(logonUrl), logonResponse);
        }

        internal static void DisposeSession(ISession session)
        {
            LogonUtil.Logoff(session.LogonUrl.ToString(), session.SessionId);
        }
    }
}
