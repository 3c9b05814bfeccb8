// Part of the WAS server stand-in (stubs/WasServer): the register's trade-in (J36).
// ITradeIn.GetGradeCodes answers a product's trade-in grades with their values (tr_TradeInValues
// beside wc_GradeCode's active grades, Database/25_salesservices.sql). The trade-in's serial scanner
// (095 TradeInScannerDriver) is answered by the inventory's ISerialScannerService (Areas/Inventory).
using System.Data;
using ValnoLia.Contract.TradeIn;
using WasServer.Services;

namespace WasServer.Areas.SalesServices
{
    public class TradeInService : ITradeIn
    {
        public GradeCodeCollection GetGradeCodes(int productId)
        {
            ShellData.Session();
            var codes = new GradeCodeCollection(productId);
            foreach (DataRow row in ShellData.Table("Grades", "SELECT g.Id, g.Name, v.Value FROM tr_TradeInValues v JOIN wc_GradeCode g ON g.Id = v.GradeCodeID " +
                "WHERE v.ProductID = @ProductID AND g.IsActive = 1 ORDER BY g.Id", ShellData.Parameters("ProductID", productId)).Rows)
                codes.Add(new GradeCode { Id = (int)row["Id"], Name = (string)row["Name"], Value = (decimal)row["Value"] });
            return codes;
        }
    }
}
