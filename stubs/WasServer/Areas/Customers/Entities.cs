// Part of the WAS server stand-in (stubs/WasServer): the entity queries of the customer screens
// (IBusiniessEntityService.GetItems): "States", the address pickers' states (table States), answered
// as a collection of the client's entity filled from the rows' columns; "BodyStyles", the phone
// chooser's body styles (table pc_BodyStyles).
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

        [EntityQuery("BodyStyles")]
        public static ServiceMessage BodyStyles(ServiceMessage query)
        {
            return ShellData.Entities("BodyStyles", typeof(Business.Entities.Product.BodyStyle),
                Database.Fill("SELECT BodyStyleID, BodyStyleName FROM pc_BodyStyles ORDER BY BodyStyleID", CommandType.Text).Tables[0]);
        }
    }
}
