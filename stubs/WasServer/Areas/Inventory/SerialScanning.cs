// Part of the WAS server stand-in (stubs/WasServer): the serial scanner's set-up (026
// ISerialScannerService, J67, called by 095's drivers): the product's stock at the store
// (inv_Stock) and its serial fields (inv_ProductSerialInfo, Database/22_inventory.sql). The serial
// checks themselves are IProductManager's (Areas/Products/ProductManagerService.cs), and the
// drivers' allowed-serials list (sp_IsSerialAllowedList) answers that it has none to offer.
using System.Data;
using ValnoLia.SerialInventoryScanner.Contract;
using WasServer.Services;

namespace WasServer.Areas.Inventory
{
    public class SerialScannerService : ISerialScannerService
    {
        public DataSet GetScannerOptionsData(ScannerSetUpRequest request)
        {
            ShellData.Session();
            var answer = new OptionsDataSchema();
            var parameters = new object[] { "ProductID", request.Product, "StoreID", request.Store };
            ShellData.Fill(answer.OptionsDataResponse, "SELECT CAST(IFNULL(SUM(Quantity), 0) AS INT) AS ProductQuantity FROM inv_Stock WHERE ProductID = @ProductID AND StoreID = @StoreID", parameters);
            ShellData.Fill(answer.Products_SerialInfo, "SELECT * FROM inv_ProductSerialInfo WHERE ProductID = @ProductID AND Active = 1 ORDER BY Number", parameters);
            answer.AcceptChanges();
            return answer;
        }
    }
}
