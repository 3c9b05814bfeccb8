// Part of the WAS server stand-in (stubs/WasServer): the carrier's postpaid product catalog that
// 077's PostpaidProductCatalogExport exports to Excel (J84). ITMOService.ExportGetInfo
// answers the catalog rows kept for the named carrier (tmo_ProductCatalog, Database/26_products.sql);
// the carrier's own catalog feed is outside this stand-in, so the rows are what is stored.
using ValnoLia.Contract.DRANONO;
using WasServer.Services;

namespace WasServer.Areas.Products
{
    public class TMOService : ITMOService
    {
        public DRANONOExportSchema ExportGetInfo(string Carrier)
        {
            ShellData.Session();
            var answer = new DRANONOExportSchema();
            ShellData.Fill(answer.TMOProductCatalog,
                "SELECT ProductType, ProductCode, IsBundledPlan, IncludedPOCode, IncludedPOMRC, IsValuePlan, IsBanLevelSOCPO " +
                "FROM tmo_ProductCatalog WHERE Carrier = @Carrier ORDER BY ProductType, ProductCode", "Carrier", Carrier);
            answer.AcceptChanges();
            return answer;
        }
    }
}
