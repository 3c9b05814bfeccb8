using System.Runtime.Serialization;

namespace Quavonix.Contract.Logons {

    /// <summary>
    /// A logon to the authentication service. Each way of logging on is a subtype of it, and the
    /// authentication provider that handles that subtype (IAuthenticationProvider.LogonRequestType)
    /// authenticates it.
    /// </summary>
    [DataContract]
    public class LogonRequest {
    }
}
