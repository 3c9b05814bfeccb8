using System;
using System.Diagnostics;
using System.Threading;
using ValnoLia.Wireless.Client;
using ValnoLia.Wireless.Contract;
using Xunit;
using Task = ValnoLia.Wireless.Contract.Task;

namespace Enterprise.Tests.Shell
{
    // J111: the task manager runs background tasks five at a time, starts a queued one as each
    // finishes, drops a task that fails its verification (reporting why) and tells when the last
    // running task is done.
    public class TaskManagerTests
    {
        private sealed class WaitingTask : Task
        {
            public readonly ManualResetEvent Go = new ManualResetEvent(false);
            private readonly bool valid;

            public WaitingTask(string name, bool valid = true) : base(name)
            {
                this.valid = valid;
            }

            protected override bool OnVerify()
            {
                error = valid ? string.Empty : "No data to send";
                return valid;
            }

            protected override void OnRunTask(object state)
            {
                Go.WaitOne(10000);
            }
        }

        [Fact]
        public void RunsFiveTasksAtOnceAndDropsOnesThatFailVerification()
        {
            var manager = TaskManager.Instance;
            manager.Clear();
            var refused = new WaitingTask("refused", valid: false);
            ErrorEventArgs refusal = null;
            refused.ErrorEvent += (sender, e) => refusal = e;
            manager.AddTask(refused);
            var tasks = new WaitingTask[6];
            for (int i = 0; i < tasks.Length; i++)
            {
                manager.AddTask(tasks[i] = new WaitingTask("task " + i));
            }
            int allDone = 0;
            EventHandler completed = (sender, e) => Interlocked.Increment(ref allDone);
            manager.TaskCompletedEvent += completed;
            try
            {
                manager.Start();

                Assert.Equal(TaskOperation.Verification, refusal.Operation);
                Assert.Equal(5, manager.RunningCount);
                Assert.Equal(1, manager.PendingCount);
                Assert.Equal(TaskStatus.New, tasks[5].Status);

                // One finishes: the queued one takes its place.
                tasks[0].Go.Set();
                Assert.True(WaitFor(() => manager.PendingCount == 0 && tasks[5].Status == TaskStatus.Running));
                Assert.Equal(5, manager.RunningCount);
                Assert.Equal(0, allDone);

                for (int i = 1; i < tasks.Length; i++)
                {
                    tasks[i].Go.Set();
                    int left = tasks.Length - 1 - i;
                    Assert.True(WaitFor(() => manager.RunningCount == left));
                }
                Assert.True(WaitFor(() => allDone == 1));
                Assert.Equal(TaskStatus.Complete, tasks[5].Status);
            }
            finally
            {
                manager.TaskCompletedEvent -= completed;
                foreach (var task in tasks)
                {
                    task.Go.Set();
                }
                manager.Clear();
            }
        }

        private static bool WaitFor(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition() && clock.ElapsedMilliseconds < 10000)
            {
                Thread.Sleep(20);
            }
            return condition();
        }
    }
}
