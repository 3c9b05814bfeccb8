/*
 * Requests the product category list by sending an sp_execute call for
 * spOfferBook_ProductCategory_GetList that returns table OfferBook_ProductCategory. The reply
 * arrives in onGetReportData, which replaces the inherited dataset: it reads the response XML into
 * a temporary DataSet and merges it column-type-aware, then merges ApplicationClient.dataset on
 * top. A copy taken first lets a failure restore the previous rows.
 */
using System;
using System.Windows.Forms;
using System.Data;
using WirelessClient;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Documents.UI.Components.Document;
using WW.Common.Data;
using wscommon;


namespace ValnoLia.Client.Modules.OfferBookCategory
{
    internal class OfferBookCategoryManager : WirelessBaseForm
    {
        const string service_ProductFeatures = "707630A4-AF8E-4979-ACB1-5EEE57C52961";
        const string service_CustomerProductFeatures = "3A354524-47A2-4BFE-9172-82D79834D578";



        public DataSet LoadFeatures()
        {
            DocumentFacade docFacade = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();
            RequestMessage request = new RequestMessage("sp_execute", "spOfferBook_ProductCategory_GetList");
            request.addReturnTable("OfferBook_ProductCategory");
            if (SendRequest(new onResponseFunctionPointer(onGetReportData), request.ToString()))
            {
                Cursor = Cursors.WaitCursor;
            }
            // Rows arrive through onGetReportData, so the returned dataset holds the response only
            // after that callback has run.
            return dataset;
        }
        private void onGetReportData(string response)
        {
            if (TryResponse(response))
            {
                DataSet backup = null;
                try
                {
                    ResponseMessage wres = ResponseMessage.RestoreObject(response);
                    // The copy is taken before Clear so the catch block can put the old rows back.
                    backup = dataset.Copy();
                    // clear data for this client
                    dataset.EnforceConstraints = false;
                    dataset.Clear();

                    using (DataSet tds = new DataSet())
                    {
                        tds.ReadXml(new System.IO.StringReader(wres.Data));
                        CDataSetUtils.MergeColumnDataTypeAware(dataset, tds);

                    }
                    // With preserveChanges true, rows already in dataset keep their current values
                    // when keys match.
                    dataset.Merge(ApplicationClient.dataset, true);

                }
                catch (Exception ex)
                {
                    // Failures are logged and the data set is restored to its previous content.
                    ApplicationClient.WriteExceptionToLog(ex);
                    // The backup is null if RestoreObject or Copy threw, and dataset is then left
                    // untouched.
                    if (backup != null)
                    {
                        dataset.Clear();
                        dataset.Merge(backup);
                    }
                }
            }
        }
    }


}
