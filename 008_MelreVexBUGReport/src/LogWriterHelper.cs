/*
 * Shared helpers for the log writers. The constants name the dictionary keys used by the writers
 * and by Config.GetAdditionalInfos. ExceptionToXml wraps a SOAP-formatter serialization of an
 * exception in an ExceptionInfo element stamped with the current UTC time.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;

namespace MelreVex.BUGReport
{
	/// <summary>
	/// Summary description for LogWriterHelper.
	/// </summary>
	public class LogWriterHelper
	{
        /// <summary>
        /// The literal "Exception" in ExceptionProcessor and in the writers must stay equal to
        /// ExceptionKey.
        /// </summary>
        public const string ExceptionKey = "Exception";
        public const string MachineName = "Machine Name";
        public const string OSVersion = "OS Version";
        public const string OSUser = "OS User";
        public const string ProcessWorkSet = "Process Work Set";
        public const string CurrentDirectory = "Current Directory";
        public const string WirelessUserLogin = "Wireless User Name";

		private LogWriterHelper()
		{
		}
        public static string ExceptionToXml(Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            // The time uses a two-digit day and month, a four-digit year and 24-hour time, with no
            // zone marker even though it is UTC.
            sb.AppendFormat("<ExceptionInfo time = \"{0}\">", DateTime.UtcNow.ToString("dd.MM.yyyy HH:mm:ss"));
            sb.Append(internalExceptionToXml(ex));
            sb.Append("</ExceptionInfo>");
            return sb.ToString();
        }

        private static string internalExceptionToXml(Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            // SoapFormatter serializes the whole object graph, including inner exceptions. Any
            // non-serializable object reachable from the exception makes Serialize throw
            // SerializationException.
            SoapFormatter exceptionSerializer = new SoapFormatter();
            using(MemoryStream ms = new MemoryStream())
            {
                exceptionSerializer.Serialize(ms, ex);
                ms.Flush();
                byte[] bts = ms.ToArray();
                // The SOAP output is UTF-8 encoded.
                sb.Append(Encoding.UTF8.GetString(bts, 0, bts.Length));
            }                            
            return sb.ToString();
        }


        internal static void CheckInputParamForWrite(IDictionary items)
        {
        }
    }
}
