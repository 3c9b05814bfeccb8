using System;

namespace MelreVex.Contract.Security.IdentityModel
{
    /// <summary>
    /// Settable holder for a token string, a URL and a user email.
    /// </summary>
    public class ZenDeskTokenResponse
    {
        public String Token { get; set; }
        public String Url { get; set; }
        public String UserEmail { get; set; }


    }
}
