// Part of the WAS server stand-in (stubs/WasServer): IServiceFacade. DoProcess answers with the
// [DoProcess] handler of the request's ServiceIdentifier (an unknown one is refused); the client's
// tracking and log calls are recorded in ww_ClientEventLog (Database/02_shell.sql) with the
// session's user when the call carries a session.
using System;
using System.Collections.Generic;
using System.Data;
using MelreVex.Was.Core;
using Newtonsoft.Json;
using ValnoLia.Service.Contract;
using WasServer.Sql;

namespace WasServer.Services
{
    public class ServiceFacade : IServiceFacade
    {
        public LowResponseMessage DoProcess(LowRequestMessage request)
        {
            var handler = HandlerTable.DoProcess(request == null ? null : request.ServiceIdentifier);
            if (handler == null)
                throw new NotSupportedException("No service \"" + (request == null ? null : request.ServiceIdentifier) + "\" on this server.");
            return (LowResponseMessage)HandlerTable.Call(handler, request);
        }

        public void TrackEvent(string eventName) => Record("TrackEvent", eventName, null, null);

        public void TrackClientError(string eventName, string exJson) => Record("TrackClientError", eventName, exJson, null);

        public void LogClientMessage(string messages, string additionData) => Record("LogClientMessage", messages, additionData, null);

        public void TrackClickEvent(string eventName, string externalService = null) => Record("TrackClickEvent", eventName, null, externalService);

        public void TrackCashPickUpEvent(string type, decimal amount) => Record("TrackCashPickUpEvent", type, amount.ToString(System.Globalization.CultureInfo.InvariantCulture), null);

        public void LogSaleSDK(string methodName, string JSONData, string APPID) => Record("LogSaleSDK", methodName, JSONData, APPID);

        public void LogSaleSDKError(string methodName, string JSONData, string APPID) => Record("LogSaleSDKError", methodName, JSONData, APPID);

        public void LogInfo(string message, object additionData) => Record("LogInfo", message, Json(additionData), null);

        public void ReportEmvFail(long? status, string statusDetails, string data, int transactionId, Exception exception)
        {
            Record("ReportEmvFail", transactionId.ToString(), Json(new { Status = status, StatusDetails = statusDetails, Data = data, Exception = exception == null ? null : exception.ToString() }), null);
        }

        static string Json(object value)
        {
            try
            {
                return value == null ? null : JsonConvert.SerializeObject(value);
            }
            catch (Exception)
            {
                return Convert.ToString(value);
            }
        }

        /// <summary>One row of ww_ClientEventLog: the kind of call, its name and data, with the session and user when there is one.</summary>
        static void Record(string kind, string name, string data, string service)
        {
            Session session = null;
            if (SessionManager.HasCurrentSession)
                try { session = SessionManager.CurrentSession; } catch (Exception) { }
            Database.Execute(
                "INSERT INTO ww_ClientEventLog (Kind, Name, Data, Service, SessionID, AccountName, StoreID, EventTime) " +
                "VALUES (@Kind, @Name, @Data, @Service, @SessionID, @AccountName, @StoreID, NOW(3))", CommandType.Text,
                new Dictionary<string, object>
                {
                    { "Kind", kind }, { "Name", name }, { "Data", data }, { "Service", service },
                    { "SessionID", session == null || session is NullSession ? null : session.SessionID.ToString() },
                    { "AccountName", session == null || session is NullSession ? null : session.AccountName },
                    { "StoreID", session == null || session is NullSession ? (object)null : session.LogonedDepartment },
                });
        }
    }
}
