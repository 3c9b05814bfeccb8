/*
 * Runs tasks as a single shared instance, with at most five at a time. AddTask queues each task
 * that passes Verify and subscribes to its status changes. Start moves tasks from the pending
 * queue into the running list and calls RunTask on each. When a task reports Complete, it is
 * dropped from the running list, TaskCompletedEvent fires once that list is empty, and Start is
 * called again to refill it. Several methods call Application.DoEvents, so UI and status handlers
 * can run in the middle of these loops and change both collections.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoLia.Wireless.Contract;

namespace ValnoLia.Wireless.Client
{
    public sealed class TaskManager
    {
        private static TaskManager _instance;
        /// <summary>
        /// Guards lazy creation in Instance, so concurrent first calls still build only one
        /// TaskManager.
        /// </summary>
        private static object syncBlk = new object();
        private Queue<Task> pendingQueue;
        private List<Task> runningQueue;

        /// <summary>
        /// Running-list cap. For example, with seven tasks added, Start runs five and leaves two
        /// pending; each completion frees a slot that the following Start call fills.
        /// </summary>
        private const int MAX_TASK_COUNT = 5;

        private TaskManager()
        {
            pendingQueue = new Queue<Task>();
            runningQueue = new List<Task>();
        }

        public static TaskManager Instance
        {
            get
            {
                lock (syncBlk)
                {
                    if (_instance == null)
                    {
                        _instance = new TaskManager();
                    }
                }

                return _instance;
            }
        }

        public void AddTask(Task task)
        {
            if (null == task)
            {
                throw new ArgumentNullException("task", "Task cannot be null.");
            }

            // A task that fails Verify is dropped without notice and never subscribed.
            if (task.Verify())
            {
                pendingQueue.Enqueue(task);
                task.StatusChangedEvent += new EventHandler<StatusChangedEventArgs>(task_StatusChanged);
            }
        }

        public void Start()
        {
            Application.DoEvents();
            while ((0 < pendingQueue.Count) && (MAX_TASK_COUNT > runningQueue.Count))
            {
                Application.DoEvents();
                // Checked again because the DoEvents call above can run task_StatusChanged, which
                // removes running tasks and calls Start re-entrantly.
                if ((0 == pendingQueue.Count) || (MAX_TASK_COUNT <= runningQueue.Count))
                {
                    break;
                }
                Task bTask = pendingQueue.Dequeue();
                runningQueue.Add(bTask);
                bTask.RunTask();
            }
        }

        public void Stop()
        {
            // Loops over a copy because handlers pumped by DoEvents can remove entries from
            // runningQueue during the loop.
            List<Task> snapshot = new List<Task>(runningQueue);
            for (int indx = 0; indx < snapshot.Count; indx++)
            {
                Application.DoEvents();
                snapshot[indx].Cancel();
            }
        }

        public void Clear()
        {
            // Cancels running tasks before unsubscribing, so status changes raised by cancelling
            // are still handled.
            Stop();

            foreach (Task task in pendingQueue)
            {
                // Removing a freshly created delegate works because delegates compare equal by
                // target and method.
                task.StatusChangedEvent -= new EventHandler<StatusChangedEventArgs>(task_StatusChanged);
            }
            foreach (Task task in runningQueue)
            {
                task.StatusChangedEvent -= new EventHandler<StatusChangedEventArgs>(task_StatusChanged);
            }

            pendingQueue.Clear();
            runningQueue.Clear();
        }

        public event EventHandler TaskCompletedEvent;

        public void SetTaskObserver(ITaskObserver observer)
        {
            observer.LoadEvent += new EventHandler<LoadTaskEventArgs>(observer_LoadEvent);
            observer.CloseEvent += new EventHandler(observer_CloseEvent);
        }

        void observer_CloseEvent(object sender, EventArgs e)
        {
            // Unsubscribes the sender from both events, so a closed screen no longer reaches this
            // manager.
            if (sender is ITaskObserver)
            {
                (sender as ITaskObserver).LoadEvent -= new EventHandler<LoadTaskEventArgs>(observer_LoadEvent);
                (sender as ITaskObserver).CloseEvent -= new EventHandler(observer_CloseEvent);
            }
        }

        void observer_LoadEvent(object sender, LoadTaskEventArgs e)
        {
        }


        public int PendingCount
        {
            get { return pendingQueue.Count; }
        }

        public int RunningCount
        {
            get { return runningQueue.Count; }
        }

        #region StatusChangedEventHandler

        private void task_StatusChanged(object sender, StatusChangedEventArgs e)
        {
            // Only Complete releases a slot; for any other status the task stays in the running
            // list.
            if (TaskStatus.Complete == e.NewStatus)
            {
                e.Task.StatusChangedEvent -= new EventHandler<StatusChangedEventArgs>(task_StatusChanged);
                runningQueue.Remove(e.Task);
                Application.DoEvents();
                // Fires before Start refills the list, so it can be raised while tasks are still
                // pending.
                if ((0 == runningQueue.Count) && (null != TaskCompletedEvent))
                {
                    TaskCompletedEvent(this, new EventArgs());
                }

                // Pulls more pending tasks into the slot just freed.
                Start();
            }
        }

        #endregion
    }
}
