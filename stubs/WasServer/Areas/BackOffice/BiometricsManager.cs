// Part of the WAS server stand-in (stubs/WasServer): IBiometricsManager, as the user account
// screen's fingerprint enrolment (077 EnrollmentControl, J107) calls it. No fingerprint matcher
// stands behind it: a template is a duplicate of a stored one (SYS_user_fingers, kept by
// spSYS_user_fingers_modify) when the two are the same, whatever the threshold. Identifying a user
// by a fingerprint and the reader's time clock punch are refused on purpose: their one caller is
// 077 EmployeePunchSaaShr's capture callback, run by a fingerprint reader (a device).
using System;
using System.Data;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.BackOffice
{
    public class BiometricsManager : IBiometricsManager
    {
        public int IdentifyUser(int thresholdScore, string fmdXml, int storeId, int userId)
        {
            throw new NotSupportedException("Identifying a user by a fingerprint is not answered on this server.");
        }

        public string PunchInData(int userId, int storeId, string readerProductId)
        {
            throw new NotSupportedException("The fingerprint time clock is not answered on this server.");
        }

        /// <summary>"userId|fingerIndex" of the stored template equal to the sample, else "-1|".</summary>
        public string CheckForDublicatesUsers(int threshold, string fmdXml)
        {
            var rows = Database.Fill("SELECT UserID, NumberFinger FROM SYS_user_fingers WHERE Finger = @Finger ORDER BY UserID, NumberFinger",
                CommandType.Text, ShellData.Parameters("Finger", fmdXml)).Tables[0].Rows;
            return rows.Count == 0 ? "-1|" : rows[0]["UserID"] + "|" + rows[0]["NumberFinger"];
        }
    }
}
