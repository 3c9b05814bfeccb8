using System;
using System.Collections.Generic;
using System.Data.Common;

namespace MelreVex.Was.Core.Dal
{
    /// <summary>
    /// The stored sessions of the WAS database (table was_Session, one row per session by its ID).
    /// The account values a session does not keep itself (OLR identity, authentication mode and
    /// domain, logging) come from its account's row in was_WirelessConsumer.
    /// </summary>
    internal static class SessionManager
    {
        const string SelectSessions =
            "SELECT s.ID, s.AccountName, s.AccountIdentity, s.DBName, s.DBServer, s.RemoteIP, s.Status, s.StartTime, s.EndTime, " +
            "s.LastInvokeTime, s.UserSessionID, s.UserNickName, s.IsSupervisor, s.WirelessConsumerID, s.LocalIP, s.DepartmentID, " +
            "COALESCE(s.AuthenticationMode, c.AuthenticationMode) AS AuthenticationMode, " +
            "COALESCE(s.AuthenticationDomain, c.AuthenticationDomain) AS AuthenticationDomain, " +
            "COALESCE(s.IsLogging, c.IsLogging) AS IsLogging, COALESCE(s.OLRIdentity, c.OLRIdentity) AS OLRIdentity, " +
            "s.AccessToken, s.RefreshToken, s.SessionId " +
            "FROM was_Session s LEFT JOIN was_WirelessConsumer c ON c.ID = s.WirelessConsumerID ";

        internal static void Register(Session session)
        {
            WasDatabase.Execute(
                "INSERT INTO was_Session (ID, AccountName, AccountIdentity, DBName, DBServer, RemoteIP, Status, StartTime, EndTime, " +
                "LastInvokeTime, UserSessionID, UserNickName, IsSupervisor, WirelessConsumerID, LocalIP, DepartmentID, " +
                "AuthenticationMode, AuthenticationDomain, IsLogging, OLRIdentity, AccessToken, RefreshToken, SessionId) " +
                "VALUES (@ID, @AccountName, @AccountIdentity, @DBName, @DBServer, @RemoteIP, @Status, @StartTime, @EndTime, " +
                "@LastInvokeTime, @UserSessionID, @UserNickName, @IsSupervisor, @WirelessConsumerID, @LocalIP, @DepartmentID, " +
                "@AuthenticationMode, @AuthenticationDomain, @IsLogging, @OLRIdentity, @AccessToken, @RefreshToken, @SessionId)",
                "@ID", session.SessionID.ToString(),
                "@AccountName", session.AccountName,
                "@AccountIdentity", session.AccountIdentity.ToString(),
                "@DBName", session.DBName,
                "@DBServer", session.DataBaseServer,
                "@RemoteIP", session.RemoteIP,
                "@Status", (int)session.Status,
                "@StartTime", session.StartTime,
                "@EndTime", WasDatabase.FromDateTime(session.EndTime),
                "@LastInvokeTime", session.LastInvokeTime,
                "@UserSessionID", session.UserSessionID.ToString(),
                "@UserNickName", session.UserNickName,
                "@IsSupervisor", session.IsSupervisor,
                "@WirelessConsumerID", session.WirelessConsumerID,
                "@LocalIP", session.LocalIP,
                "@DepartmentID", session.LogonedDepartment,
                "@AuthenticationMode", session.AuthenticationMode,
                "@AuthenticationDomain", session.AuthenticationDomain,
                "@IsLogging", session.IsLogging,
                "@OLRIdentity", session.OLRIdentity,
                "@AccessToken", session.AccessTokeIdentityServer,
                "@RefreshToken", session.RefreshTokeIdentityServer,
                "@SessionId", session.SessionId);
        }

        internal static void Remove(Guid sessionId)
        {
            WasDatabase.Execute("DELETE FROM was_Session WHERE ID = @ID", "@ID", sessionId.ToString());
        }

        /// <summary>The stored session, null when there is none.</summary>
        internal static Session Restore(Guid sessionId)
        {
            var sessions = WasDatabase.Read(SelectSessions + "WHERE s.ID = @ID", ReadSession, "@ID", sessionId.ToString());
            return sessions.Count == 0 ? null : sessions[0];
        }

        /// <summary>The active sessions of the account.</summary>
        internal static List<Session> GetSessionBy(WirelessConsumerItem wirelessConsumer)
        {
            return WasDatabase.Read(SelectSessions + "WHERE s.WirelessConsumerID = @WirelessConsumerID AND s.Status = @Status", ReadSession,
                "@WirelessConsumerID", wirelessConsumer.WirelessConsumerID, "@Status", (int)SessionStatus.Active);
        }

        internal static void UpdateLogonDepartment(Session session, Int32 departmentID)
        {
            WasDatabase.Execute("UPDATE was_Session SET DepartmentID = @DepartmentID WHERE ID = @ID",
                "@DepartmentID", departmentID, "@ID", session.SessionID.ToString());
        }

        internal static void UpdateIdentityTokens(Session session, string accessToken, string refreshToken)
        {
            WasDatabase.Execute("UPDATE was_Session SET AccessToken = @AccessToken, RefreshToken = @RefreshToken WHERE ID = @ID",
                "@AccessToken", accessToken, "@RefreshToken", refreshToken, "@ID", session.SessionID.ToString());
        }

        /// <summary>Whether the sub-dealer (a standalone WAS, by its client key) holds a licence row.</summary>
        internal static bool CheckSubDealerLicence(string clientId)
        {
            return Convert.ToInt32(WasDatabase.Scalar("SELECT COUNT(*) FROM was_SubDealerLicence WHERE ClientID = @ClientID",
                "@ClientID", clientId)) > 0;
        }

        private static Session ReadSession(DbDataReader r)
        {
            var session = Session.Create(WasDatabase.ToGuid(r["ID"]), WasDatabase.ToText(r["AccountName"]), WasDatabase.ToGuid(r["AccountIdentity"]),
                WasDatabase.ToText(r["DBName"]), WasDatabase.ToText(r["DBServer"]), WasDatabase.ToText(r["RemoteIP"]),
                (SessionStatus)Convert.ToInt32(r["Status"]), Convert.ToDateTime(r["StartTime"]), WasDatabase.ToDateTime(r["EndTime"]),
                Convert.ToDateTime(r["LastInvokeTime"]), WasDatabase.ToGuid(r["UserSessionID"]), WasDatabase.ToText(r["UserNickName"]),
                WasDatabase.ToBoolean(r["IsSupervisor"]), WasDatabase.ToText(r["WirelessConsumerID"]), WasDatabase.ToText(r["LocalIP"]),
                WasDatabase.ToInt32(r["DepartmentID"], 0), WasDatabase.ToInt32(r["AuthenticationMode"], (int)AuthenticationModes.WindowsAuthentication),
                WasDatabase.ToText(r["AuthenticationDomain"]), WasDatabase.ToBoolean(r["IsLogging"]), WasDatabase.ToText(r["OLRIdentity"]),
                WasDatabase.ToText(r["AccessToken"]), WasDatabase.ToText(r["RefreshToken"]));
            session.SessionId = WasDatabase.ToText(r["SessionId"]);
            return session;
        }
    }
}
