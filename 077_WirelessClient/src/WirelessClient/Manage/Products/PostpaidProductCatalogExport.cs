/*
 * Exports a product catalog table to an Excel workbook, but only when a qualifying bill-payment
 * external service is installed and active; otherwise it shows a message instead. The table and
 * its column names come from a remote service call made through GetService. Columns map schema
 * column names to display headers. The export is started asynchronously while a modal wait dialog
 * is shown, with the dialog's OnWaitFinished handler attached to the helper's ExportFinished
 * event.
 */
using System;
using System.Text;
using MelreVex.Wireless.Client;
using ValnoLia.Contract.DRANONO;

namespace WirelessClient.Manage.Products
{
    public class PostpaidProductCatalogExport
    {
        public void Export()
        {
            
            var showExportButton = false;
            foreach (WW.Common.Data.WirelessDataSet.ww_ExternalServicesRow externalService in ApplicationClient.dataset.ww_ExternalServices)
            {
                // A row qualifies only if its code has the prefix, is not the one excluded code,
                // and both Installed and Active are "Y" in any case. The loop does not stop early,
                // but one match is enough.
                if (externalService.Code.StartsWith("BILLPAYMENT_") && externalService.Code != "BILLPAYMENT_RETINT" && externalService.Installed.ToUpper() == "Y" && externalService.Active.ToUpper() == "Y")
                {
                    showExportButton = true;
                }
            }
            if (showExportButton)
            {
                var service = GetService();
                DRANONOExportSchema schema = service.ServiceOperation(o => o.ExportGetInfo("T-Mobile"));
                ExcelHelper.ExcelHelper helper = new ExcelHelper.ExcelHelper()
                {
                    ReportName = "TMO Product Catalog",
                    ExportColumns = {
                        new ExcelHelper.ExportColumn(schema.TMOProductCatalog.ProductTypeColumn.ColumnName, "Product type"),
                        new ExcelHelper.ExportColumn(schema.TMOProductCatalog.ProductCodeColumn.ColumnName, "Product Code" ),
                        new ExcelHelper.ExportColumn(schema.TMOProductCatalog.IsBundledPlanColumn.ColumnName, "Is Bundled Plan"),
                        new ExcelHelper.ExportColumn(schema.TMOProductCatalog.IncludedPOCodeColumn.ColumnName, "Included PO Code")
                    }
                };
                // This column is built separately so its Format can be set, showing a value of
                // 12.5 as $12.50.
                ExcelHelper.ExportColumn includedPOMRCColumn = new ExcelHelper.ExportColumn(schema.TMOProductCatalog.IncludedPOMRCColumn.ColumnName, "Included PO MRC");
                includedPOMRCColumn.Format = "$####0.00";
                helper.ExportColumns.Add(includedPOMRCColumn);
                helper.ExportColumns.Add(new ExcelHelper.ExportColumn(schema.TMOProductCatalog.IsValuePlanColumn.ColumnName, "Is Value Plan"));
                helper.ExportColumns.Add(new ExcelHelper.ExportColumn(schema.TMOProductCatalog.IsBanLevelSOCPOColumn.ColumnName, "Is BAN Level SOC PO"));
                helper.Table = schema.TMOProductCatalog;

                helper.DoAsyncronously = true;
                MelreVex.Wireless.Client.Common.Dialogs.WaitDialog wait = new MelreVex.Wireless.Client.Common.Dialogs.WaitDialog(ResManager.GetString(ResourceMessage.ExportingToExcel), false, ApplicationClient.Instance);
                // The handler is attached before Export is called, so the finish event can reach
                // the wait dialog.
                helper.ExportFinished += wait.OnWaitFinished;
                // The main form then shows the wait dialog modally until the export signals it has
                // finished.
                helper.Export();
                ((WirelessClient.WirelessBaseForm)ApplicationClient.ApplicationMainForm).DoModal(wait);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.NonBillPaymentOptionRequiredForTmoExport));
            }

        }
        /// <summary>
        /// The service client comes from the current wireless domain's session manager.
        /// </summary>
        private DaldeNo.Api.WirelessSvcClient<ValnoLia.Contract.DRANONO.ITMOService> GetService()
        {
            return MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ITMOService>();
        }
    }
}
