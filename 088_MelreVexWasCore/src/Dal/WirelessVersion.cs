using System;

namespace MelreVex.Was.Core.Dal
{
    /// <summary>
    /// The application versions of the WAS database (table was_Version, with the service channels
    /// of each version in was_VersionChannels); WirelessVersionItem.Null when there is none.
    /// </summary>
    internal static class WirelessVersion
    {
        internal static WirelessVersionItem GetWirelessVersionItemByID(WirelessConsumerItem wirelessConsumer, Int32 wirelessVersionItemID)
        {
            var found = WasDatabase.Read("SELECT ID, VersionValue, Information, AuthURL FROM was_Version WHERE ID = @ID",
                r => WirelessVersionItem.Create(Convert.ToInt32(r["ID"]), WasDatabase.ToText(r["VersionValue"]),
                    WasDatabase.ToText(r["Information"]), WasDatabase.ToText(r["AuthURL"])),
                "@ID", wirelessVersionItemID);
            if (found.Count == 0)
                return WirelessVersionItem.Null;

            var channels = WasDatabase.Read("SELECT URL FROM was_VersionChannels WHERE VersionID = @ID ORDER BY ID",
                r => new WirelessVersionChannel(WasDatabase.ToText(r["URL"])), "@ID", wirelessVersionItemID);
            found[0].SetChannels(channels.ToArray());
            return found[0];
        }
    }
}
