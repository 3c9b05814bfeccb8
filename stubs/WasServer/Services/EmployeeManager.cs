// Part of the WAS server stand-in (stubs/WasServer): IEmployeeManager, from Database/02_shell.sql.
//   The time clock: ww_EmployeeWorkTime, one row per clock-in (LogoffDateTime NULL while the
//     employee is clocked in). GetLastUserStatus gives the last row of the employee in the store
//     (an empty record when there is none); ChangeStatus clocks in or out, whichever is next;
//     ChangeStatus2 clocks in (isLogin 1) or out (0). The timeclock service's flag changes nothing
//     here: the records are this table's either way.
//   The licence agreement: ww_Eula (the carrier's current agreement) and ww_UserEula (who accepted
//     it); no agreement for the carrier is an unsuccessful answer.
//   AllowDeleteSalesCommissionProfile: false while a user has the profile (SaleCommissionProfileID
//     of SYS_users or the back office's SYS_user_details, where the table has that column).
using System;
using System.Collections.Generic;
using System.Data;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WasServer.Sql;

namespace WasServer.Services
{
    public class EmployeeManager : IEmployeeManager
    {
        public EmployeeWorkTime GetLastUserStatus(int storeID, int userID, bool isTimeClockService)
        {
            return Last(storeID, userID);
        }

        public EmployeeWorkTime ChangeStatus(int storeID, int userID, string notes, bool isTimeClockService)
        {
            var last = Last(storeID, userID);
            return Clock(storeID, userID, notes, last.GetEmployeeStatusCurrent() != EmployeeStatus.ClockedIn, 0);
        }

        public EmployeeWorkTime ChangeStatus2(int storeID, int userID, string notes, int source, byte isLogin, bool isTimeClockService)
        {
            return Clock(storeID, userID, notes, isLogin != 0, source);
        }

        public UserEulaStatusResponse GetUserEulaStatus(int userID, string carrierQUAVONIXId)
        {
            var eula = Database.Fill(
                "SELECT e.Link, EXISTS (SELECT 1 FROM ww_UserEula u WHERE u.UserID = @UserID AND u.CarrierQUAVONIXId = e.CarrierQUAVONIXId " +
                "AND u.Link = e.Link AND u.Accepted = 1) AS Accepted FROM ww_Eula e WHERE e.CarrierQUAVONIXId = @Carrier",
                CommandType.Text, ShellData.Parameters("UserID", userID, "Carrier", carrierQUAVONIXId ?? "")).Tables[0];
            if (eula.Rows.Count == 0)
                return new UserEulaStatusResponse { IsSuccess = false, Message = "No licence agreement for the carrier " + carrierQUAVONIXId + "." };
            return new UserEulaStatusResponse
            {
                IsSuccess = true,
                Data = new UserLastEulaDto { Link = Convert.ToString(eula.Rows[0]["Link"]), Accepted = Convert.ToInt64(eula.Rows[0]["Accepted"]) != 0 },
            };
        }

        public bool AllowDeleteSalesCommissionProfile(int profileID)
        {
            var tables = Database.Fill(
                "SELECT TABLE_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME IN ('SYS_users', 'SYS_user_details') " +
                "AND COLUMN_NAME = 'SaleCommissionProfileID'", CommandType.Text).Tables[0];
            foreach (DataRow table in tables.Rows)
                if (Convert.ToInt64(Database.Fill("SELECT COUNT(*) FROM `" + (string)table[0] + "` WHERE SaleCommissionProfileID = @id", CommandType.Text,
                        ShellData.Parameters("id", profileID)).Tables[0].Rows[0][0]) > 0)
                    return false;
            return true;
        }

        static EmployeeWorkTime Last(int storeID, int userID)
        {
            var rows = Database.Fill("SELECT * FROM ww_EmployeeWorkTime WHERE StoreID = @StoreID AND UserID = @UserID ORDER BY LoginDateTime DESC, ID DESC LIMIT 1",
                CommandType.Text, ShellData.Parameters("StoreID", storeID, "UserID", userID)).Tables[0];
            if (rows.Rows.Count == 0)
                return new EmployeeWorkTime { StoreID = storeID, UserID = userID, LogoffDateTime = DateTime.MinValue };
            var row = rows.Rows[0];
            return new EmployeeWorkTime
            {
                ID = Convert.ToInt32(row["ID"]),
                StoreID = storeID,
                UserID = userID,
                IsEmpty = false,
                IsRemove = Convert.ToInt64(row["IsRemove"]) != 0,
                LoginDateTime = (DateTime)row["LoginDateTime"],
                // An open record travels as DateTime.MinValue (the record's own "still in"): DBNull
                // is no type the contract's serializer knows.
                LogoffDateTime = row.IsNull("LogoffDateTime") ? DateTime.MinValue : row["LogoffDateTime"],
                Notes = row.IsNull("Notes") ? null : Convert.ToString(row["Notes"]),
            };
        }

        static EmployeeWorkTime Clock(int storeID, int userID, string notes, bool clockIn, int source)
        {
            var parameters = ShellData.Parameters("StoreID", storeID, "UserID", userID, "Notes", notes, "Source", source);
            if (clockIn)
            {
                if (Last(storeID, userID).GetEmployeeStatusCurrent() != EmployeeStatus.ClockedIn)
                    Database.Execute("INSERT INTO ww_EmployeeWorkTime (StoreID, UserID, LoginDateTime, Notes, Source) VALUES (@StoreID, @UserID, NOW(), @Notes, @Source)",
                        CommandType.Text, parameters);
            }
            else
                Database.Execute("UPDATE ww_EmployeeWorkTime SET LogoffDateTime = NOW(), Notes = COALESCE(@Notes, Notes) " +
                                 "WHERE StoreID = @StoreID AND UserID = @UserID AND LogoffDateTime IS NULL AND IsRemove = 0", CommandType.Text, parameters);
            return Last(storeID, userID);
        }
    }
}
