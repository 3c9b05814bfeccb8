using System;
using System.Collections.Generic;

namespace MelreVex.Was.Core.Dal
{
    /// <summary>
    /// The stored sessions of the WAS database (see WasDatabase: the layer is not rebuilt, every
    /// call fails).
    /// </summary>
    internal static class SessionManager
    {
        internal static void Register(Session session)
        {
            throw WasDatabase.Unavailable("Register session");
        }

        internal static void Remove(Guid sessionId)
        {
            throw WasDatabase.Unavailable("Remove session");
        }

        internal static Session Restore(Guid sessionId)
        {
            throw WasDatabase.Unavailable("Restore session");
        }

        internal static List<Session> GetSessionBy(WirelessConsumerItem wirelessConsumer)
        {
            throw WasDatabase.Unavailable("Search sessions");
        }

        internal static void UpdateLogonDepartment(Session session, Int32 departmentID)
        {
            throw WasDatabase.Unavailable("Update logon department");
        }

        internal static void UpdateIdentityTokens(Session session, string accessToken, string refreshToken)
        {
            throw WasDatabase.Unavailable("Update identity tokens");
        }

        internal static bool CheckSubDealerLicence(string clientId)
        {
            throw WasDatabase.Unavailable("Check sub-dealer licence");
        }
    }
}
