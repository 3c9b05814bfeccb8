/*
 * Events a form raises on load and close, which TaskManager subscribes to.
 */
using System;

namespace ValnoLia.Wireless.Client
{
    public interface ITaskObserver
    {
        event EventHandler<LoadTaskEventArgs> LoadEvent;
        event EventHandler CloseEvent;
    }
}
