// Part of the WAS server stand-in (stubs/WasServer): IConfigurationService, the server's web
// configuration values (the web applications' addresses the client opens, e.g.
// "ScheduleManagerWebUrl", "DealerProcessingChargeWebUrl") on Database/23_backoffice.sql's
// ww_WebConfiguration; null for a name that is not set.
using System.Data;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.BackOffice
{
    public class ConfigurationService : IConfigurationService
    {
        public string GetWebConfigurationByName(string name)
        {
            var rows = Database.Fill("SELECT Value FROM ww_WebConfiguration WHERE Name = @Name", CommandType.Text, ShellData.Parameters("Name", name)).Tables[0].Rows;
            return rows.Count == 0 || rows[0].IsNull(0) ? null : (string)rows[0][0];
        }
    }
}
