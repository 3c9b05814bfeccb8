using System.Collections;

namespace MelreVex.BUGReport
{
	/// <summary>
	/// Summary description for LogWriter.
	/// </summary>
	public interface ILogWriter
	{
        /// <summary>
        /// Items carry the exception under LogWriterHelper.ExceptionKey. Writers in this library
        /// return false on failure rather than throwing.
        /// </summary>
        bool Write(IDictionary items);
	}
}
