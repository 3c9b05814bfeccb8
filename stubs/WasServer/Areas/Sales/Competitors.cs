// Part of the WAS server stand-in (stubs/WasServer): the competitors a price-match coupon names
// (J22), ICompetitorService (058's competitor list) on coup_Competitors
// (20b_salesflow.sql), where the register's competitor choice (spCompetitorList_GetInfo/_Insert)
// finds and adds them too:
//   Load -> every competitor; Save -> the list's added, changed and deleted rows stored, the list
//   answered as stored.
using System;
using System.Data;
using ValnoLia.Contract.Coupons;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Sales
{
    public class CompetitorService : ICompetitorService
    {
        public CouponDataSet Load()
        {
            ShellData.Session();
            var answer = new CouponDataSet();
            ShellData.Fill(answer.Competitors, "SELECT ID, Name, CreatedTS, CreatedUser, ModifiedTS, ModifiedUser FROM coup_Competitors ORDER BY Name");
            answer.AcceptChanges();
            return answer;
        }

        public CouponDataSet Save(CouponDataSet dataSet)
        {
            var user = ShellData.Session().AccountName;
            foreach (CouponDataSet.CompetitorsRow row in dataSet.Competitors.Rows)
            {
                if (row.RowState == DataRowState.Added)
                    Database.Execute("INSERT INTO coup_Competitors (Name, CreatedUser) VALUES (@Name, @User)", CommandType.Text, ShellData.Parameters("Name", row.Name, "User", user));
                else if (row.RowState == DataRowState.Modified)
                    Database.Execute("UPDATE coup_Competitors SET Name = @Name, ModifiedTS = NOW(), ModifiedUser = @User WHERE ID = @ID", CommandType.Text,
                        ShellData.Parameters("Name", row.Name, "User", user, "ID", row.ID));
                else if (row.RowState == DataRowState.Deleted)
                    Database.Execute("DELETE FROM coup_Competitors WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", row["ID", DataRowVersion.Original]));
            }
            return Load();
        }
    }
}
