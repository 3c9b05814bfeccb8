/*
 * Exception type for failures while reading local settings, carrying only a message.
 */
using System;

namespace MelreVex.Was.Core
{
    public class LocalSettingsException : Exception
    {
        public LocalSettingsException(string message) : base(message)
        {
        }
    }
}
