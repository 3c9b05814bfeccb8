using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace MelreVex.Contract.Security.IdentityModel
{
    /// <summary>
    /// OAuth authorize request
    /// </summary>
    public class AuthorizeRequest
    {
        readonly Uri _authorizeEndpoint;

        /// <summary>
        /// Constructor for the authorize request
        /// </summary>
        /// <param name="authorizeEndpoint">Authorization endpoint</param>
        public AuthorizeRequest(Uri authorizeEndpoint)
        {
            _authorizeEndpoint = authorizeEndpoint;
        }

        /// <summary>
        /// Constructor for the authorize request
        /// </summary>
        /// <param name="authorizeEndpoint">Authorization endpoint</param>
        public AuthorizeRequest(string authorizeEndpoint)
        {
            _authorizeEndpoint = new Uri(authorizeEndpoint);
        }

        /// <summary>
        /// Creates the message
        /// </summary>
        /// <returns>The message URI</returns>
        public string Create(IDictionary<string, string> values)
        {
            // Keys and values are URL-encoded; a null value gives "key=".
            var pairs = values.Select(kvp => String.Format("{0}={1}", HttpUtility.UrlEncode(kvp.Key), HttpUtility.UrlEncode(kvp.Value)));
            var query = String.Join("&", pairs.ToArray());

            string url;
            if (_authorizeEndpoint.IsAbsoluteUri)
            {
                // Absolute URIs are normalized through AbsoluteUri; relative ones keep their
                // original text.
                url = String.Format("{0}?{1}", _authorizeEndpoint.AbsoluteUri, query);
            }
            else
            {
                url = String.Format("{0}?{1}", _authorizeEndpoint.OriginalString, query);
            }

            return url.TrimEnd('?');
        }

    }
}
