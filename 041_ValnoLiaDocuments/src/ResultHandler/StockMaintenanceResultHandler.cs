/*
 * Handles stock maintenance results. Restore copies SenderCode and ReceiverCode from the first row
 * of the result's StockMaintenance table onto the document, save calls the document's OnSave hook,
 * and void throws. Unlike OrderingResultHandler, restore does not call OnRestore.
 */
using System;
using System.Data;

namespace ValnoLia.Documents.ResultHandler
{
    public class StockMaintenanceResultHandler : IResultHandler
    {
        internal StockMaintenanceResultHandler()
        {

        }

        #region IResultHandler Members

        public bool RestoreHandler(WirelessDocument doc, DataSet result)
        {
            
            //Process Item
            if (result.Tables.Count > 0 && result.Tables["StockMaintenance"].Rows.Count > 0)
            {
                DataRow item = result.Tables["StockMaintenance"].Rows[0];
                if (!Convert.IsDBNull(item["SenderCode"]))
                {
                    // The cast unboxes, so the column must hold an Int32; a boxed value of another
                    // numeric type throws InvalidCastException. A DBNull value leaves the
                    // document's current code as it was.
                    doc.SenderCode = (Int32)item["SenderCode"];
                }
                if (!Convert.IsDBNull(item["ReceiverCode"]))
                {
                    doc.ReceiverCode = (Int32)item["ReceiverCode"];
                }
            }
            // Returns true even when there was no table or row to copy from.
            return true;
        }

        public bool SaveHandler(WirelessDocument doc, DataSet result)
        {
            doc.OnSave();
            return true;
        }

        public bool VoidHandler(WirelessDocument doc, DataSet result)
        {
            throw new Exception("This method is not implemented");
        }

        #endregion
    }
}
