// Part of the WAS server stand-in (stubs/WasServer): the bin rules of 070's bin rule manager (J71),
// answered through the sales area's IBinRuleManagerService (ReturnReasons) for every
// document type but the customer returns' (4) and the bin transfer tool's reasons (-1). GetList's
// tables in the form's order: the location classes' captions (L1-L4), the type's rules
// (inv_BinRules, the form's columns from the eighth on being the classes), and the codes, trade-in
// and FRU lists (the codes are the type's adjustment codes, wc_AdjustmentCode; no trade-in or FRU list is
// kept for these types). Modify and ModifyCodes keep the rows the form sends as changed; a rule is used
// while a kept document names it as its reason code.
using System;
using System.Data;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Inventory
{
    public static class BinRules
    {
        public static DataSet GetList(int documentTypeId)
        {
            var result = new DataSet("BinRules");
            var captions = result.Tables.Add("Captions");
            captions.Columns.Add("FieldName", typeof(string));
            captions.Columns.Add("FieldCaption", typeof(string));
            var classes = new[] { "Store", "Warehouse", "Kiosk", "Corporate" };
            for (var c = 0; c < classes.Length; c++)
                captions.Rows.Add("L" + (c + 1), classes[c]);
            var rules = result.Tables.Add("List1");
            rules.Columns.Add("ID", typeof(Guid));
            rules.Columns.Add("DocumentTypeID", typeof(int));
            rules.Columns.Add("BinID", typeof(int));
            rules.Columns.Add("GradeCodeID", typeof(int));
            rules.Columns.Add("ReasonCodeName", typeof(string));
            rules.Columns.Add("IsActive", typeof(bool));
            rules.Columns.Add("OperationType", typeof(int));
            foreach (var c in new[] { "L1", "L2", "L3", "L4" })
                rules.Columns.Add(c, typeof(int));
            ShellData.Fill(rules, "SELECT * FROM inv_BinRules WHERE DocumentTypeID = @DocumentTypeID ORDER BY BinID", "DocumentTypeID", documentTypeId);
            var codes = result.Tables.Add("Codes");
            foreach (var column in new[] { "ID:Guid", "DocumentTypeID:Int32", "Name:String", "Description:String", "IsActive:Boolean" })
                codes.Columns.Add(column.Split(':')[0], Type.GetType("System." + column.Split(':')[1]));
            ShellData.Fill(codes, "SELECT AdjustmentCodeId AS ID, DocumentTypeId AS DocumentTypeID, Name, Description, IsActive FROM wc_AdjustmentCode " +
                "WHERE DocumentTypeId = @DocumentTypeID ORDER BY Name", "DocumentTypeID", documentTypeId);
            foreach (var list in new[] { "List3", "List4" })
            {
                var empty = rules.Clone();
                empty.TableName = list;
                result.Tables.Add(empty);
            }
            result.AcceptChanges();
            return result;
        }

        public static string Modify(DataTable dt)
        {
            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    Database.Execute("DELETE FROM inv_BinRules WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", row["ID", DataRowVersion.Original].ToString()));
                    continue;
                }
                var values = ShellData.Parameters("ID", row["ID"].ToString());
                foreach (var c in new[] { "DocumentTypeID", "BinID", "GradeCodeID", "ReasonCodeName", "IsActive", "OperationType", "L1", "L2", "L3", "L4" })
                    values[c] = dt.Columns.Contains(c) ? row[c] : DBNull.Value;
                Database.Execute("REPLACE INTO inv_BinRules (ID, DocumentTypeID, BinID, GradeCodeID, ReasonCodeName, IsActive, OperationType, L1, L2, L3, L4) " +
                    "VALUES (@ID, @DocumentTypeID, @BinID, @GradeCodeID, @ReasonCodeName, @IsActive, @OperationType, IFNULL(@L1, 0), IFNULL(@L2, 0), IFNULL(@L3, 0), IFNULL(@L4, 0))",
                    CommandType.Text, values);
            }
            return "";
        }

        public static string ModifyCodes(DataTable dt)
        {
            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    Database.Execute("DELETE FROM wc_AdjustmentCode WHERE AdjustmentCodeId = @ID", CommandType.Text, ShellData.Parameters("ID", row["ID", DataRowVersion.Original].ToString()));
                else
                    Database.Execute("REPLACE INTO wc_AdjustmentCode (AdjustmentCodeId, Name, DocumentTypeId, Description, IsActive) VALUES (@ID, @Name, @DocumentTypeID, IFNULL(@Description, ''), IFNULL(@IsActive, 1))",
                        CommandType.Text, ShellData.Parameters("ID", row["ID"].ToString(), "Name", row["Name"], "DocumentTypeID", row["DocumentTypeID"], "Description", row["Description"], "IsActive", row["IsActive"]));
            }
            return "";
        }

        public static bool Used(Guid reasonCodeId)
        {
            return Convert.ToInt32(Database.Fill("SELECT COUNT(*) FROM inv_Documents WHERE Data LIKE CONCAT('%<ReasonCode>', @ID, '</ReasonCode>%')", CommandType.Text,
                ShellData.Parameters("ID", reasonCodeId.ToString())).Tables[0].Rows[0][0]) > 0;
        }
    }
}
