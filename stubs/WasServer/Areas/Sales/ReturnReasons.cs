// Part of the WAS server stand-in (stubs/WasServer): IBinRuleManagerService.GetList, the reasons
// the register offers for returned items (the returns' lists are answered here,
// the other document types' bin rules and their Modify in Areas/Inventory/BinRules.cs). Its tables in order: the rules' column captions (none), the
// document type's return reasons (sl_ReturnReasons list 1), its codes (none), the trade-in
// reasons (list 3) and the FRU reasons (list 4); each reason ID, L1 (1 offered, 2 the default),
// ReasonCodeName, IsActive.
using System;
using System.Collections.Generic;
using System.Data;
using ValnoLia.BinRuleManager.Contract;
using WasServer.Sql;

namespace WasServer.Areas.Sales
{
    public class ReturnReasons : IBinRuleManagerService
    {
        public DataSet GetList(int DocumentTypeID)
        {
            if (DocumentTypeID != 4 && DocumentTypeID != -1)
                return Inventory.BinRules.GetList(DocumentTypeID);
            var result = new DataSet("BinRules");
            var captions = result.Tables.Add("Captions");
            captions.Columns.Add("FieldName", typeof(string));
            captions.Columns.Add("FieldCaption", typeof(string));
            foreach (var list in new[] { 1, 2, 3, 4 })
            {
                var table = Database.Fill("SELECT ID, L1, ReasonCodeName, IsActive FROM sl_ReturnReasons WHERE DocumentTypeID = @DocumentTypeID AND ListNo = @ListNo " +
                                          "ORDER BY ReasonCodeName", CommandType.Text,
                    new Dictionary<string, object> { { "DocumentTypeID", DocumentTypeID }, { "ListNo", list } }).Tables[0];
                table.TableName = "List" + list;
                result.Tables.Add(table.Copy());
            }
            return result;
        }

        public string Modify(DataTable dt, string UserName) => Inventory.BinRules.Modify(dt);

        public string ModifyCodes(DataTable dt, string UserName) => Inventory.BinRules.ModifyCodes(dt);

        public bool Used(Guid ReasonCodeID) => Inventory.BinRules.Used(ReasonCodeID);
    }
}
