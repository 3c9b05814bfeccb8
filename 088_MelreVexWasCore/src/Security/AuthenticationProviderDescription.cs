/*
 * Describes one authentication provider read from XML as an AuthenticationProvider element. Its
 * type attribute names the provider class, and GetProvider builds an instance of that class on
 * demand.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;

namespace MelreVex.Was.Core.Security
{
    [XmlRoot(ElementName = "AuthenticationProvider", IsNullable = true)]
    public class AuthenticationProviderDescription
    {
        string _type;

        public AuthenticationProviderDescription()
        { this._type = string.Empty; }

        [XmlAttribute("type")]
        public string TypeName
        {
            get { return this._type; }
            set { this._type = value; }
        }

        internal IAuthenticationProvider GetProvider()
        {
            IAuthenticationProvider authenticationProvider = null;
            try
            {
                // The type lookup ignores case and throws when the type is missing. That failure,
                // or a failing constructor, is traced and yields null, and a type that does not
                // implement IAuthenticationProvider also yields null.
                authenticationProvider = Activator.CreateInstance(Type.GetType(TypeName, true, true)) as IAuthenticationProvider;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return authenticationProvider;
        }
    }
}
