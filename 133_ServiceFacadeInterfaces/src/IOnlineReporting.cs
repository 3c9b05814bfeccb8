using System.Collections.Generic;
using System.ServiceModel;
using Service.Facade.Interfaces.ReportFavorites;

namespace Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract of the online reports: the report list, the user's favourite reports and
    /// the mailing of a report.
    /// </summary>
    [ServiceContract()]
    public interface IOnlineReporting
    {
        /// <summary>
        /// The report list as a serialized OnlineReportDataset.
        /// </summary>
        [OperationContract]
        byte[] GetReports();

        /// <summary>
        /// Mails a report with up to two attachments through the given SMTP server.
        /// </summary>
        [OperationContract]
        void SendReport(string smtpServer, int smtpPort, bool isRequireAuthentication, string smtpUserName, string smtpPassword, string toAddress, string fromAddress, string subject, string body, byte[] attch1, string fileName1, byte[] attch2, string fileName2);

        /// <summary>
        /// Mails a receipt and any number of files through the given SMTP server.
        /// </summary>
        [OperationContract]
        void SendReport2(string smtpServer, int smtpPort, bool isRequireAuthentication, string smtpUserName, string smtpPassword, string toAddress, string fromAddress, string subject, string body, byte[] receipt, string receiptfileName, IList<byte[]> files, string[] fileNames);

        /// <summary>
        /// The favourite reports of a user (the user's OldID).
        /// </summary>
        [OperationContract]
        FavoritesDataset GetFavorites(int userId);
    }
}
