using System;
using System.Diagnostics;
using System.Globalization;

namespace FW.Log
{
    /// <summary>
    /// Gives the logger of the service: its entries go to the trace listeners of the process
    /// (configured in its .config file).
    /// </summary>
    public static class LogManager
    {
        private static readonly ILogger Logger = new TraceLogger();

        public static ILogger GetLogger()
        {
            return Logger;
        }

        /// <summary>
        /// A logger writing through System.Diagnostics.Trace.
        /// </summary>
        private class TraceLogger : ILogger
        {
            public void Info(string format, params object[] args)
            {
                Trace.TraceInformation(args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args));
            }

            public void Warn(string message)
            {
                Trace.TraceWarning(message);
            }

            public void Error(string message)
            {
                Trace.TraceError(message);
            }

            public void Error(Exception exception)
            {
                Trace.TraceError(exception == null ? string.Empty : exception.ToString());
            }

            public void Error(Exception exception, string message)
            {
                Trace.TraceError(exception == null ? message : message + Environment.NewLine + exception);
            }
        }
    }
}
