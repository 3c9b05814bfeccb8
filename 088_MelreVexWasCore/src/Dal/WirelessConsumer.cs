namespace MelreVex.Was.Core.Dal
{
    /// <summary>
    /// The customer accounts of the WAS database (see WasDatabase: the layer is not rebuilt, every
    /// call fails).
    /// </summary>
    internal static class WirelessConsumer
    {
        internal static WirelessConsumerItem FindByID(string securityKey)
        {
            throw WasDatabase.Unavailable("Find account by key");
        }

        internal static WirelessConsumerItem FindByOlrIdentity(string olrIdentity)
        {
            throw WasDatabase.Unavailable("Find account by OLR identity");
        }
    }
}
