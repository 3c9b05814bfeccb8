using System;
using System.Collections.Generic;

namespace MelreVex.Contract.Security.IdentityModel
{
    /// <summary>
    /// Full or partial OAuth error response class.
    /// Raw holds the full URL or fragment or query
    /// </summary>
    public class AuthorizeResponse
    {
        /// <summary>
        /// Constructor for error response that parses standard parameters
        /// </summary>
        /// <param name="raw">Raw URL, fragment or query</param>
        public AuthorizeResponse(string raw)
        {
            Raw = raw;
            
            // Values is filled during construction, so a malformed or null raw string makes the
            // constructor throw.
            ParseRaw();
        }

        /// <summary>
        /// Raw message
        /// </summary>
        public string Raw { get; }

        /// <summary>
        /// Values dictionary
        /// </summary>
        public Dictionary<string, string> Values { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Gets the authorization code.
        /// </summary>
        /// <value>
        /// The authorization code.
        /// </value>
        public string Code
        {
            get { return TryGet("code"); }
        }

        /// <summary>
        /// Gets the access token.
        /// </summary>
        /// <value>
        /// The access token.
        /// </value>
        public string AccessToken
        {
            get { return TryGet("access_token"); }
        }

        /// <summary>
        /// Gets the identity token.
        /// </summary>
        /// <value>
        /// The identity token.
        /// </value>
        public string IdentityToken
        {
            get { return TryGet("id_token"); }
        }

        /// <summary>
        /// Gets the error.
        /// </summary>
        /// <value>
        /// The error.
        /// </value>
        public string Error
        {
            get { return TryGet("error"); }
        }

        public string Scope
        {
            get { return TryGet("scope"); }
        }

        /// <summary>
        /// Gets the token type.
        /// </summary>
        /// <value>
        /// The token type.
        /// </value>
        public string TokenType
        {
            get { return TryGet("token_type"); }
        }

        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        public string State
        {
            get { return TryGet("state"); }
        }

        /// <summary>
        /// Gets the error description.
        /// </summary>
        /// <value>
        /// The error description.
        /// </value>
        public string ErrorDescription
        {
            get { return TryGet("error_description"); }
        }

        /// <summary>
        /// true if there is an error.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is error; otherwise, <c>false</c>.
        /// </value>
        public bool IsError
        {
            // Error text made only of whitespace counts as no error.
            get { return !string.IsNullOrWhiteSpace(Error); }
        }

        /// <summary>
        /// Gets the expires-in value
        /// </summary>
        /// <value>
        /// The expires in.
        /// </value>
        public int ExpiresIn
        {
            get
            {
                int val;
                // A missing or non-numeric expires_in yields 0.
                int.TryParse(TryGet("expires_in"), out val);
                
                return val;
            }
        }

        private void ParseRaw()
        {
            string[] keyValuePairs;

            // The query wins: anything after '#' is cut off, e.g. "cb?code=a#x" gives "code=a".
            if (Raw.Contains("?"))
            {
                // Only the text between the first and second '?' is used.
                var split = Raw.Split(new[] { '?' });
                var index = split[1].IndexOf('#');
                
                if (index >= 0)
                {
                    split[1] = split[1].Substring(0, index);
                }

                keyValuePairs = split[1].Split('&');
            }
            else if (Raw.Contains("#"))
            {
                var split = Raw.Split(new[] { '#' });
                keyValuePairs = split[1].Split('&');
            }
            else
            {
                // With no separator the whole string is the parameter list, e.g. "code=a&state=b".
                var split = new[] { "", Raw };
                keyValuePairs = split[1].Split('&');
            }

            foreach (var keyValuePair in keyValuePairs)
            {
                // An empty pair (from "&&", a trailing '&' or empty input) or a value containing
                // '=' throws; a duplicate key throws from Add.
                var split = keyValuePair.Split('=');
                if (split.Length == 2)
                {
                    Values.Add(split[0], split[1]);
                }
                else
                {
                    throw new InvalidOperationException("Malformed callback URL.");
                }
            }
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="type">The name.</param>
        /// <returns></returns>
        public string TryGet(string type)
        {
            if (Values.TryGetValue(type, out string val))
            {
                // Values are stored escaped and unescaped on each read; '+' is not turned into a
                // space.
                return Uri.UnescapeDataString(val);
            }

            // Null, not empty, when the key is absent; keys are matched case-sensitively.
            return null;
        }
    }
}
