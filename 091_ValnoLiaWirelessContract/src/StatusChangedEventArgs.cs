/*
 * Carries one status transition of a task to subscribers, holding the task and its status before
 * and after; the parameterless constructor is private, so every instance is built through the one
 * that rejects a null task.
 */
using System;
namespace ValnoLia.Wireless.Contract
{
    public class StatusChangedEventArgs : EventArgs
    {
        private readonly Task task;
        private readonly TaskStatus oldStatus;
        private readonly TaskStatus newStatus;

        private StatusChangedEventArgs() { }
        public StatusChangedEventArgs(Task t, TaskStatus old, TaskStatus now)
        {
            if (t == null)
                throw new ArgumentNullException("t", "Task cannot be null.");
            task = t;
            oldStatus = old;
            newStatus = now;
        }
        public Task Task { get { return task; } }
        public TaskStatus OldStatus { get { return oldStatus; } }
        public TaskStatus NewStatus { get { return newStatus; } }

    }
}
