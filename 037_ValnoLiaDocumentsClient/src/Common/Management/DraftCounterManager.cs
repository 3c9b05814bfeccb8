/*
 * Counts draft documents for one process, store and user by running the draft counter service.
 * Each returned row becomes one ActionID-to-DraftCount dictionary entry. The Process overload only
 * unwraps process.ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ValnoLia.Documents.Client.Management;
using ValnoLia.Documents.Contract;

namespace ValnoLia.Documents.Client.Common.Management
{
    public class DraftCounterManager
    {
        #region Fields

        private const string service_DraftCounter = "7F06697E-A82D-4C3A-9926-CCBC447A2CAF";

        #endregion

        #region Public Methods

        public static Dictionary<int, int> GetDraftCount(Process process, int storeCode, int userVerID)
        {
            return GetDraftCount(process.ID, storeCode, userVerID);
        }

        public static Dictionary<int, int> GetDraftCount(
            int processID, int storeCode, int userVerID)
        {
            Dictionary<int, int> result = new Dictionary<int, int>();

            DraftCounterSchema request = new DraftCounterSchema();
            // The row takes process, user and store in that order, which differs from the order of
            // the method's parameters.
            request.Process.AddProcessRow(processID, userVerID, storeCode);

            DocumentFacade facade = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();
            DataSet ds = facade.Run(service_DraftCounter, request);
            
            DraftCounterSchema dset = new DraftCounterSchema();
            try
            {
                // Unknown tables or columns in the reply make Merge throw
                // InvalidOperationException, which propagates to the caller.
                dset.Merge(ds, false, MissingSchemaAction.Error);
            }
            catch (InvalidOperationException e)
            {
                throw e;
            }
            DraftCounterSchema.DraftCounterDataTable dtable = dset.DraftCounter;

            // No rows yields an empty dictionary, never null.
            if (dtable.Rows.Count == 0)
            {
                return result;
            }

            foreach (DraftCounterSchema.DraftCounterRow row in dtable.Rows)
            {
                // Dictionary.Add throws ArgumentException if two rows carry the same ActionID.
                result.Add(row.ActionID, row.DraftCount);
            }

            return result;
        }

        #endregion
    }
}
