// Part of the WAS server stand-in (stubs/WasServer): the bins and grade codes dictionaries (J71)
// that 106's BinAndGradeCodesForm and 015's bin transfer tool read and edit. IBinsService keeps
// inv_Bins (Database/26_products.sql), IGradeCodesService wc_GradeCode (22_inventory.sql). Modify
// with ID -1 creates the row and answers it with its new ID first; Used answers 2 (used elsewhere)
// for a bin or grade code stock is kept under, else 0.
using System.Data;
using ValnoLia.BinAndGradeCodes.Contract.SelectBins;
using ValnoLia.BinAndGradeCodes.Contract.SelectGradeCodes;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Products
{
    public class BinsService : IBinsService
    {
        public BinsSchema GetList(bool ShowHidden, bool Active)
        {
            ShellData.Session();
            var answer = new BinsSchema();
            ShellData.Fill(answer.BinDictionary, "SELECT ID, Name, IsActive, Description FROM inv_Bins " +
                "WHERE (@ShowHidden OR IsHidden = 0) AND (NOT @Active OR IsActive = 1) ORDER BY ID", "ShowHidden", ShowHidden, "Active", Active);
            answer.AcceptChanges();
            return answer;
        }

        public BinsSchema Modify(int ID, string Name, bool IsActive, string Description, string UserName)
        {
            ShellData.Session();
            var values = ShellData.Parameters("ID", ID, "Name", Name, "IsActive", IsActive, "Description", Description ?? "");
            if (ID < 0)
                {
                Database.Execute("INSERT INTO inv_Bins (Name, IsActive, Description) VALUES (@Name, @IsActive, @Description)", CommandType.Text, values);
                values["ID"] = Scalar("SELECT MAX(ID) FROM inv_Bins");
            }
            else
                Database.Execute("UPDATE inv_Bins SET Name = @Name, IsActive = @IsActive, Description = @Description WHERE ID = @ID", CommandType.Text, values);
            var answer = new BinsSchema();
            ShellData.Fill(answer.BinDictionary, "SELECT ID, Name, IsActive, Description FROM inv_Bins WHERE ID = @ID", "ID", values["ID"]);
            answer.AcceptChanges();
            return answer;
        }

        public void Delete(int ID)
        {
            ShellData.Session();
            Database.Execute("DELETE FROM inv_Bins WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", ID));
        }

        public int Used(int ID)
        {
            ShellData.Session();
            return Scalar("SELECT COUNT(*) FROM inv_Stock WHERE BinID = @ID", "ID", ID).ToString() == "0" ? 0 : 2;
        }

        internal static object Scalar(string sql, params object[] nameValues)
        {
            return Database.Fill(sql, CommandType.Text, ShellData.Parameters(nameValues)).Tables[0].Rows[0][0];
        }
    }

    public class GradeCodesService : IGradeCodesService
    {
        public GradeCodesSchema GetList(bool GetActive)
        {
            ShellData.Session();
            var answer = new GradeCodesSchema();
            ShellData.Fill(answer.GradeCodeDictionary, "SELECT Id AS ID, Name, Description, IsActive, DiscountPercentage, 0 AS IsSystem FROM wc_GradeCode " +
                "WHERE NOT @Active OR IsActive = 1 ORDER BY Id", "Active", GetActive);
            answer.AcceptChanges();
            return answer;
        }

        public GradeCodesSchema Modify(int ID, string Name, bool IsActive, string Description, decimal DiscountPercentage, string UserName)
        {
            ShellData.Session();
            var values = ShellData.Parameters("ID", ID, "Name", Name, "IsActive", IsActive, "Description", Description ?? "", "DiscountPercentage", DiscountPercentage);
            if (ID < 0)
                values["ID"] = BinsService.Scalar("SELECT IFNULL(MAX(Id), 0) + 1 FROM wc_GradeCode");
            Database.Execute("INSERT INTO wc_GradeCode (Id, Name, Description, IsActive, DiscountPercentage) VALUES (@ID, @Name, @Description, @IsActive, @DiscountPercentage) " +
                "ON DUPLICATE KEY UPDATE Name = @Name, Description = @Description, IsActive = @IsActive, DiscountPercentage = @DiscountPercentage", CommandType.Text, values);
            var answer = new GradeCodesSchema();
            ShellData.Fill(answer.GradeCodeDictionary, "SELECT Id AS ID, Name, Description, IsActive, DiscountPercentage, 0 AS IsSystem FROM wc_GradeCode WHERE Id = @ID", "ID", values["ID"]);
            answer.AcceptChanges();
            return answer;
        }

        public void Delete(int ID)
        {
            ShellData.Session();
            Database.Execute("DELETE FROM wc_GradeCode WHERE Id = @ID", CommandType.Text, ShellData.Parameters("ID", ID));
        }

        public int Used(int ID)
        {
            ShellData.Session();
            return BinsService.Scalar("SELECT COUNT(*) FROM inv_Stock WHERE GradeCodeID = @ID", "ID", ID).ToString() == "0" ? 0 : 2;
        }
    }
}
