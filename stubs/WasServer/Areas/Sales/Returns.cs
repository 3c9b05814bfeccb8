// Part of the WAS server stand-in (stubs/WasServer): the receipts a customer return is made from
// (J19), on 20_sales.sql's stored sales (sl_Receipts, sl_ReceiptItems).
//   DoProcess BF28884C (037's CustomerReceiptFinderFacade), ServiceMode 0: the completed sales the
//     filter selects (a receipt number, else the customer and the days from DateFrom to DateTo),
//     in the filter's stores (Stores, else Store; the current location only unless
//     IsReturnFromAllStores) -> Invoices, each with its customer's and store's names and its
//     amount (lines with their tax); a register's own sale has its number as ExternalPOSReceiptID.
//   ServiceMode 1: the lines of the receipt (Invoices' ID) -> Products, each returnable unless a
//     return line already names its receipt and product: a line's Tax is its rate (the store's
//     rates of its product's tax code, as the sale looked it up, else its stored tax over its price;
//     0 for an untaxed line), its TaxValue the stored tax amount (an activated phone's refunds it);
//     a taxed line's tax (sl_SaleReceiptItems) is its tax code at that rate with that amount, which
//     the register works the returned line's tax out from (as a sale's from its TaxValues). An
//     activation line (ACT) has its stored line's carrier, plan, type, term and phone (activations
//     by the receipt and plan), which the returned-activation screen shows. IsAllowedTaxChange is
//     0 only for an activated phone (a serial line of a receipt with an activation), which the
//     register prices again. The receipt's payments (sl_SaleReceiptPayments: PaymentType, Amount)
//     tell the return's tender which refund boxes to open.
//   DAC CashRegister.GetTaxBySaleReceiptItem: the taxes of a sold line (sl_ReceiptItems' ID), as an
//     exchange's returned line (J49's phone change) takes them: each rate of the receipt's store
//     for the line's product's tax code (ps_TaxByStore: its ID, its rate) with its share of the
//     stored tax; none for an untaxed line.
// The procedure spSalesReceipts_GetList (20b_salesflow.sql) answers the receipt itself.
using System;
using System.Data;
using System.Linq;
using ValnoLia.Documents.Contract.Sale;
using ValnoLia.Service.Contract;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Sales
{
    public static class Returns
    {
        [DoProcess("BF28884C-707C-4AA5-8D02-DD688F0A9DB1")]
        public static LowResponseMessage FindReceipts(LowRequestMessage request)
        {
            var answer = new CustomerReceiptChooserSchema { EnforceConstraints = false };
            if (Convert.ToInt32(request.RequestData.Tables["ServiceMode"].Rows[0]["Mode"]) == 1)
            {
                ShellData.Fill(answer.Products,
                    "SELECT i.ID, i.ReceiptID AS TransactionID, i.ProductID, IFNULL(p.UPC, '') AS UPC, IFNULL(i.Description, p.ShortDescription) AS Description, " +
                    "IFNULL(i.ProductType, '') AS ProductType, IFNULL(i.Serial, '') AS Serial, i.Quantity, i.UnitPrice, IFNULL(p.RetailSalePrice, i.UnitPrice) AS RetailSalePrice, " +
                    "IFNULL(p.MinSalePrice, 0) AS MinSalePrice, IFNULL(p.ProductCost, 0) AS ProductCost, i.ExtendedPrice, i.Discount, 0 AS CouponDiscount, " +
                    "IFNULL(IF(i.Tax = 0, 0, IFNULL((SELECT SUM(b.TaxRate) FROM ps_TaxByStore b WHERE b.StoreID = r.StoreID AND b.TaxCodeID = p.TaxCode), " +
                    "100 * i.Tax / i.ExtendedPrice)), 0) AS Tax, i.Tax AS TaxValue, " +
                    "IFNULL(p.TaxCode, 0) AS TaxCode, NOT EXISTS (SELECT 1 FROM sl_ReceiptItems x WHERE x.ReceiptID = i.ReceiptID AND x.ProductType = 'ACT' " +
                    "AND IFNULL(i.ProductType, '') <> 'ACT' AND IFNULL(i.Serial, '') <> '') AS IsAllowedTaxChange, 0 AS valueMethodOfTaxCalculation, 0 AS valueTaxOption, IFNULL(p.Active, 'Y') AS Active, " +
                    "IFNULL(p.SystemCategory, 0) AS SystemCategory, IFNULL(p.InventoryType, 0) AS InventoryType, r.StoreID, 0 AS BundleID, 0 AS IsProfitProduct, " +
                    "0 AS LinkSimFreeSell, 0 AS LinkSimFreeReceive, IFNULL(c.Name, '') AS CarrierName, IFNULL(s.ServicePlanName, '') AS ServicePlanName, " +
                    "IFNULL(ct.Name, '') AS activationTypeName, IFNULL(t.Term, 0) AS contractTerms, IFNULL(a.phoneNumber, '') AS CellPhoneNumber, IFNULL(a.esn_imei, '') AS ESN, " +
                    "IFNULL(a.sim, '') AS SIM, IFNULL(a.phoneModel, '') AS PhoneModel, r.IsFinancing, 0 AS FinancedAmount, 0 AS IsCompensated, " +
                    "i.Quantity > 0 AND NOT EXISTS (SELECT 1 FROM sl_ReceiptItems x WHERE x.TransactionID = i.ReceiptID AND x.ProductID = i.ProductID AND x.Quantity < 0) AS IsCanReturn, " +
                    "0 AS IsReturnPolicyViolated, 0 AS Selected, 0 AS IsExistsDiscounts " +
                    "FROM sl_ReceiptItems i JOIN sl_Receipts r ON r.ReceiptID = i.ReceiptID LEFT JOIN ps_Products p ON p.ID = i.ProductID " +
                    "LEFT JOIN activations a ON i.ProductType = 'ACT' AND a.SaleTransactionID = i.ReceiptID AND a.PlanID = i.ProductID " +
                    "LEFT JOIN Carriers c ON c.ID = a.carrier_id LEFT JOIN ps_ServicePlans s ON s.ID = a.PlanID " +
                    "LEFT JOIN CarrierContractTypes ct ON ct.ID = a.ContractTypeID LEFT JOIN CarrierContractTerms t ON t.ID = a.ContractTermID " +
                    "WHERE i.ReceiptID = @ReceiptID ORDER BY i.ID",
                    "ReceiptID", request.RequestData.Tables["Invoices"].Rows[0]["ID"]);
                foreach (CustomerReceiptChooserSchema.ProductsRow line in answer.Products)
                    if (line.TaxValue != 0)
                        answer.sl_SaleReceiptItems.Addsl_SaleReceiptItemsRow(line.ID, line.TaxCode, line.Tax, (decimal)line.TaxValue);
                var payments = answer.Tables.Add("sl_SaleReceiptPayments");
                payments.Columns.Add("TransactionID", typeof(int));
                payments.Columns.Add("PaymentType", typeof(int));
                payments.Columns.Add("Amount", typeof(decimal));
                ShellData.Fill(payments, "SELECT ReceiptID AS TransactionID, PaymentID AS PaymentType, Amount FROM sl_ReceiptPayments WHERE ReceiptID = @ReceiptID ORDER BY ID",
                    "ReceiptID", request.RequestData.Tables["Invoices"].Rows[0]["ID"]);
                return ShellData.Answer(answer);
            }
            // The chooser merges the receipts' times as UTC (the database's time).
            answer.Invoices.CreatedTSColumn.DateTimeMode = DataSetDateTime.Utc;
            var filter = request.RequestData.Tables["Filter"].Rows[0];
            Func<string, object> value = name => filter.Table.Columns.Contains(name) && !filter.IsNull(name) ? filter[name] : null;
            var number = Convert.ToString(value("ReceiptNum"));
            ShellData.Fill(answer.Invoices,
                "SELECT r.ReceiptID AS ID, r.CreatedOn AS CreatedTS, CAST(r.ReceiptID AS CHAR) AS ExternalPOSReceiptID, r.CustomerID, '' AS ExternalID, '' AS OrderID, " +
                "IFNULL(c.IsNotTax, 0) AS IsNotTax, CONCAT_WS(' ', c.FirstName, c.LastName, c.CompanyName) AS CustomerName, s.Nick AS StoreName, " +
                "(SELECT IFNULL(SUM(i.ExtendedPrice + i.Tax), 0) FROM sl_ReceiptItems i WHERE i.ReceiptID = r.ReceiptID) AS TotalSale " +
                "FROM sl_Receipts r LEFT JOIN customers c ON c.CustomerID = r.CustomerID LEFT JOIN stores s ON s.ID = r.StoreID " +
                "WHERE r.ReceiptType = 'S' AND r.Status = 'COMPLETED' " +
                "AND (@ReceiptNum = '' OR CAST(r.ReceiptID AS CHAR) = @ReceiptNum) " +
                "AND (@ReceiptNum <> '' OR ((@Customer = 0 OR r.CustomerID = @Customer) AND DATE(r.CreatedOn) BETWEEN DATE(@DateFrom) AND DATE(@DateTo) " +
                "AND (@Serial = '' OR EXISTS (SELECT 1 FROM sl_ReceiptItems x WHERE x.ReceiptID = r.ReceiptID AND x.Serial = @Serial)))) " +
                "AND (IFNULL(@Stores, '') = '' OR FIND_IN_SET(r.StoreID, @Stores) > 0) AND (@Store = 0 OR r.StoreID = @Store) " +
                "AND (@AllStores OR r.StoreID = @CurrentLocationID) " +
                "HAVING @ReceiptNum <> '' OR ((@AmountFrom = 0 OR TotalSale >= @AmountFrom) AND (@AmountTo = 0 OR TotalSale <= @AmountTo)) ORDER BY r.ReceiptID DESC",
                "ReceiptNum", number.Trim(), "Customer", value("Customer") ?? 0, "DateFrom", value("DateFrom"), "DateTo", value("DateTo"),
                "Stores", value("Stores"), "Store", value("Store") ?? 0, "AllStores", value("IsReturnFromAllStores") ?? false,
                "CurrentLocationID", value("CurrentLocationID"), "Serial", Convert.ToString(value("Serial")).Trim(),
                "AmountFrom", value("AmountFrom") ?? 0, "AmountTo", value("AmountTo") ?? 0);
            // As a plain data set: the typed one writes its declared schema, without the UTC mode.
            var plain = new DataSet(answer.DataSetName);
            plain.Merge(answer.Invoices);
            return ShellData.Answer(plain);
        }

        [Dac("CashRegister.GetTaxBySaleReceiptItem")]
        public static object SaleItemTaxes(object param)
        {
            var rates = Database.Fill("SELECT b.ID, b.TaxRate, i.Tax FROM sl_ReceiptItems i JOIN sl_Receipts r ON r.ReceiptID = i.ReceiptID " +
                "JOIN ps_Products p ON p.ID = i.ProductID JOIN ps_TaxByStore b ON b.StoreID = r.StoreID AND b.TaxCodeID = p.TaxCode " +
                "WHERE i.ID = @ID AND i.Tax <> 0 ORDER BY b.ID", CommandType.Text, ShellData.Parameters("ID", Convert.ToInt32(param))).Tables[0].Rows.Cast<DataRow>().ToArray();
            var total = rates.Sum(t => Convert.ToDecimal(t["TaxRate"]));
            return rates.Select(t => Tuple.Create(Convert.ToInt32(t["ID"]), Convert.ToDecimal(t["TaxRate"]),
                total == 0 ? 0m : Math.Round(Convert.ToDecimal(t["Tax"]) * Convert.ToDecimal(t["TaxRate"]) / total, 2))).ToArray();
        }
    }
}
