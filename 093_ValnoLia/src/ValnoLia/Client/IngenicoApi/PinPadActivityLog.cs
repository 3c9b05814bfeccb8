/*
 * Queues log text in memory and a background thread writes it to a file. This happens only when
 * the PINPADS_EVENT_LOG app setting is "true" in any letter case; otherwise no queue exists and
 * every call does nothing. WriteToEventLog adds entries, QueueChecker writes at most one entry
 * every 100 ms, and Close writes out whatever is still queued before aborting the thread. The file
 * path comes from PINPADS_EVENT_FILENAME, or is Pinpad.log in a ValnoLia folder under the user's
 * personal folder when that setting is empty.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace ValnoLia.Client.IngenicoApi
{
    public class PinPadActivityLog : IDisposable
    {
        /// <summary>
        /// Shared across instances, so only the first entry logged in the process, by any instance,
        /// gets the first-run note.
        /// </summary>
        private static bool _theFirstRun = true;
        /// <summary>
        /// Static, so file writes from different instances are serialised against one another.
        /// </summary>
        private static readonly object _fileLocker = new object();
        private readonly Queue<string> _logQueue;
        private string _logFileName = string.Empty;
        private Thread _queueThread = null;
        /// <summary>
        /// -1 means the setting has not been read yet, 0 off and 1 on; after the first read the
        /// value stays cached for the instance's life.
        /// </summary>
        private short _writePinPadOperationLog = -1;

        public PinPadActivityLog()
        {
            if (WritePiPadOperationLog)
            {
                try
                {
                    _logQueue = new Queue<string>();
                    _queueThread = new Thread(QueueChecker) {IsBackground = true, CurrentCulture = Thread.CurrentThread.CurrentCulture, CurrentUICulture = Thread.CurrentThread.CurrentUICulture};
                    _queueThread.Start();
                }
                catch
                {
                    // If the thread cannot start, the queue may already exist, so later entries
                    // are still queued and are written only when Close drains them.
                    Close();
                }
            }
        }

        public void Dispose()
        {
            Close();
            GC.SuppressFinalize(this);
        }

        private string LogFileName
        {
            get
            {
                // The path is looked up once and cached; an empty setting falls back to the
                // default path.
                if (string.IsNullOrEmpty(_logFileName))
                {
                    _logFileName = GetAppSetting("PINPADS_EVENT_FILENAME");
                    if (string.IsNullOrEmpty(_logFileName))
                    {
                        _logFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"ValnoLia\Pinpad.log");
                    }
                }
                return _logFileName;
            }
        }
        private string GetAppSetting(string name)
        {
            try
            {
                // AppSettings gives null for a missing key, which the caller handles; a
                // configuration error yields an empty string instead.
                return ConfigurationManager.AppSettings[name];
            }
            catch
            {
                return string.Empty;
            }
        }
        private bool WritePiPadOperationLog
        {
            get
            {
                // Read appSettings
                if (_writePinPadOperationLog == -1)
                {
                    _writePinPadOperationLog = 0;
                    string key = GetAppSetting("PINPADS_EVENT_LOG");
                    if (key != null && key.ToUpperInvariant() == "TRUE")
                    {
                        _writePinPadOperationLog = 1;
                    }
                }
                return (_writePinPadOperationLog == 1);
            }
        }
        ~PinPadActivityLog()
        {
            Close();
        }

        public void Close()
        {
            WriteToEventLog("Logger is shutting down!");
            // The short sleep gives the writer thread a chance to pick up the shutdown message;
            // whatever it has not written yet, that message included, is written out here.
            Thread.Sleep(10);

            if (_logQueue != null)
            {
                lock (_logQueue)
                {
                    while (_logQueue.Count > 0)
                    {
                        try
                        {
                            WriteToFile(_logQueue.Peek());
                        }
                        catch
                        {
                            // Ignored
                        }
                        _logQueue.Dequeue();
                    }
                }
            }

            if (_queueThread != null)
            {
                // The thread is aborted only after the drain above, so entries it had not reached
                // were already written by this thread.
                _queueThread.Abort();
                _queueThread = null;
            }
        }

        public void WriteToEventLog(string text)
        {
            WriteToEventLog(text, true);
        }

        /// <summary>
        /// Appends the caller's stack unless addStack is false, then enqueues under the queue lock.
        /// No file I/O happens on the calling thread.
        /// </summary>
        public void WriteToEventLog(string text, bool addStack)
        {
            if (WritePiPadOperationLog && _logQueue != null)
            {
                if (_theFirstRun)
                {
                    text += "\n The First Run";
                    _theFirstRun = false;
                }

                if (addStack)
                {
                    text += "\n---------------------------------------------";
                    text = text + "\n" + GetStack();
                }

                lock (_logQueue)
                {
                    _logQueue.Enqueue(text);
                }
            }
        }

        private static string GetStack()
        {
            // Skipping one frame leaves GetStack out of the trace. A longer trace is cut to 900
            // characters, starting from its second character.
            StackTrace t = new StackTrace(1);
            string stack = t.ToString();

            if (stack.Length > 900)
            {
                stack = stack.Substring(1, 900);
            }
            return stack;
        }

        private void QueueChecker()
        {
            // The setting is cached, so once logging is enabled this loop ends only when Close
            // aborts the thread. Taking one entry per 100 ms pass allows about ten entries a
            // second; a larger backlog waits for later passes or for Close.
            while (WritePiPadOperationLog)
            {
                Thread.Sleep(100);
                lock (_logQueue)
                {
                    if (_logQueue.Count > 0)
                    {
                        // The entry is removed once WriteToFile returns or fails.
                        string text = _logQueue.Peek();
                        try
                        {
                            WriteToFile(text);
                        }
                        catch
                        {
                            // Ignored
                        }
                        _logQueue.Dequeue();
                    }
                }
            }
        }
        private void WriteToFile(string text)
        {
            // Each entry opens the file, appends a separator, the local time and the text, and
            // then closes the file; a missing directory is created first.
            lock (_fileLocker)
            {
                FileStream fs = null;
                StreamWriter sw = null;

                try
                {
                    string sPath = Path.GetDirectoryName(LogFileName);
                    if (sPath != null && !Directory.Exists(sPath))
                    {
                        Directory.CreateDirectory(sPath);
                    }
                    if (!File.Exists(LogFileName))
                    {
                        fs = File.Create(LogFileName);
                    }
                    else
                    {
                        fs = File.Open(LogFileName, FileMode.Append, FileAccess.Write);
                    }
                    sw = new StreamWriter(fs);

                    sw.WriteLine();
                    sw.WriteLine(@"=============================================");
                    sw.WriteLine(@"Current date/time: " + DateTime.Now);
                    sw.WriteLine(@"---------------------------------------------");
                    sw.WriteLine(text);
                }
                finally
                {
                    if (sw != null)
                    {
                        sw.Close();
                        sw.Dispose();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                        fs.Dispose();
                    }
                }
            }
        }
    }
}
