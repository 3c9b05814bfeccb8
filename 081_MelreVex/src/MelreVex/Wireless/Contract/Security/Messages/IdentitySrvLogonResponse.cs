/*
 * Serializable holder for identity, access and refresh tokens, token type, lifetime and error
 * fields, named after the keys TokenResponse reads.
 */
using System;

namespace MelreVex.Wireless.Contract.Security.Messages
{
    [Serializable()]
    public class IdentitySrvLogonResponse
    {
        public string Id_token { get; set; }

        public string Access_token { get; set; }

        /// <summary>
        /// Lifetime as an int, while TokenResponse.ExpiresIn is a long.
        /// </summary>
        public int Expires_in { get; set; }

        public string Token_type { get; set; }

        public string Refresh_token { get; set; }

        public string Error { get; set; }

        public string Error_description { get; set; }

        public IdentitySrvLogonResponse()
        {
        }

    }
}
