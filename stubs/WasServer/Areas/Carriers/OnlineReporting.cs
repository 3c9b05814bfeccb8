// Part of the WAS server stand-in (stubs/WasServer): IOnlineReporting, the older online reports
// (104 OnlineReportMenuCreator and ReportFavoritesMenuCreator through 072's OnlineReportManager):
// the report list (OnlineReports) as an OnlineReportDataset written as XML with its schema (what
// the client's DataSerializer reads), a user's favourites (ReportFavorites), and the reports and
// receipts to mail, which are recorded in OnlineReportMails: the host sends no mail.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Service.Facade.Interfaces;
using Service.Facade.Interfaces.ReportFavorites;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Carriers
{
    public class OnlineReporting : IOnlineReporting
    {
        public byte[] GetReports()
        {
            ShellData.Session();
            var reports = new OnlineReportDataset();
            ShellData.Fill(reports.OnlineReport, "SELECT * FROM OnlineReports ORDER BY SortOrder, FullName");
            using (var stream = new MemoryStream())
            {
                reports.WriteXml(stream, XmlWriteMode.WriteSchema);
                return stream.ToArray();
            }
        }

        public FavoritesDataset GetFavorites(int userId)
        {
            ShellData.Session();
            var favorites = new FavoritesDataset();
            ShellData.Fill(favorites.Favorites, "SELECT * FROM ReportFavorites WHERE UserID = @UserID ORDER BY Title", "UserID", userId);
            return favorites;
        }

        public void SendReport(string smtpServer, int smtpPort, bool isRequireAuthentication, string smtpUserName, string smtpPassword, string toAddress,
            string fromAddress, string subject, string body, byte[] attch1, string fileName1, byte[] attch2, string fileName2)
        {
            Record(toAddress, fromAddress, subject, body, new[] { fileName1, fileName2 });
        }

        public void SendReport2(string smtpServer, int smtpPort, bool isRequireAuthentication, string smtpUserName, string smtpPassword, string toAddress,
            string fromAddress, string subject, string body, byte[] receipt, string receiptfileName, IList<byte[]> files, string[] fileNames)
        {
            Record(toAddress, fromAddress, subject, body, new[] { receiptfileName }.Concat(fileNames ?? new string[0]));
        }

        static void Record(string to, string from, string subject, string body, IEnumerable<string> fileNames)
        {
            ShellData.Session();
            Database.Execute("INSERT INTO OnlineReportMails (ToAddress, FromAddress, Subject, Body, FileNames) VALUES (@To, @From, @Subject, @Body, @FileNames)",
                CommandType.Text, ShellData.Parameters("To", to, "From", from, "Subject", subject, "Body", body,
                    "FileNames", string.Join(";", fileNames.Where(f => !string.IsNullOrEmpty(f)))));
        }
    }
}
