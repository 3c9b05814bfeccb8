/*
 * Defines the WCF contract for server-side sessions. Register receives the Session with its
 * connection string, cash register and logon response, and every other operation takes only a
 * string key. Restore and the Get operations read data back by that key, one value per call.
 * AttachToken and DetachToken pair a security token container with the keyed session and remove it
 * again.
 */
using System;
using System.ServiceModel;
using Quavonix.Contract.Logons;
using Quavonix.Contract.Logons.Security;

namespace Quavonix.Private.Contracts
{
    /// <summary>
    /// Lists the same three known types as the token service contract, so those concrete types
    /// serialize where a member is declared more generally.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(SecurityToken))]
    [ServiceKnownType(typeof(System.Security.Principal.GenericIdentity))]
    [ServiceKnownType(typeof(SecurityContext))]
    public interface ISessionManager
    {
        [OperationContract]
        void SynchronizeWithWS(string key);

        [OperationContract]
        void Register(Session session, string connString, string cashRegister, LogonResponse logonResponse);

        [OperationContract]
        Session Restore(string key);

        [OperationContract]
        void AttachToken(string key, SecurityTokenContainer securityTokenContainer);

        [OperationContract]
        void DetachToken(string key);

        [OperationContract]
        string GetClientConnection(string key);

        [OperationContract]
        int GetStoreId(string key);

        [OperationContract]
        int GetUserId(string key);

        [OperationContract]
        Guid GetUserGuid(string key);

        [OperationContract]
        string GetUserName(string key);

        [OperationContract]
        string GetCashRegister(string key);

        [OperationContract]
        string GetDbKeyBySessionId(string key);

        [OperationContract]
        LogonResponse GetLogonResponse(string key);

        [OperationContract]
        void Free(string key);

        [OperationContract]
        bool CheckSubDealerLicence(string key);

        [OperationContract]
        SessionInfo GetSessionInfo(string key);

        [OperationContract]
        string GetMailConfigValue(string key);
    }

    /// <summary>
    /// Values after Active double each time (1, 2, 4, 8), so each nonzero value occupies its own
    /// bit.
    /// </summary>
    public enum SessionStatus
    {
        Temporal = 0,
        Active = 1,
        Closed = 2,
        Terminated = 4,
        TimeOutExpired = 8
    }
}
