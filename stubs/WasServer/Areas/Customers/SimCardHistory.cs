// Part of the WAS server stand-in (stubs/WasServer): a line's SIM cards and phones, as the SIM and
// phone change screens (J49, 077 ActivationSimCardChangeScreen, ActivationESNChangeScreen) list them:
// DACs Accounts.SIMHistory and Accounts.ESHHistory, the rows of simcardHistory and esnHistory
// (Database/21_customers.sql) of the line (LineNumber) in the stores the user may see (Stores),
// newest first, as tables "simCardHistory" and "esnHistory"; a phone's row carries its last sale's
// line (sl_ReceiptItems by serial: SaleReceiptItemsID, price, discount, tax rate and amount, cost; 0
// when never sold), which an exchange returns the phone at. spSIMCardExchange and
// spCellPhoneExchange record a change.
using System;
using System.Collections;
using System.Data;
using System.Linq;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Customers
{
    public static class SimCardHistory
    {
        [Dac("Accounts.SIMHistory")]
        public static object List(object param)
        {
            return History(param, "simCardHistory", "SELECT ID, lineNumber, sim, ProductID, CustomerSim AS CustomerSIM, ChangeDate AS changeDate, Notes AS notes, " +
                                                    "StoreID AS storeID, CreatedUser FROM simcardHistory");
        }

        [Dac("Accounts.ESHHistory")]
        public static object Phones(object param)
        {
            return History(param, "esnHistory", "SELECT ID, lineNumber, esn_imei, phoneModel, ProductID, CustomerPhone, ChangeDate AS changeDate, " +
                                                "ChangeDate AS ChangeDateAbsolute, Notes AS notes, StoreID AS storeID, CreatedUser, SaleReceiptItemsID, UnitPrice, Discount, Tax, " +
                                                "TaxValue, ExtendedPrice, 0 AS TaxMethod, ProductCost, FALSE AS IsSalesTaxOption, TaxValue = 0 AS IsNotTax, FALSE AS IsCompensated, " +
                                                "0 AS FinancedAmount, FALSE AS IsProfitProduct FROM (SELECT h.*, IFNULL(i.ID, 0) AS SaleReceiptItemsID, IFNULL(i.UnitPrice, 0) AS UnitPrice, " +
                                                "IFNULL(i.Discount, 0) AS Discount, IFNULL(IF(i.ExtendedPrice = 0, 0, i.Tax * 100 / i.ExtendedPrice), 0) AS Tax, IFNULL(i.Tax, 0) AS TaxValue, " +
                                                "IFNULL(i.ExtendedPrice, 0) AS ExtendedPrice, IFNULL(p.ProductCost, 0) AS ProductCost FROM esnHistory h " +
                                                "LEFT JOIN sl_ReceiptItems i ON i.ID = (SELECT MAX(x.ID) FROM sl_ReceiptItems x WHERE x.Serial = h.esn_imei AND x.Quantity > 0) " +
                                                "LEFT JOIN ps_Products p ON p.ID = i.ProductID) h");
        }

        static object History(object param, string table, string select)
        {
            var query = (IDictionary)param;
            var stores = string.Join(",", ((IEnumerable)query["Stores"]).Cast<object>().Select(Convert.ToInt32));
            var data = Database.Fill(select + " WHERE lineNumber = @line AND FIND_IN_SET(StoreID, @stores) ORDER BY ID DESC", CommandType.Text,
                ShellData.Parameters("line", Convert.ToInt32(query["LineNumber"]), "stores", stores));
            data.Tables[0].TableName = table;
            return new DataSetResponse(data);
        }
    }
}
