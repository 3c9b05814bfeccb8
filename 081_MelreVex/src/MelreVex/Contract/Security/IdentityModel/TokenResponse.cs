/*
 * Exposes the token endpoint's fields from the JSON parsed by Response, one accessor per field
 * name, while the three constructors only forward to the base, which sets the error type.
 */
using System;
using System.Net;

namespace MelreVex.Contract.Security.IdentityModel
{
    /// <summary>
    /// JSON response class for the token endpoint
    /// </summary>
    public class TokenResponse : Response
    {
        public TokenResponse(string raw) : base(raw)
        {
        }

        public TokenResponse(Exception exception) : base(exception)
        {
        }

        public TokenResponse(HttpStatusCode statusCode, string reason) : base(statusCode, reason)
        {
        }

        /// <summary>
        /// Each lookup ignores case and gives null when the field is absent, or when Json is null
        /// because the object was built from an exception or a status code.
        /// </summary>
        public string AccessToken
        {
            get { return Json.TryGetString("access_token"); }
        }

        public string IdentityToken
        {
            get { return Json.TryGetString("id_token"); }
        }

        public string TokenType
        {
            get { return Json.TryGetString("token_type"); }
        }

        public string RefreshToken
        {
            get { return Json.TryGetString("refresh_token"); }
        }

        public string ErrorDescription
        {
            get { return Json.TryGetString("error_description"); }
        }

        /// <summary>
        /// Reads expires_in as text and then parses it: "3600" gives 3600, while a missing or
        /// non-numeric value gives 0.
        /// </summary>
        public long ExpiresIn
        {
            get
            {
                var expiresIn = Json.TryGetString("expires_in");
                if (expiresIn != null && long.TryParse(expiresIn, out long ex))
                {
                    return ex;
                }
                return 0;                
            }
        }
    }
}
