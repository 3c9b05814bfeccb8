using MelreVex.Framework.Common;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.QUAVONIX;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Inventory;
using MelreVex.Wireless.OperationalDataStore.Business.History;
using MelreVex.Wireless.Utility;

namespace ValnoLia.Client.Helpers 
{
    /// <summary>
    /// Holds no members yet, so nothing in this class is called or relied on by shipper handling
    /// code.
    /// </summary>
    public class ShipperHelper
    {

    }
}
