/*
 * Runs one service with a null request and returns its raw DataSet unchanged, with no typed schema
 * merge.
 */
using System.Data;

namespace ValnoLia.Documents.Client.Common.EStatuses
{
    public class GetEStatusesManager
    {
        private const string service_GetEStatuses = "82F46170-433C-4108-9D53-E50690458B06";

        public static DataSet GetEStatuses()
        {
            DocumentFacade facade = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();
            return facade.Run(service_GetEStatuses, null);
        }
    }
}
