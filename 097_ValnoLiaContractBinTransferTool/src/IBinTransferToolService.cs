/*
 * Declares a service contract with a single save operation that takes no arguments.
 */
namespace ValnoLia.Contract.BinTransferTool
{
    //------------------------------SERVICE INTERFACE----------------------//
    public interface IBinTransferToolService
    {
        /// <summary>
        /// Returns nothing, so callers receive no result from this call.
        /// </summary>
        void SaveMaintenanceDocument();
    }
}
