using ValnoLia.Documents.UI.Components.Document.Control;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using WirelessClient;

namespace ValnoLia.Documents.UI.Components.Document.InvAdjustment.Forms
{
    /// <summary>
    /// Fills the multi-selection combos of the reconciliation forms from the server lists.
    /// </summary>
    internal static class ComboGridControlHelper
    {
        /// <summary>
        /// Requests the bin list (spOLRBinList, as the report screens do) and fills the combo when
        /// the response arrives: one item per bin, shown by Name and keyed (Tag) by Id, all checked.
        /// A failed request leaves the combo empty.
        /// </summary>
        public static void FillBins(ComboGridControl combo, string caption, bool includeAllRecord, bool activeOnly)
        {
            combo.Caption = caption;
            combo.SetColum(new string[] { caption });
            combo.Reset();

            var request = new wscommon.RequestMessage("sp_execute", "spOLRBinList");
            request.addParameter("pIsActive", activeOnly ? 1 : 0);
            request.addParameter("pIncludeAllRecord", includeAllRecord ? 1 : 0);
            request.addReturnTable("spOLRBinList");

            var dataAccess = new WirelessBaseForm();
            dataAccess.SendRequest(new WirelessBaseForm.onResponseFunctionPointer(response => OnBinsLoaded(combo, response)), request.ToString());
        }

        private static void OnBinsLoaded(ComboGridControl combo, string response)
        {
            try
            {
                var responseMessage = wscommon.ResponseMessage.RestoreObject(response);
                using (var dataSet = new DataSet())
                {
                    dataSet.ReadXml(new StringReader(responseMessage.Data));
                    DataTable bins = dataSet.Tables["spOLRBinList"];
                    if (bins == null)
                        return;

                    foreach (DataRow row in bins.Rows)
                    {
                        ListViewItem item = new ListViewItem(new string[] { Convert.ToString(row["Name"]) });
                        item.Tag = row["Id"];
                        combo.Control.Items.Add(item);
                    }
                }
                combo.SelectAll();
            }
            catch (Exception e)
            {
                ApplicationClient.WriteExceptionToLog(e);
            }
        }
    }
}
