/*
 * Static helpers that call the authentication contract at a given URL. Each call builds a fresh
 * endpoint from the URL, wraps it in a client and runs one operation. Logon uses a client without
 * a session ID. Logoff and CheckStandalone pass the caller's session ID to their client.
 */
using System;
using System.ServiceModel.Description;
using Quavonix.Contract.Logons;
using RALDATIA.Wcf;

namespace Quavonix.Svc.Api
{
    public static class LogonUtil
    {
        private static ServiceEndpoint GetServiceEndpoint(string logonUrl)
        {
            // The URL is parsed into a Uri before BindingFactory chooses the binding, so a
            // malformed URL throws a UriFormatException here, before any service call is made.
            var binding = BindingFactory.CreateBinding(new Uri(logonUrl));
            var address = new System.ServiceModel.EndpointAddress(logonUrl);
            var contractDescription = ContractDescription.GetContract(typeof(IAuthenticationService));

            return new ServiceEndpoint(contractDescription, binding, address);
        }

        public static LogonResponse Logon(string logonUrl, LogonRequest logonRequest)
        {
            var endpoint = GetServiceEndpoint(logonUrl);
            var client = new ServiceClient<IAuthenticationService>(endpoint);
            
            return client.ExecFunction(obj => obj.Logon(logonRequest));
        }

        public static void Logoff(string logonUrl, string sessionId)
        {
            var endpoint = GetServiceEndpoint(logonUrl);
            var client = new BasicServiceClient<IAuthenticationService>(endpoint, sessionId);

            client.ExecAction(obj => obj.Logoff());
        }

        public static string CheckStandalone(string logonUrl, string sessionId, string clientId)
        {
            var endpoint = GetServiceEndpoint(logonUrl);
            var client = new BasicServiceClient<IAuthenticationService>(endpoint, sessionId);

            return client.ExecFunction(obj => obj.CheckStandalone(clientId));
        }
    }
}
