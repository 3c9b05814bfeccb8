/*
 * Base class for named units of work; subclasses supply a verification check and a work method.
 * Callers verify first and then start the work, which runs asynchronously through a delegate's
 * BeginInvoke. A completion callback ends that call, computes the elapsed time and marks the task
 * complete. Status moves and failures are reported only through the two events, so subscribers
 * should attach before calling Verify or RunTask, and handlers may run on a thread-pool thread.
 */
using System;
using System.Diagnostics;
using System.Threading;
namespace ValnoLia.Wireless.Contract
{
    [Serializable]
    public abstract class Task
    {
        #region Private fields
        private readonly string name;
        private TaskStatus taskStatus;
        /// <summary>
        /// Holds the start time in ticks while the task runs, and becomes the elapsed time once
        /// DoRunTask finishes.
        /// </summary>
        private TimeSpan taskDuration;
        /// <summary>
        /// Set by subclasses; Verify reports it as the error message when OnVerify returns false.
        /// </summary>
        protected string error;
        #endregion

        #region Events
        public event EventHandler<StatusChangedEventArgs> StatusChangedEvent;
        public event EventHandler<ErrorEventArgs> ErrorEvent;
        #endregion

        #region Public properties
        public string TaskName { get { return name; } }
        public TaskStatus Status { get { return taskStatus; } }
        public TimeSpan Duration { get { return taskDuration; } }
        public string LastError { get { return error; } }
        #endregion

        #region Protected abstract methods
        protected abstract bool OnVerify();
        protected abstract void OnRunTask(object state);
        #endregion

        #region Protected constructors
        protected Task()
        {
            name = string.Empty;
            taskStatus = TaskStatus.New;
            taskDuration = TimeSpan.Zero;
            error = string.Empty;
        }

        protected Task(string taskName) : this()
        {
            name = taskName;
        }
        #endregion

        #region Public methods
        public bool Verify()
        {
            bool complete = false;
            try
            {
                // Only a TaskException is caught here; any other exception from OnVerify reaches
                // the caller.
                complete = this.OnVerify();
                if (!complete)
                    OnError(new ErrorEventArgs(this, TaskOperation.Verification, error));
            }
            catch (TaskException ex)
            {
                OnError(new ErrorEventArgs(this, TaskOperation.Verification, ex));
            }
            return complete;
        }
        public void RunTask()
        {
            TaskStatus old = taskStatus;
            taskStatus = TaskStatus.Running;
            // Raised synchronously on the caller's thread, before the work is queued, so handlers
            // see Running first.
            OnStatusChanged(new StatusChangedEventArgs(this, old, taskStatus));
            try
            {
                WaitCallback wc = new WaitCallback(this.OnRunTask);
                taskDuration = TimeSpan.FromTicks(DateTime.Now.Ticks);
                // The delegate itself travels as the async state so DoRunTask can call EndInvoke
                // on it; these catch blocks cover only failures while queueing, not exceptions
                // thrown by OnRunTask.
                wc.BeginInvoke(this, new AsyncCallback(this.DoRunTask), wc);
            }
            catch (TaskException ex)
            {
                OnError(new ErrorEventArgs(this, TaskOperation.Execution, ex));
                Trace.WriteLine(string.Format("Error - {0}, Stack - {1}", ex.Message, ex.StackTrace));
            }
            catch (Exception ex)
            {
                OnError(new ErrorEventArgs(this, TaskOperation.Execution, ex.Message));
                Trace.WriteLine(string.Format("Error - {0}, Stack - {1}", ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Changes the status and notifies subscribers; nothing here stops work already started.
        /// </summary>
        public void Cancel()
        {
            TaskStatus old = taskStatus;
            taskStatus = TaskStatus.Canceled;
            OnStatusChanged(new StatusChangedEventArgs(this, old, taskStatus));

        }
        #endregion

        #region Protected virtual methods
        protected virtual void OnStatusChanged(StatusChangedEventArgs e)
        {
            if (StatusChangedEvent != null)
                StatusChangedEvent(this, e);
        }

        protected virtual void OnError(ErrorEventArgs e)
        {
            if (ErrorEvent != null)
                ErrorEvent(this, e);
        }
        #endregion

        #region Private methods
        private void DoRunTask(IAsyncResult result)
        {

            try
            {
                // EndInvoke rethrows any exception raised by OnRunTask, so a failing task reports
                // an error here and keeps its Running status.
                WaitCallback wc = result.AsyncState as WaitCallback;
                wc.EndInvoke(result);
                // Example: a start at 1,000,000 ticks and a finish at 1,250,000 give a duration of
                // 250,000 ticks, which is 25 ms.
                taskDuration = TimeSpan.FromTicks(DateTime.Now.Ticks) - taskDuration;
                TaskStatus old = taskStatus;
                taskStatus = TaskStatus.Complete;
                OnStatusChanged(new StatusChangedEventArgs(this, old, taskStatus));
            }
            catch (TaskException ex)
            {
                OnError(new ErrorEventArgs(this, TaskOperation.Execution, ex));
            }
            catch (Exception ex)
            {
                OnError(new ErrorEventArgs(this, TaskOperation.Execution, ex.Message));
            }
        }
        #endregion

        #region Nested types
        protected delegate void SimplyEvent();
        #endregion
    }
}
