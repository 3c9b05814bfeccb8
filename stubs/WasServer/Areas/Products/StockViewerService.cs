// Part of the WAS server stand-in (stubs/WasServer): the stock viewer (J70).
// IStockViewerService.GetList answers inv_Stock (Database/26_products.sql) with its products'
// UPC and description, filtered by the caller's stores and bins ("1|2|" lists, empty for all),
// product, grade code, reason code, vendor, inventory type and age in days (-1 / empty for any);
// quantities of zero are left out unless ShowAll. The fields list and the display switches shape
// the client's grid, not the rows.
using System;
using ValnoLia.StockViewer.Contract;
using WasServer.Services;

namespace WasServer.Areas.Products
{
    public class StockViewerService : IStockViewerService
    {
        public StockViewerSchema GetList(string LocationList, string BinList, int ProductID, int HighAge, int LowAge, int GradeCodeID, Guid ReasonCodeID,
            int VendorID, int InventoryType, string FieldsList, bool ShowAll, bool SelectMode, bool ShowAddSerial, bool ShowLinkedInformation,
            int AdditionalRecords, string VendorList, bool TrimRows, int BinOperationType)
        {
            ShellData.Session();
            var answer = new StockViewerSchema();
            ShellData.Fill(answer.StockViewer,
                "SELECT s.ProductID, s.ProductID AS ProductVersionID, p.UPC, p.ShortDescription AS Description, p.ShortDescription AS FullDescription, " +
                "p.ShortDescription, s.Serial, NULL AS Serial2, NULL AS Serial3, NULL AS Serial4, s.Quantity, s.BinID, s.GradeCodeID, IFNULL(s.ReasonCodeID, @NoReason) AS ReasonCodeID, p.SystemCategory, " +
                "s.LinkedProductID AS LinkedProduct_ID, s.LinkedProductID AS LinkedProductVersionID, l.UPC AS LinkedUPC, l.ShortDescription AS LinkedDescription, " +
                "s.LinkedSerial AS LinkedSeria_l, CASE WHEN s.LinkedProductID IS NULL THEN NULL ELSE s.BinID END AS LinkedBinID, " +
                "CASE WHEN s.LinkedProductID IS NULL THEN NULL ELSE s.GradeCodeID END AS LinkedGradeCodeID, p.SystemCategory AS LinkedSystemCategory " +
                "FROM inv_Stock s JOIN ps_Products p ON p.ID = s.ProductID LEFT JOIN ps_Products l ON l.ID = s.LinkedProductID " +
                "WHERE (@Locations = '' OR FIND_IN_SET(s.StoreID, @Locations)) AND (@Bins = '' OR FIND_IN_SET(s.BinID, @Bins)) " +
                "AND (@ProductID < 0 OR s.ProductID = @ProductID) AND (@GradeCodeID < 0 OR s.GradeCodeID = @GradeCodeID) " +
                "AND (@ReasonCodeID = @NoReason OR s.ReasonCodeID = @ReasonCodeID) AND (@VendorID < 0 OR s.VendorID = @VendorID) " +
                "AND (@Vendors = '' OR FIND_IN_SET(s.VendorID, @Vendors)) AND (@InventoryType < 0 OR p.InventoryType = @InventoryType) " +
                "AND (@HighAge < 0 OR DATEDIFF(NOW(), s.ReceivedDate) <= @HighAge) AND (@LowAge < 0 OR DATEDIFF(NOW(), s.ReceivedDate) >= @LowAge) " +
                "AND (@ShowAll OR s.Quantity <> 0) ORDER BY s.StoreID, p.ShortDescription, s.Serial",
                "Locations", List(LocationList), "Bins", List(BinList), "ProductID", ProductID, "GradeCodeID", GradeCodeID,
                "ReasonCodeID", ReasonCodeID.ToString(), "NoReason", Guid.Empty.ToString(), "VendorID", VendorID, "Vendors", List(VendorList),
                "InventoryType", InventoryType, "HighAge", HighAge, "LowAge", LowAge, "ShowAll", ShowAll);
            answer.AcceptChanges();
            return answer;
        }

        // "1|2|" (or "1,2") as "1,2"; "-1" or "-2" (all) as empty.
        static string List(string list)
        {
            var items = (list ?? "").Replace('|', ',').Trim(',');
            return items == "-1" || items == "-2" ? "" : items;
        }
    }
}
