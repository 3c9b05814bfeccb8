/*
 * Constant slot name strings for local and remote IP values.
 */
namespace MelreVex.Wireless.Contract.Security.Messaging
{
   public  sealed class KnowContextSlots
    {
        public const string LocalIP = "LocalIP";
        public const string RemoteIP = "RemoteIP";
    }
}
