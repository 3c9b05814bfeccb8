// Part of the WAS server stand-in (stubs/WasServer): IExternalApiService.
//   GetListOfWsrReports: the web reports menu as JSON (WsrReportsMenu[]: folders with their
//     reports and sub-folders) from ww_WsrReportFolders / ww_WsrReports; null when there is none.
//   MasterData*: the master data's access levels from ww_MasterDataAccess (Kind, Reference,
//     AccessLevelId; 0 locked); an item without a row is open (1). The markets list is
//     ww_MasterDataMarkets. The master-data service itself is not stood in: these are the
//     levels stored for this company.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using global::Service.Facade.Interfaces.Business.Entities;
using global::Service.Facade.Interfaces.Business.Entities.MasterData;
using MelreVex.Wireless.Service.Facade.Interfaces;
using Newtonsoft.Json;
using WasServer.Sql;

namespace WasServer.Services
{
    public class ExternalApiService : IExternalApiService
    {
        const int Open = 1;

        public string GetListOfWsrReports()
        {
            var folders = Database.Fill("SELECT ID, ParentID, Name FROM ww_WsrReportFolders ORDER BY SortOrder, Name", CommandType.Text).Tables[0].Rows.Cast<DataRow>().ToList();
            if (folders.Count == 0) return null;
            var reports = Database.Fill("SELECT FolderID, ReportId, Name, UrlPath FROM ww_WsrReports ORDER BY SortOrder, Name", CommandType.Text).Tables[0].Rows.Cast<DataRow>().ToList();
            Func<object, WsrReportsMenu[]> children = null;
            children = parent => folders.Where(f => Equals(f.IsNull("ParentID") ? null : f["ParentID"], parent))
                .Select(f => new WsrReportsMenu
                {
                    Name = Convert.ToString(f["Name"]),
                    Items = reports.Where(r => Equals(r["FolderID"], f["ID"])).Select(r => new WsrReportsMenuItem
                    {
                        Id = Convert.ToString(r["ReportId"]), Name = Convert.ToString(r["Name"]), UrlPath = Convert.ToString(r["UrlPath"]),
                    }).ToArray(),
                    Folders = children(f["ID"]),
                }).ToArray();
            return JsonConvert.SerializeObject(children(null));
        }

        public ProductRestrictionsProfileDto MasterDataServiceProductRestrictionsDetails(DepartmentItemsDto departmentItems, string olrIdentity, int storeId, string crrn)
        {
            return new ProductRestrictionsProfileDto
            {
                DepartmentItemsAccessLevel = (departmentItems == null || departmentItems.DepartmentItems == null ? new List<string>() : departmentItems.DepartmentItems)
                    .Select(d => new DepartmentAccessLevelDto { DepartmentReference = d, AccessLevelId = Level("Department", d) }).ToList(),
                DepartmentsListAccessLevel = new DepartmentAccessLevelDto { AccessLevelId = Level("DepartmentsList", "") },
            };
        }

        public ItemsRestrictionsProfileDto MasterDataServicePlanGroupRestrictionsDetails(List<string> groupReferences, string olrIdentity, int storeId, string crrn)
        {
            return Items("PlanGroup", groupReferences);
        }

        public ItemsRestrictionsProfileDto MasterDataServicePlanOptionGroupRestrictionsDetails(List<string> groupReferences, string olrIdentity, int storeId, string crrn)
        {
            return Items("PlanOptionGroup", groupReferences);
        }

        public CarrierChannelRestrictionsDto MasterDataCarrierChannelRestrictionsDetails(string carrierChannel, string olrIdentity, int storeId, string crrn)
        {
            return new CarrierChannelRestrictionsDto
            {
                ServicePlan = new AccessLevelDto { AccessLevelId = Level("ServicePlan", carrierChannel ?? "") },
                ServicePlanOption = new AccessLevelDto { AccessLevelId = Level("ServicePlanOption", carrierChannel ?? "") },
            };
        }

        public List<RegionItemDto> MasterDataServiceGetMarketsList(string olrIdentity, int storeId, string crrn)
        {
            var markets = Database.Fill("SELECT RegionName, CarrierIdentifier, IsDefault, MarketId, MarketName FROM ww_MasterDataMarkets ORDER BY RegionName, MarketName",
                CommandType.Text).Tables[0].Rows.Cast<DataRow>();
            return markets.GroupBy(m => new { Region = Convert.ToString(m["RegionName"]), Carrier = Convert.ToString(m["CarrierIdentifier"]) })
                .Select(g => new RegionItemDto
                {
                    RegionName = g.Key.Region,
                    CarrierIdentifier = g.Key.Carrier,
                    IsDefault = g.Any(m => Convert.ToInt64(m["IsDefault"]) != 0),
                    RegionMarkets = g.Select(m => new MarketItemDto { MarketId = Convert.ToString(m["MarketId"]), MarketName = Convert.ToString(m["MarketName"]) }).ToList(),
                }).ToList();
        }

        static ItemsRestrictionsProfileDto Items(string kind, List<string> references)
        {
            return new ItemsRestrictionsProfileDto
            {
                ItemsAccessLevel = (references ?? new List<string>())
                    .Select(r => new ItemAccessLevelDto { Reference = r, AccessLevel = new AccessLevelDto { AccessLevelId = Level(kind, r) } }).ToList(),
            };
        }

        static int Level(string kind, string reference)
        {
            var level = Database.Fill("SELECT AccessLevelId FROM ww_MasterDataAccess WHERE Kind = @Kind AND Reference = @Reference", CommandType.Text,
                ShellData.Parameters("Kind", kind, "Reference", reference)).Tables[0];
            return level.Rows.Count == 0 ? Open : Convert.ToInt32(level.Rows[0][0]);
        }
    }
}
