/*
 * Reads stock lists and reads or sets the lock (block) state of a location through two services.
 * The list methods fill one InvStockRequest row with the location, field list and flags, send it
 * through the configured DocumentFacade and merge the reply into InvStockResponseSchema. The lock
 * methods fill one InvStockLock row and all go through CallStockLockService, which sends it and
 * merges the reply into InvStockLockSchema. LockStock and UnLockStock are thin wrappers that pass
 * lock id 0.
 */
using System.Data;
using ValnoLia.Documents.Client.Common.Stock;
using ValnoLia.Documents.Contract.InvAdjustment;
using ValnoLia.Documents.Client.Common;
using wscommon;
using WirelessClient;


namespace ValnoLia.Documents.Client.Common.Stock
{
    public class StockListManager
    {
        /// <summary>
        /// Identifiers that select the list and lock operations on the server; each method here
        /// passes one of them to Run.
        /// </summary>
        static string Service_StockGetList = "8EA14E01-C828-4C34-AA19-250CFA3E34BC";
        static string Service_StockLock = "E7F9C47E-2979-4557-AE8F-DA95D8FB6844";

        public DataSet StockGetList(int LocationId, int ReconciliationTypeId)
        {
            InvStockFilterSchema wsDataSet = new InvStockFilterSchema();
            InvStockFilterSchema.InvStockRequestRow wsRow = (InvStockFilterSchema.InvStockRequestRow)wsDataSet.InvStockRequest.NewRow();
            // LocationList ends with a pipe, so location 42 becomes "42|".
            wsRow.LocationList = LocationId.ToString() + '|';
            // This overload requests the reconciliation type given by the ReconciliationTypeId
            // argument.
            wsRow.ReconciliationType = ReconciliationTypeId;
            // FieldList names the columns to return, separated by commas with a trailing comma.
            // This overload adds Serial, systemCategory, inventoryType and cost to the
            // product-location columns.
            wsRow.FieldList = "LocationID,ProductID,LastVersionID,UPC,Description,Serial,BinId,GradeCodeId,systemCategory,inventoryType,cost,";
            // Every list request in this class sends ShowInTransfer and TrimRow as 0.
            wsRow.ShowInTransfer = 0;
            wsRow.TrimRow = 0;
            wsDataSet.InvStockRequest.AddInvStockRequestRow(wsRow);
            DataSet dtInput = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(Service_StockGetList, wsDataSet);
            DataSet dOutput = new InvStockResponseSchema();
            dOutput.Merge(dtInput);
            return dOutput;
        }

        /// <summary>
        /// Sets neither ReconciliationType nor ProductId, so those columns keep their defaults in
        /// the request.
        /// </summary>
        public DataSet GetProductLocationList(int LocationId)
        {
            InvStockFilterSchema wsDataSet = new InvStockFilterSchema();
            InvStockFilterSchema.InvStockRequestRow wsRow = (InvStockFilterSchema.InvStockRequestRow)wsDataSet.InvStockRequest.NewRow();
            wsRow.LocationList = LocationId.ToString() + '|';
            wsRow.FieldList = "LocationID,ProductID,LastVersionID,UPC,Description,BinId,GradeCodeId,";
            wsRow.ShowInTransfer = 0;
            wsRow.TrimRow = 0;
            wsDataSet.InvStockRequest.AddInvStockRequestRow(wsRow);
            DataSet dtInput = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(Service_StockGetList, wsDataSet);
            DataSet dOutput = new InvStockResponseSchema();
            dOutput.Merge(dtInput);
            return dOutput;
        }
        /// <summary>
        /// Same request as the one-argument overload, plus ReconciliationType 0 and a ProductId
        /// that narrows it to one product.
        /// </summary>
        public DataSet GetProductLocationList(int LocationId, int ProductId)
        {
            InvStockFilterSchema wsDataSet = new InvStockFilterSchema();
            InvStockFilterSchema.InvStockRequestRow wsRow = (InvStockFilterSchema.InvStockRequestRow)wsDataSet.InvStockRequest.NewRow();
            wsRow.LocationList = LocationId.ToString() + '|';
            wsRow.ReconciliationType = 0;
            wsRow.FieldList = "LocationID,ProductID,LastVersionID,UPC,Description,BinId,GradeCodeId,";
            wsRow.ShowInTransfer = 0;
            wsRow.TrimRow = 0;
            wsRow.ProductId = ProductId;
            wsDataSet.InvStockRequest.AddInvStockRequestRow(wsRow);
            DataSet dtInput = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(Service_StockGetList, wsDataSet);
            DataSet dOutput = new InvStockResponseSchema();
            dOutput.Merge(dtInput);
            return dOutput;
        }

        /// <summary>
        /// Shared by all lock calls. It sends the row and copies the reply into a new
        /// InvStockLockSchema so callers get typed tables.
        /// </summary>
        private static DataSet CallStockLockService(InvStockLockSchema dataSet)
        {
            DataSet dtInput = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(Service_StockLock, dataSet);
            DataSet dOutput = new InvStockLockSchema();
            dOutput.Merge(dtInput);
            return dOutput;
        }

        /// <summary>
        /// Sends only LocationId; the reply carries the status that IsStockBlocked reads.
        /// </summary>
        public static DataSet GetStockBlockStatus(int locationId)
        {
            InvStockLockSchema wsDataSet = new InvStockLockSchema();
            InvStockLockSchema.InvStockLockRow wsRow = (InvStockLockSchema.InvStockLockRow)wsDataSet.InvStockLock.NewRow();

            wsRow.LocationId = locationId;
            wsDataSet.InvStockLock.AddInvStockLockRow(wsRow);

            return CallStockLockService(wsDataSet);
        }

        public static bool IsStockBlocked(int locationId)
        {
            bool result = false;
            DataSet dtOutput = GetStockBlockStatus(locationId);
            // Reads the second column of the first row of the second table and casts it to int. A
            // value of 1 means blocked; 0 or any other value means not blocked. An empty table
            // throws, and the cast requires the value to be a boxed int.
            int blocked = (int)dtOutput.Tables[1].Rows[0][1];
            if (blocked == 1)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Sets IsBlock to 1 or 0 from block and tags the change with lockID.
        /// </summary>
        public static DataSet SetStockBockStatus(int locationId, bool block, int lockID)
        {
            InvStockLockSchema wsDataSet = new InvStockLockSchema();
            InvStockLockSchema.InvStockLockRow wsRow = (InvStockLockSchema.InvStockLockRow)wsDataSet.InvStockLock.NewRow();

            wsRow.LocationId = locationId;
            wsRow.IsBlock = block ? 1 : 0;
            wsRow.LockID = lockID;

            wsDataSet.InvStockLock.AddInvStockLockRow(wsRow);

            return CallStockLockService(wsDataSet);
        }

        /// <summary>
        /// Limits the block change to one reconciliation type and to a bin list that is passed
        /// through as given.
        /// </summary>
        public static DataSet SetStockBlockStatus(int locationId, bool block, int reconciliationTypeID, string binIDs)
        {
            InvStockLockSchema wsDataSet = new InvStockLockSchema();
            InvStockLockSchema.InvStockLockRow wsRow = wsDataSet.InvStockLock.NewInvStockLockRow();

            wsRow.LocationId = locationId;
            wsRow.IsBlock = block ? 1 : 0;
            wsRow.ReconciliationTypeID = reconciliationTypeID;
            wsRow.BinIDs = binIDs;
            wsDataSet.InvStockLock.AddInvStockLockRow(wsRow);

            return CallStockLockService(wsDataSet);
        }
        /// <summary>
        /// Limits the block to departments, categories and bins. SystemCategoryID is written only
        /// when systemCategory has a value, so null leaves that column at its default.
        /// </summary>
        public static DataSet SetStockBlockStatus(int locationId, bool block, string departmentIDs, string categoryIDs,string binIDs, int? systemCategory)
        {
            InvStockLockSchema wsDataSet = new InvStockLockSchema();
            InvStockLockSchema.InvStockLockRow wsRow = wsDataSet.InvStockLock.NewInvStockLockRow();

            wsRow.LocationId = locationId;
            wsRow.IsBlock = block ? 1 : 0;
            wsRow.DepartmentIDs = departmentIDs;
            wsRow.CategoryIDs = categoryIDs;
            wsRow.BinIDs = binIDs;
            if (systemCategory.HasValue)
                wsRow.SystemCategoryID = systemCategory.Value;
            wsDataSet.InvStockLock.AddInvStockLockRow(wsRow);

            return CallStockLockService(wsDataSet);
        }

        /// <summary>
        /// Blocks with lock id 0; UnLockStock below makes the same call with block set to false.
        /// </summary>
        public static void LockStock(int locationId)
        {
            SetStockBockStatus(locationId, true, 0);
        }

        public static void UnLockStock(int locationId)
        {
            SetStockBockStatus(locationId, false, 0);
        }
    }
}
