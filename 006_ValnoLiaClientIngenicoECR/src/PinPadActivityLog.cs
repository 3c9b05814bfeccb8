/*
 * Queues diagnostic messages, each optionally followed by the caller's stack trace, and appends
 * them as timestamped records to a log file, but only when the PINPADS_EVENT_LOG app setting is
 * TRUE. Callers add messages through WriteToEventLog. A background thread started in the
 * constructor polls the queue every 100 ms and passes one record at a time to WriteToFile while
 * holding the queue lock. Close, reached through Dispose or the finalizer, also queues a shutdown
 * message, writes out what is still queued on the calling thread and then aborts the polling
 * thread. A static lock serializes file writes across all instances.
 */
namespace ValnoLia.Client.IngenicoECR
{
   public class PinPadActivityLog : System.IDisposable
   {
      private readonly System.Collections.Generic.Queue<string> _logQueue;
      private System.Threading.Thread _queueThread;
      private string _logFileName = string.Empty;
      /// <summary>
      /// Tri-state cache for the enabled setting: -1 means not read yet, 0 means off and 1 means
      /// on.
      /// </summary>
      private short _writePinPadOperationLog = -1;

      /// <summary>
      /// Static, so only the first message queued in the process, across all instances, gets the
      /// first-run marker.
      /// </summary>
      private static bool _theFirstRun = true;

      /// <summary>
      /// Shared by every instance, so records written from several loggers to the same file do not
      /// interleave.
      /// </summary>
      private static readonly object _fileLocker = new object();

      public PinPadActivityLog()
      {
         // With logging off, neither the queue nor the thread is created, and every later
         // WriteToEventLog call returns early because the queue is null.
         if (! WritePiPadOperationLog)
            return;
         try
         {
            _logQueue = new System.Collections.Generic.Queue<string>();

            // Copies the creating thread's cultures, so the timestamp in each record is formatted
            // the same way as on the caller's thread.
            _queueThread = new System.Threading.Thread(QueueChecker)
            {
               IsBackground = true,
               CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture,
               CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture
            };

            _queueThread.Start();
         }
         catch
         {
            // If startup fails, this writes out any queued records and stops a thread that may
            // already be running.
            Close();
         }
      }

      ~PinPadActivityLog()
      {
         Close();
      }

      public void Dispose()
      {
         Close();

         System.GC.SuppressFinalize(this);
      }

      private string LogFileName
      {
         get
         {
            // Determine what file name to use for logging
            if (string.IsNullOrEmpty(_logFileName))
            {
               // Get the configured file name
               try
               {
                  // A missing or empty setting leaves the name empty, and the default below is
                  // used instead; the name is read again only while it stays empty.
                  _logFileName = System.Configuration.ConfigurationManager.AppSettings["PINPADS_EVENT_FILENAME"];
               }
               catch
               {
                  // Ignored
               }

               if (string.IsNullOrEmpty(_logFileName))
               {
                  // Example fallback: the user's Personal folder combined with
                  // ValnoLia\Pinpad.log.
                  _logFileName = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), @"ValnoLia\Pinpad.log");
               }
            }

            return _logFileName;
         }
      }

      private bool WritePiPadOperationLog
      {
         get
         {
            // Determine if log has to be written
            if (_writePinPadOperationLog == -1)
            {
               // Not determined yet, read the current setting
               _writePinPadOperationLog = 0;
               try
               {
                  // The comparison ignores case, so "true" or "True" also enables logging; any
                  // other value or a read failure leaves the value at 0.
                  string setting = System.Configuration.ConfigurationSettings.AppSettings["PINPADS_EVENT_LOG"];
                  if (setting != null && setting.ToUpperInvariant() == @"TRUE")
                     _writePinPadOperationLog = 1;
               }
               catch
               {
                  // Ignored
               }
            }

            return _writePinPadOperationLog == 1;
         }
      }

      /// <summary>
      /// Close can run more than once: from the constructor's catch, from Dispose and from the
      /// finalizer. Each run queues a shutdown message and then writes out any records not yet
      /// written.
      /// </summary>
      public void Close()
      {
         // Log the closing itself
         WriteToEventLog(@"Logger is shutting down!");

         System.Threading.Thread.Sleep(10);
         if (_logQueue != null)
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

         if (_queueThread != null)
         {
            _queueThread.Abort();
            // Clearing the field makes later Close calls skip the abort.
            _queueThread = null;
         }
      }

      public void WriteToEventLog(string text)
      {
         WriteToEventLog(text, true);
      }

      public void WriteToEventLog(string text, bool addStack)
      {
         // Check the queue
         if (! WritePiPadOperationLog || _logQueue == null)
            return;

         if (_theFirstRun)
         {
            text += "\n The First Run";
            // Entries have the form "Error" + "\n The First Run" + separator + stack.
            _theFirstRun = false;
         }

         if (addStack)
         {
            text += "\n---------------------------------------------";
            // Add the calling stack
            text += "\n" + GetStack();
         }

         lock (_logQueue)
            _logQueue.Enqueue(text);
      }

      private static string GetStack()
      {
         // Skipping one frame leaves out GetStack itself, so the trace starts at WriteToEventLog.
         System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(1);
         string res = st.ToString();
         // Long traces are cut to 900 characters to keep each record bounded.
         if (res.Length > 900)
            res = res.Substring(1, 900);
         return res;
      }

      private void QueueChecker()
      {
         // The cached flag stays 1 for the object's lifetime, so this loop ends only when Close
         // aborts the thread.
         while (WritePiPadOperationLog)
         {
            System.Threading.Thread.Sleep(100);
            lock (_logQueue)
            {
               // Check the queue
               if (_logQueue.Count == 0)
                  continue;
               // The record is removed once WriteToFile returns or fails.
               string rec = _logQueue.Peek();
               try
               {
                  WriteToFile(rec);
               }
               catch
               {
                  // Ignored
               }
               // The record is removed even if writing fails, so a record that cannot be written
               // is dropped rather than retried on every poll.
               _logQueue.Dequeue();
            }
         }
      }

      private void WriteToFile(string text)
      {
         object locker = _fileLocker;
         lock(locker)
         {
            System.IO.FileStream writer = null;
            System.IO.StreamWriter wr = null;
            try
            {
               // Check if a file already exists
               string dirName = System.IO.Path.GetDirectoryName(LogFileName);
               if (!System.IO.Directory.Exists(dirName))
                  System.IO.Directory.CreateDirectory(dirName);
               // Each record opens the file, appends and closes it again, so nothing holds the
               // file open between records.
               if (! System.IO.File.Exists(LogFileName))
                  writer = System.IO.File.Create(LogFileName);
               else
                  writer = System.IO.File.Open(LogFileName, System.IO.FileMode.Append, System.IO.FileAccess.Write);

               // Construct a writer for the text
               wr = new System.IO.StreamWriter(writer);

               // Write the record
               wr.WriteLine();
               wr.WriteLine(@"=============================================");
               wr.WriteLine(@"Current date/time: " + System.DateTime.Now);
               wr.WriteLine(@"---------------------------------------------");
               wr.WriteLine(text);
            }
            finally
            {
               // Close the streams
               if (wr != null)
               {
                  // The StreamWriter is closed first so that its buffered text is flushed into the
                  // FileStream before that stream is closed.
                  wr.Close();
                  wr.Dispose();
               }
               if (writer != null)
               {
                  writer.Close();
                  writer.Dispose();
               }
            }
         }
      }
   }
}
