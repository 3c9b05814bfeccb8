/*
 * Appends exceptions as small XML-style records to a log file named after the application domain,
 * inside a fixed subfolder of the user's Personal folder. The single instance is created with the
 * class and deletes any file left from an earlier run, so each run starts with a fresh log; a
 * failed delete is only traced.
 */
using System;
using System.IO;
using System.Security;
using System.Text;

namespace MelreVex.Wireless.Security.Client
{
    /// <summary>
    /// Create to protocol log
    /// </summary>
    public class ProtocolLog
    {
        private string _logFileName;

        private ProtocolLog()
        {
            Init();
        }

        private void Init()
        {
            _logFileName = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ValnoLia"),
                string.Format("{0}.protocol.log", AppDomain.CurrentDomain.FriendlyName));
            try
            {
                if (File.Exists(_logFileName))
                {
                    File.Delete(_logFileName);
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        public void WriteException(Exception ex)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("<Exception time=\"{0}\">", DateTime.Now.ToString("ddMMyyyy HH:mm:ss"));
            // ex.ToString() includes the type, message and stack trace. SecurityElement.Escape
            // replaces XML special characters so they cannot break the element.
            sb.AppendFormat("<StackTrace>{0}</StackTrace>", SecurityElement.Escape(ex.ToString()));
            sb.Append("</Exception>");
            // The file is opened in append mode with UTF-8 for each record and closed right after.
            // If the folder does not exist, the StreamWriter constructor throws to the caller.
            using (StreamWriter sw = new StreamWriter(_logFileName, true, Encoding.UTF8, 4096))
            {
                sw.WriteLine(sb);
            }
        }

        static ProtocolLog _Log = new ProtocolLog();

        public static ProtocolLog Log
        {
            get { return _Log; }
        }
    }
}
