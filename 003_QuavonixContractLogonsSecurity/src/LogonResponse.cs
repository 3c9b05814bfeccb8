using System;
using MelreVex.Wireless.Contract.Security.Messages;

namespace Quavonix.Contract.Logons {

    /// <summary>
    /// The answer to a logon: the wireless logon response (the session it opened, the user, the
    /// tokens) and the address of the service router that serves the session's calls.
    /// </summary>
    [Serializable]
    public class LogonResponse : LogonResponseBase {

        public string ServiceRouterUrl;
    }
}
