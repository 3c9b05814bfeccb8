using System;

namespace ValnoLia.Client.Widgets.Core
{
    /// <summary>
    /// A widget operation that failed (loading, saving or deleting widgets and their data), with
    /// the error that caused it.
    /// </summary>
    [Serializable]
    public class WidgetException : Exception
    {
        public WidgetException(string message)
            : base(message)
        {
        }

        public WidgetException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
