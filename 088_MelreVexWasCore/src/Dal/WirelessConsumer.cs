using System.Data.Common;

namespace MelreVex.Was.Core.Dal
{
    /// <summary>
    /// The customer accounts of the WAS database (table was_WirelessConsumer): found by their ID
    /// (the security key) or their OLR identity; null when there is none.
    /// </summary>
    internal static class WirelessConsumer
    {
        const string SelectConsumers =
            "SELECT ID, DataBaseName, DataBaseServer, OLRIdentity, SignalMessage, Status, VersionID, IsEnablePermissibleIPs, " +
            "AuthenticationMode, AuthenticationDomain, DataBaseLanguage, CultureInfo, IsLogging, SsoCode FROM was_WirelessConsumer ";

        internal static WirelessConsumerItem FindByID(string securityKey)
        {
            var found = WasDatabase.Read(SelectConsumers + "WHERE ID = @ID", ReadConsumer, "@ID", securityKey);
            return found.Count == 0 ? null : found[0];
        }

        internal static WirelessConsumerItem FindByOlrIdentity(string olrIdentity)
        {
            var found = WasDatabase.Read(SelectConsumers + "WHERE OLRIdentity = @OLRIdentity", ReadConsumer, "@OLRIdentity", olrIdentity);
            return found.Count == 0 ? null : found[0];
        }

        private static WirelessConsumerItem ReadConsumer(DbDataReader r)
        {
            return WirelessConsumerItem.Create(WasDatabase.ToText(r["ID"]), WasDatabase.ToText(r["DataBaseName"]),
                WasDatabase.ToText(r["DataBaseServer"]), WasDatabase.ToText(r["OLRIdentity"]), WasDatabase.ToText(r["SignalMessage"]),
                WasDatabase.ToInt32(r["Status"], (int)WirelessConsumerStatus.Locked), WasDatabase.ToInt32(r["VersionID"], 0),
                WasDatabase.ToBoolean(r["IsEnablePermissibleIPs"]),
                WasDatabase.ToInt32(r["AuthenticationMode"], (int)AuthenticationModes.WindowsAuthentication),
                WasDatabase.ToText(r["AuthenticationDomain"]), WasDatabase.ToText(r["DataBaseLanguage"]), WasDatabase.ToText(r["CultureInfo"]),
                WasDatabase.ToBoolean(r["IsLogging"]), WasDatabase.ToNullableInt32(r["SsoCode"]));
        }
    }
}
