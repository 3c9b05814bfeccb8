/*
 * Static gateway to the online reporting service: each method obtains an IOnlineReporting client
 * from the current domain's session manager and runs one service operation through it. Report
 * definitions are held in a static dataset that GetReports fills once and Logoff disposes, so the
 * sequence GetReports, Logoff, GetReports fetches twice. GetReports and GetFavorites log failures
 * and hand back empty datasets, while the SendReport overloads have no handler of their own.
 */
using System;
using MelreVex.Wireless.Service;
using Service.Facade.Interfaces;
using Service.Facade.Interfaces.ReportFavorites;
using MelreVex.Wireless.Client;
using RSDN.Common;
using DaldeNo.Api;

namespace MelreVex.Wireless.Business2.Reports {
    public class OnlineReportManager {
        private OnlineReportManager() {}
        private static OnlineReportDataset _storage = null;

        /// <summary>
        /// Clearing the field is what lets the next GetReports fetch again; a second call finds
        /// null and does nothing.
        /// </summary>
        public static void Logoff() {
            if (_storage != null) {
                _storage.Dispose();
                _storage = null;
            }
        }

        public static OnlineReportDataset GetReports() {
            // The client is requested even when the cached dataset is about to be returned.
            WirelessSvcClient<IOnlineReporting> client = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IOnlineReporting>();
            // Loaded once and cached until Logoff. If loading fails, an uncached empty dataset is
            // returned and the next call tries again.
            if (OnlineReportManager._storage == null) {
                OnlineReportDataset storage = new OnlineReportDataset();
                try {
                    byte[] bytesArray = client.ServiceOperation(o => o.GetReports(), null);
                    // MissingSchemaAction.Error makes the merge throw when the response holds
                    // tables or columns the typed dataset lacks, which ends in the catch;
                    // preserveChanges false lets incoming values replace matching local rows.
                    storage.Merge(DataSerializer.ByteArray2DataSet(bytesArray), false, System.Data.MissingSchemaAction.Error);
                    OnlineReportManager._storage = storage;
                } catch(Exception e) {
                    WirelessClient.ApplicationClient.WriteExceptionToLog(e);
                    return storage;
                }
            }
            return OnlineReportManager._storage;
        }

        public static void SendReport(string smtpServer, int smtpPort, bool isRequireAuthentication, string smtpUserName, string smtpPassword, string toAddress, string fromAddress, string subject, string body, byte[] attch1, string fileName1, byte[] attch2, string fileName2) {
            WirelessSvcClient<IOnlineReporting> client = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IOnlineReporting>();
            client.ServiceOperation(o=>
            o.SendReport(smtpServer, smtpPort, isRequireAuthentication, smtpUserName, smtpPassword, toAddress, fromAddress, subject, body, 
                                                   attch1, fileName1, attch2, fileName2));
        }

        /// <summary>
        /// Variant that adds a receipt attachment plus a list of files with a separate array of
        /// names, all forwarded unchanged to SendReport2.
        /// </summary>
        public static void SendReport(string smtpServer, int smtpPort, bool isRequireAuthentication, string smtpUserName, string smtpPassword, string toAddress, string fromAddress, string subject, string body, byte[] receipt, string receiptfileName, System.Collections.Generic.IList<byte[]> files, string[] fileNames) {
            WirelessSvcClient<IOnlineReporting> client = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IOnlineReporting>();
            client.ServiceOperation(o =>
                o.SendReport2(smtpServer, smtpPort, isRequireAuthentication, smtpUserName, smtpPassword, toAddress, fromAddress,
                                                       subject, body, receipt, receiptfileName, files, fileNames)
                );
        }

        public static FavoritesDataset GetFavorites() {
            WirelessSvcClient<IOnlineReporting> client = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IOnlineReporting>();
            try {
                // Favorites are requested for the session user's OldID.
                return client.ServiceOperation(o => o.GetFavorites(WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID), null);
            }
            catch(Exception e) {
                WirelessClient.ApplicationClient.WriteExceptionToLog(e);       
            }
            return new FavoritesDataset();
        }
    }
}
