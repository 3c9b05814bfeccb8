// Part of the WAS server stand-in (stubs/WasServer): the invoicing viewer's customer services of
// IServiceFacade.DoProcess (034 InvoicingCustomerChooser, InvoicingViewer), on the customers area's
// customers and CustomerAddressBook (Database/21_customers.sql):
//   customer search (AE046F73)   -> SimilarCustomerSchema.Customers: the customers whose searched
//                                   field starts with the value, with the columns the chooser reads
//   customer addresses (5F6905D2) -> CustomerAddressesResponce: the customer's address book
// and the invoicing grid's product lookup (IProductCatalogService.InvoicingProductLookup, 034
// InvoicingGrid): the ps_Products rows whose code or UPC is the text, at their retail price, with
// the store's stock as their rest; no tax or discount is stored for them (0).
using System.Data;
using ValnoLia.Modules.Contract.Customer;
using ValnoLia.ProductCatalogService.Contract;
using ValnoLia.Service.Contract;
using WasServer.Services;

namespace WasServer.Areas.Inventory
{
    public static class Invoicing
    {
        [DoProcess("AE046F73-0574-482D-89BA-B6FCE4A4DC2E")]
        public static LowResponseMessage Customers(LowRequestMessage request)
        {
            ShellData.Session();
            var search = request.RequestData.Tables["SearchCustomerService"].Rows[0];
            // The chooser's fields (InvoicingCustomerChooser.CustomerSearchCriteriaConvert) and their columns.
            var column = new System.Collections.Generic.Dictionary<string, string> { { "LAST_NAME", "LastName" }, { "COMPANY_NAME", "CompanyName" },
                { "PRIMARY_PHONE", "PrimaryPhone" }, { "SSN", "SSN" }, { "DRIVER_LICENSE", "DriverLicenseNumber" } }[search["FilterField"].ToString()];
            var answer = new SimilarCustomerSchema();
            answer.EnforceConstraints = false;
            // A customer's version is its ID here.
            ShellData.Fill(answer.Customers, "SELECT c.*, c.CustomerID AS LastVersionId FROM customers c WHERE c." + column + " LIKE CONCAT(@Value, '%') ORDER BY c.CustomerID",
                "Value", search["FilterValue"]);
            return ShellData.Answer(answer);
        }

        [DoProcess("5F6905D2-F492-449D-870D-EB0A9E337A13")]
        public static LowResponseMessage Addresses(LowRequestMessage request)
        {
            ShellData.Session();
            var answer = new SimilarCustomerSchema();
            ShellData.Fill(answer.CustomerAddressesResponce, "SELECT * FROM CustomerAddressBook WHERE CustomerId = @CustomerId ORDER BY Id",
                "CustomerId", request.RequestData.Tables["CustomerAddressesRequest"].Rows[0]["CustomerId"]);
            return ShellData.Answer(answer);
        }

        public static ProductCatalogResponse Products(InvoicingLookupRequest request)
        {
            ShellData.Session();
            var answer = new ProductCatalogResponse();
            ShellData.Fill(answer.Product,
                "SELECT ID AS VersionID, CAST(ID AS CHAR) AS Code, UPC, '' AS UPCAlias, UPC AS SKU, '' AS Serial, ShortDescription AS ShortName, ShortDescription AS FullName, " +
                "InventoryType AS InventoryTypeID, SystemCategory AS SystemCategoryID, ProductCost AS Cost, MinSalePrice AS MinPrice, RetailSalePrice AS Price, 0 AS TaxValue, 0 AS Discount, " +
                "CAST(COALESCE((SELECT SUM(s.Quantity) FROM inv_Stock s WHERE s.ProductID = p.ID AND s.StoreID = @Store), 0) AS SIGNED) AS Rest, 0 AS Quantity, 0 AS IsEOL " +
                "FROM ps_Products p WHERE CAST(ID AS CHAR) = @Text OR UPC = @Text ORDER BY ID", "Text", (request.SearchText ?? "").Trim(), "Store", request.LocationId);
            foreach (var product in answer.Product)
                answer.TargetProduct.AddTargetProductRow(product.Code);
            answer.AcceptChanges();
            return answer;
        }
    }
}
