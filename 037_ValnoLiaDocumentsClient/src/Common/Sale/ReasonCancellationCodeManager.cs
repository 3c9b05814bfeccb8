/*
 * Runs the cancellation code service with a null request and returns the reply DataSet as it is,
 * with no typed merge or checks.
 */
using System.Collections.Generic;
using System.Data;

namespace ValnoLia.Documents.Client.Common.Sale
{
    /// <summary>
    /// Get Cancellation Reason Code List Info
    /// </summary>
    public class ReasonCancellationCodeManager
    {
        #region Fields

        private const string service_ReasonCancellationCode = "1FB37423-3A36-4FC6-855D-9BC536290113";

        #endregion

        #region Public Methods

        public static DataSet GetReasonCancellationCodes()
        {
            DocumentFacade facade = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();
            // A new DocumentFacade is made for each call; none is kept between calls.
            return facade.Run(service_ReasonCancellationCode, null);
        }

        #endregion
    }
}
