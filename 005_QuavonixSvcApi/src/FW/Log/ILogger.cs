using System;

namespace FW.Log
{
    /// <summary>
    /// Writes the service's log entries at their level: information, warning, error.
    /// </summary>
    public interface ILogger
    {
        void Info(string format, params object[] args);

        void Warn(string message);

        void Error(string message);

        void Error(Exception exception);

        void Error(Exception exception, string message);
    }
}
