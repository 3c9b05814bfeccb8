using System.ServiceModel;

namespace Quavonix.Contract.Logons {

    /// <summary>
    /// The authentication service: opens a session for a logon, closes the caller's session, and
    /// tells whether a client runs standalone.
    /// </summary>
    [ServiceContract]
    public interface IAuthenticationService {

        [OperationContract]
        LogonResponse Logon(LogonRequest logonRequest);

        /// <summary>Closes the session named by the call's SessionID header.</summary>
        [OperationContract]
        void Logoff();

        [OperationContract]
        string CheckStandalone(string clientId);
    }
}
