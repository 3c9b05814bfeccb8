/*
 * Holds the process-wide business-layer configuration. By default the connection string is read
 * from the current wireless consumer on every access, and Initialize swaps in another IBLConfig
 * for all callers.
 */
using MelreVex.Was.Core.Security;

namespace MelreVex.Was.Core
{
    class BLConfig: IBLConfig
    {
        public string ConnectionString
        {
            get { return WirelessUserIdentity.CurrentWirelessConsumer.ConnectionString; }
        }
    }

    public class ServerEnvironment
    {
        static IBLConfig _config = new BLConfig();

        public static IBLConfig Config
        {
            get
            {
                return _config;
            }
        }

        public static void Initialize(IBLConfig config)
        {
            _config = config;
        }
    }
}
