
/*
 * Declares a delegate type for handlers that receive a WirelessDetail and return nothing.
 */
namespace ValnoLia.Documents.SerialInventoryScanner
{
    public delegate void OnСancelDelegate(WirelessDetail detail);
}
