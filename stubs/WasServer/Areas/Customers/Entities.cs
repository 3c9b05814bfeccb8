// Part of the WAS server stand-in (stubs/WasServer): the entity queries of the customer screens
// (IBusiniessEntityService.GetItems): "States", the address pickers' states (table States), answered
// as a collection of the client's entity filled from the rows' columns; "BodyStyles", the phone
// chooser's body styles (table pc_BodyStyles); "Product", the activation screen's handset by its ID
// (ps_Products; no product category is kept, so none is answered).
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
                "SELECT ID, UPC, ShortDescription, SystemCategory FROM ps_Products WHERE ID = @id", CommandType.Text, ShellData.Parameters("id", example?.ID ?? 0)).Tables[0]);
        }

        [EntityQuery("BodyStyles")]
        public static ServiceMessage BodyStyles(ServiceMessage query)
        {
            return ShellData.Entities("BodyStyles", typeof(Business.Entities.Product.BodyStyle),
                Database.Fill("SELECT BodyStyleID, BodyStyleName FROM pc_BodyStyles ORDER BY BodyStyleID", CommandType.Text).Tables[0]);
        }
    }
}
