/*
 * Manual logon request that passes a null password to its base and carries an authorization code
 * and an identity token.
 */
using System;


namespace wireless.contract.security
{
    [Serializable]
    public class AuthorizeRequest : MelreVex.Wireless.Contract.Security.Manual.Messages.ManualLogonRequest
    {
        public AuthorizeRequest(string clientIdentity, string logonName):base(clientIdentity, logonName, null)
        {
        
        }
        public string AuthCode { get; set; }

        public string IdToken { get; set; }

    }
}
