using System;

namespace MelreVex.Was.Core.Dal
{
    /// <summary>
    /// Stands in for the WAS database layer (the separate MelreVex.Was.Core.Dal assembly of the
    /// server, which reads and writes the WAS administration database). That server side is not
    /// rebuilt here; the layer's classes live in this core because their signatures take the
    /// core's own types (Session, WirelessConsumerItem, WirelessVersionItem), so a stand-in under
    /// stubs/ could not declare them. Every call fails the way an unreachable database does.
    /// </summary>
    internal static class WasDatabase
    {
        internal static Exception Unavailable(string operation)
        {
            return new NotSupportedException(string.Format(
                "The WAS database layer is not part of this build ({0}).", operation));
        }
    }
}
