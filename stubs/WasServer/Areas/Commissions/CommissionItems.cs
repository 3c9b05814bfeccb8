// Part of the WAS server stand-in (stubs/WasServer): the commission items (what a commission is paid
// on: 072's CommissionItemDictionary fixes service plans as 1 and plan options as 5), the rows of
// CommissionItemTypes (Database/27_commissions.sql), which 072's InternalServicePlanManager asks
// IServicePlanManager (Areas/Carriers/ServicePlanManager.cs) for.
using System;
using System.Data;
using System.Linq;
using MelreVex.Wireless.Contract.ServicePlanManagements;
using MelreVex.Wireless.Contracts.CommissionTools;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Commissions
{
    public static class CommissionItems
    {
        public static GetCommissionItemTypeOutMsg Types()
        {
            ShellData.Session();
            return new GetCommissionItemTypeOutMsg
            {
                CommissionItemTypes = Database.Fill("SELECT ID, Name FROM CommissionItemTypes ORDER BY ID", CommandType.Text, null).Tables[0].Rows.Cast<DataRow>()
                    .Select(r => new CommissionItemType { ID = Convert.ToInt32(r["ID"]), Name = r["Name"].ToString() }).ToArray()
            };
        }
    }
}
