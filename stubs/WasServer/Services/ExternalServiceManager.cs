// Part of the WAS server stand-in (stubs/WasServer): IExternalServiceManager, the properties of
// one of the company's external services (ww_ExternalServiceProperties, Database/02_shell.sql;
// the company's, so LocationID 0). 088's AuthenticationService asks it too, through the
// SimpleInjector container (Program registers it).
using System;
using System.Data;
using System.Linq;
using MelreVex.Wireless.Service.Facade.Interfaces;
using Service.Facade.Interfaces.EntityBase;
using WasServer.Sql;

namespace WasServer.Services
{
    public class ExternalServiceManager : IExternalServiceManager
    {
        public ExternalServiceProperties[] GetExternalServiceProperties(string serviceCode)
        {
            return Database.Fill("SELECT ServiceCode, PropertyName, PropertyValue FROM ww_ExternalServiceProperties WHERE ServiceCode = @ServiceCode ORDER BY PropertyName",
                    CommandType.Text, ShellData.Parameters("ServiceCode", serviceCode)).Tables[0].Rows.Cast<DataRow>()
                .Select(r => new ExternalServiceProperties
                {
                    ServiceCode = Convert.ToString(r["ServiceCode"]),
                    PropertyName = Convert.ToString(r["PropertyName"]),
                    PropertyValue = r.IsNull("PropertyValue") ? null : Convert.ToString(r["PropertyValue"]),
                }).ToArray();
        }
    }
}
