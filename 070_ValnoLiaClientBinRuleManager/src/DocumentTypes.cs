/*
 * Names document kinds with fixed, non-contiguous integer codes.
 */
namespace ValnoLia.Client.BinRuleManager
{
    internal enum DocumentTypes
    {
        /// <summary>
        /// Zero, so an unassigned value defaults to Undefined.
        /// </summary>
        Undefined = 0,
        POReceiving = 2,
        CustomerReturn = 4,
        IAAdd = 5,
        IASub = 6,
        ReturnShipping=10,
        ReturnShippingReceive=13,
        Sale=18
    }
}
