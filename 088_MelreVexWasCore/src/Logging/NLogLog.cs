using Newtonsoft.Json;
using NLog;
using Quavonix.Infrastructure.Logging.Interface;

namespace MelreVex.Was.Core.Logging
{
    /// <summary>
    /// The WAS core's ILog: writes through NLog, the values as JSON after the message. The host
    /// registers it in the SimpleInjector container for ILog.
    /// </summary>
    public class NLogLog : ILog
    {
        private static readonly Logger logger = LogManager.GetLogger("WAS");

        public void LogInfo(string message, object data)
        {
            logger.Info("{0} {1}", message, JsonConvert.SerializeObject(data));
        }
    }
}
