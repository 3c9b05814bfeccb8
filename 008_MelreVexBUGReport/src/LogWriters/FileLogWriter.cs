/*
 * A log writer that appends each exception, as an ExceptionInfo XML element from LogWriterHelper,
 * to a file. Entries are written back to back with no separator. Write turns every failure,
 * whether in serialization or in file access, into a false result.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace MelreVex.BUGReport.LogWriters
{
	/// <summary>
	/// Summary description for FileLogWriter.
	/// </summary>
	public class FileLogWriter : ILogWriter
	{
        private string _fileName;
        /// <summary>
        /// The lock is static, so all instances take turns, even instances writing to different
        /// files.
        /// </summary>
        private static readonly object _writeLock = new object();

		public FileLogWriter()
		{
            // The default name is the AppDomain's friendly name plus ".log". A relative name
            // resolves against the current directory at the moment of each write.
            _fileName = string.Format("{0}.log", AppDomain.CurrentDomain.FriendlyName);
		}

        public string FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }

        bool ILogWriter.Write(IDictionary items)
        {
            try
            {
                LogWriterHelper.CheckInputParamForWrite(items);
                // A missing "Exception" key gives a null cast here. Whatever then fails is caught
                // below.
                SaveToLog((Exception)items["Exception"]);
            }
            catch(System.Exception)
            {
                return false;
            }
            return true;
        }

        private void SaveToLog(Exception ex)
        {
            string appName = SystemEventHandler.Config.ApplicationName;
            string product = SystemEventHandler.Config.ProductName;
            string productVersion = SystemEventHandler.Config.ProductVersion;
            string clientId = SystemEventHandler.Config.ClientID;
            string strException = LogWriterHelper.ExceptionToXml(ex);
            // The XML is converted to ASCII bytes before it is written.
            byte[] exceptionByte = ASCIIEncoding.ASCII.GetBytes(strException);
            // FileShare.Read lets other processes read the log while it is open; writers in this
            // process take turns through the lock.
            lock(_writeLock)
            {
                using(FileStream fileLog = new FileStream(FileName, FileMode.Append, FileAccess.Write, FileShare.Read, 4096))
                {
                    fileLog.Seek(0, SeekOrigin.End);
                    fileLog.Write(exceptionByte, 0, exceptionByte.Length);
                }
            }
        }
	}
}
