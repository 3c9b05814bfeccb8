// Part of the WAS server stand-in (stubs/WasServer): the entity queries of the customer screens
// (IBusiniessEntityService.GetItems): "States", the address pickers' states (table States), answered
// as a collection of the client's entity filled from the rows' columns; "BodyStyles", the phone
// chooser's body styles (table pc_BodyStyles); "Product", the activation screen's handset and the
// register's chosen suggested item by its ID (ps_Products, with its stock, cost and taxes in the
// asked store; no product category is kept, so none is answered); "PreCashAccount", the customer
// screen's PreCash account numbers of the asked customer (CustomerPreCashAccounts), and
// "PreCashAccountSave", its changed numbers (of the list's owner, the customer) stored, deleted
// ones removed, answering the stored ones with their IDs.
using System;
using System.Data;
using BusinessBase;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Service;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Customers
{
    public static class Entities
    {
        [EntityQuery("States")]
        public static ServiceMessage States(ServiceMessage query)
        {
            return ShellData.Entities("States", typeof(State), Database.Fill("SELECT ID, Code, Name FROM States ORDER BY Code", CommandType.Text).Tables[0]);
        }

        [EntityQuery("Product")]
        public static ServiceMessage Product(ServiceMessage query)
        {
            var example = query.GetValue("Product") as MelreVex.Business.Ps_ProductsItem;
            return ShellData.Entities("Product", typeof(MelreVex.Business.Ps_ProductsItem), Database.Fill(
                "SELECT p.ID, p.UPC, p.ShortDescription, p.SystemCategory, p.Active, p.InventoryType, p.RetailSalePrice, p.MinSalePrice, p.ProductCost AS CostOnDocument, " +
                "IFNULL(p.TaxCode, 0) AS TaxCode, p.IsTaxable, @store AS StoreId, CAST(IFNULL((SELECT SUM(s.Quantity) FROM inv_Stock s WHERE s.ProductID = p.ID AND s.StoreID = @store), 0) AS SIGNED) AS Quantity, " +
                "IFNULL(CAST(p.TaxCode AS CHAR), '') AS TaxIDs, IFNULL(t.Rate, 0) AS TaxRate, IFNULL(CAST(t.Rate AS CHAR), '') AS TaxValues FROM ps_Products p " +
                "LEFT JOIN (SELECT TaxCodeID, SUM(TaxRate) AS Rate FROM ps_TaxByStore WHERE StoreID = @store GROUP BY TaxCodeID) t ON t.TaxCodeID = p.TaxCode WHERE p.ID = @id",
                CommandType.Text, ShellData.Parameters("id", example?.ID ?? 0, "store", example?.StoreId ?? 0)).Tables[0]);
        }

        [EntityQuery("PreCashAccount")]
        public static ServiceMessage PreCashAccounts(ServiceMessage query)
        {
            var customer = ((PreCashAccountNumbers)query.GetValue("PreCashAccount")).Customer.ForeignKeyID;
            var answer = ShellData.Entities("PreCashAccount", typeof(PreCashAccountNumbers), Database.Fill(
                "SELECT ID, Number FROM CustomerPreCashAccounts WHERE CustomerID = @Customer ORDER BY ID", CommandType.Text, ShellData.Parameters("Customer", customer)).Tables[0]);
            foreach (Entity item in (FLCollection)answer.GetValue("PreCashAccount"))
                item.FastSetValue("Customer", new ForeignKey(customer));
            return answer;
        }

        [EntityQuery("PreCashAccountSave")]
        public static ServiceMessage SavePreCashAccounts(ServiceMessage query)
        {
            var list = (FLCollection)query.GetValue("PreCashAccountSave");
            var saved = new DataTable();
            saved.Columns.Add("ID", typeof(int));
            saved.Columns.Add("Number", typeof(string));
            foreach (PreCashAccountNumbers item in list)
            {
                var values = ShellData.Parameters("ID", item.ID, "Number", item.Number, "Customer", (list.Owner as Customer)?.CustomerID ?? item.Customer?.ForeignKeyID);
                if ((item.ItemState & ItemStateEnum.Deleted) != 0)
                    Database.Execute("DELETE FROM CustomerPreCashAccounts WHERE ID = @ID", CommandType.Text, values);
                else if ((item.ItemState & ItemStateEnum.New) != 0)
                    saved.Rows.Add(Convert.ToInt32(Database.Fill("INSERT INTO CustomerPreCashAccounts (CustomerID, Number) VALUES (@Customer, @Number); SELECT LAST_INSERT_ID()",
                        CommandType.Text, values).Tables[0].Rows[0][0]), item.Number);
                else
                {
                    Database.Execute("UPDATE CustomerPreCashAccounts SET Number = @Number WHERE ID = @ID", CommandType.Text, values);
                    saved.Rows.Add(item.ID, item.Number);
                }
            }
            return ShellData.Entities("PreCashAccountSave", typeof(PreCashAccountNumbers), saved);
        }

        [EntityQuery("BodyStyles")]
        public static ServiceMessage BodyStyles(ServiceMessage query)
        {
            return ShellData.Entities("BodyStyles", typeof(Business.Entities.Product.BodyStyle),
                Database.Fill("SELECT BodyStyleID, BodyStyleName FROM pc_BodyStyles ORDER BY BodyStyleID", CommandType.Text).Tables[0]);
        }
    }
}
