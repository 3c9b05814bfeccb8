/*
 * Carries the details of a failed task step to error subscribers: the task that failed, which
 * operation was under way, and the exception describing the failure. The exception is either
 * passed in as given or built from a plain message.
 */
using System;
namespace ValnoLia.Wireless.Contract
{
    public class ErrorEventArgs : EventArgs
    {
        private readonly Task task;
        private readonly TaskOperation operation;
        private readonly TaskException exception;

        private ErrorEventArgs() { }
        public ErrorEventArgs(Task t, TaskOperation op, TaskException ex)
        {
            if (t == null)
                throw new ArgumentNullException("t", "Task cannot be null.");
            task = t;
            operation = op;
            exception = ex;
        }
        /// <summary>
        /// Wraps the message in a new TaskException, so InnerException is never null when this
        /// constructor is used.
        /// </summary>
        public ErrorEventArgs(Task t, TaskOperation op, string msg)
        {
            if (t == null)
                throw new ArgumentNullException("t", "Task cannot be null.");
            task = t;
            operation = op;
            exception = new TaskException(msg);
        }

        public Task Task { get { return task; } }
        public TaskOperation Operation { get { return operation; } }
        public TaskException InnerException { get { return exception; } }

    }
}
