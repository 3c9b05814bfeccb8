// Part of the WAS server stand-in (stubs/WasServer): the tax codes manager (J79), on
// ps_TaxCodes (Database/20_sales.sql): the entity query "TaxCodes" (every code, active or not, as
// Ps_TaxCodesItem) and the save of the manager's changed codes, which it sends as the entity
// message "FLCollection" (new codes added, changed ones stored; a short name used twice refused).
// Only tax codes are saved this way here: another kind of collection is refused (the only other sender,
// 077's frmCarrierDealerCodesAdd, is opened by nothing; dealer codes are kept through the carriers form).
using System;
using System.Data;
using BusinessBase;
using MelreVex.Business;
using MelreVex.Wireless.Service;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Products
{
    public static class TaxCodes
    {
        [EntityQuery("TaxCodes")]
        public static ServiceMessage List(ServiceMessage query)
        {
            ShellData.Session();
            return ShellData.Entities("TaxCodes", typeof(Ps_TaxCodesItem),
                Database.Fill("SELECT ID, ID AS LastVersionID, TaxShortName, Active FROM ps_TaxCodes ORDER BY ID", CommandType.Text).Tables[0]);
        }

        [EntityQuery("FLCollection")]
        public static ServiceMessage Save(ServiceMessage query)
        {
            ShellData.Session();
            foreach (Entity item in (FLCollection)query.GetValue("FLCollection"))
            {
                var code = item as Ps_TaxCodesItem;
                if (code == null)
                    throw new NotSupportedException("Only tax codes are saved as a collection on this server.");
                var values = ShellData.Parameters("ID", code.ID, "Name", (code.TaxShortName ?? string.Empty).Trim(), "Active", code.Active ?? "Y");
                if (Database.Fill("SELECT 1 FROM ps_TaxCodes WHERE TaxShortName = @Name AND ID <> @ID", CommandType.Text, values).Tables[0].Rows.Count > 0)
                    throw new MelreVex.Wireless.WirelessException("The tax code " + values["Name"] + " exists already.");
                // A state is flags: a new code edited is New and Modified.
                if ((item.ItemState & ItemStateEnum.Deleted) != 0)
                    continue;
                if ((item.ItemState & ItemStateEnum.New) != 0)
                    Database.Execute("INSERT INTO ps_TaxCodes (TaxShortName, Active) VALUES (@Name, @Active)", CommandType.Text, values);
                else if ((item.ItemState & ItemStateEnum.Modified) != 0)
                    Database.Execute("UPDATE ps_TaxCodes SET TaxShortName = @Name, Active = @Active WHERE ID = @ID", CommandType.Text, values);
            }
            return null;
        }
    }
}
