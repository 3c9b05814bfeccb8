using System;

namespace MelreVex.Was.Core.Dal
{
    /// <summary>
    /// The application versions of the WAS database (see WasDatabase: the layer is not rebuilt,
    /// every call fails).
    /// </summary>
    internal static class WirelessVersion
    {
        internal static WirelessVersionItem GetWirelessVersionItemByID(WirelessConsumerItem wirelessConsumer, Int32 wirelessVersionItemID)
        {
            throw WasDatabase.Unavailable("Read version");
        }
    }
}
