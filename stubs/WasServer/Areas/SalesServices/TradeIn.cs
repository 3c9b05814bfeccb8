// Part of the WAS server stand-in (stubs/WasServer): the register's trade-in (J36).
// ITradeIn.GetGradeCodes answers a product's trade-in grades with their values (tr_TradeInValues
// beside wc_GradeCode's active grades, Database/25_salesservices.sql); ISerialScannerService's
// GetScannerOptionsData, which the trade-in's serial scanner (095 TradeInScannerDriver) asks, answers
// the product's serial fields (tr_SerialFields) and its quantity in stock at the store (inv_Stock).
using System.Data;
using ValnoLia.Contract.TradeIn;
using ValnoLia.SerialInventoryScanner.Contract;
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

    public class SerialScannerService : ISerialScannerService
    {
        public DataSet GetScannerOptionsData(ScannerSetUpRequest request)
        {
            ShellData.Session();
            var answer = new OptionsDataSchema();
            ShellData.Fill(answer.OptionsDataResponse, "SELECT IFNULL(SUM(Quantity), 0) AS ProductQuantity FROM inv_Stock WHERE ProductID = @Product AND StoreID = @Store",
                "Product", request.Product, "Store", request.Store);
            ShellData.Fill(answer.Products_SerialInfo, "SELECT ID, MinLength, MaxLength, Type, IsUnique, IsRequired, Label, IsPrimary, Active, Description, Number, ProductID, SerialID " +
                "FROM tr_SerialFields WHERE ProductID = @Product ORDER BY Number", "Product", request.Product);
            answer.AcceptChanges();
            return answer;
        }
    }
}
