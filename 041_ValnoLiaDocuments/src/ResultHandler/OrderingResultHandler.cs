/*
 * The handler that ResultHandlerFactory returns for the purchase order, return, inventory, store
 * transfer and invoicing documents. Restore and save only call the document's OnRestore or OnSave
 * hook and report success, and void just returns true; the result set is never read.
 */
using System.Data;

namespace ValnoLia.Documents.ResultHandler
{
    public class OrderingResultHandler : IResultHandler
    {
        /// <summary>
        /// The constructor is internal, so code outside this assembly cannot build one directly.
        /// </summary>
        internal OrderingResultHandler()
        {

        }
        #region IResultHandler Members

        public bool RestoreHandler(WirelessDocument doc, DataSet result)
        {
            doc.OnRestore();
            return true;
        }


        public bool SaveHandler(WirelessDocument doc, DataSet result)
        {
            doc.OnSave();
            return true;
        }

        public bool VoidHandler(WirelessDocument doc, DataSet result)
        {
            return true;
        }
        #endregion
    }
}
