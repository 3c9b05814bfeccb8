using System;
using System.IO;
using System.Reflection;
using System.Threading;
using MelreVex.BUGReport;
using MelreVex.BUGReport.EventHandlers;
using MelreVex.BUGReport.LogWriters;
using Xunit;

namespace Enterprise.Tests.BugReport
{
    // J13: the launcher joins an ExceptionProcessor and a FileLogWriter to the bug report; an
    // unhandled error handed to DoProcess is written to the log file on a pool thread.
    public class BugReportTests
    {
        private sealed class ClaimOnce : ICustomEventHandler
        {
            public int Seen;
            public ProcessResult Process(object obj)
            {
                return ++Seen == 1 ? ProcessResult.Full : ProcessResult.None;
            }
        }

        [Fact]
        public void WritesTheInnerCauseOfAnErrorToTheLogUnlessAHandlerClaimsIt()
        {
            var log = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            var processor = new ExceptionProcessor();
            var handler = new ClaimOnce();
            processor.CustomHandlers.Add(handler);
            SystemEventHandler.GetInstance().Processors.Add(processor);
            SystemEventHandler.GetInstance().LogWriters.Add(new FileLogWriter { FileName = log });

            SystemEventHandler.GetInstance().DoProcess(new InvalidOperationException("claimed"));
            SystemEventHandler.GetInstance().DoProcess(
                new TargetInvocationException(new InvalidOperationException("drawer jammed")));

            string text = null;
            for (int i = 0; i < 100 && (text == null || !text.Contains("</ExceptionInfo>")); i++)
            {
                Thread.Sleep(50);
                text = File.Exists(log) ? File.ReadAllText(log) : null;
            }
            Assert.Equal(2, handler.Seen);
            Assert.Contains("drawer jammed", text);
            Assert.DoesNotContain("claimed", text);
            Assert.DoesNotContain("TargetInvocationException", text);
            File.Delete(log);
        }
    }
}
