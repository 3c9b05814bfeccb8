using System;

namespace MelreVex.Wireless.Contract
{
    /// <summary>
    /// Watches a background task started for it (a file opened, printed or sent): told when the
    /// task completes or fails, and closing (CloseEvent) when the watcher goes away, after which
    /// the task stops reporting to it.
    /// </summary>
    public interface IObserver
    {
        /// <summary>Raised when the observer closes; tasks then drop it.</summary>
        event EventHandler CloseEvent;

        /// <summary>The task finished; state is the value the task was started with.</summary>
        void OnComplete(object state);

        /// <summary>The user cancelled the task.</summary>
        void OnCancel();

        /// <summary>The task failed with the message and the exception.</summary>
        void OnError(string message, Exception exception);
    }
}
