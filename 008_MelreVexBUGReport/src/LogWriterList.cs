/*
 * A thread-safe list of the ILogWriter objects that ExceptionProcessor's work items write to. Its
 * constructor is internal, so instances come from SystemEventHandler.
 */
using System.Collections;
using MelreVex.BUGReport;

namespace MelreVex.BUGReport
{
	/// <summary>
	/// Summary description for LogWriterList.
	/// </summary>
	public class LogWriterList : IEnumerable
	{
        private ArrayList _internalList;
        private ArrayList _syncInternalList;
		internal LogWriterList()
		{
            _internalList = new ArrayList();
            _syncInternalList = ArrayList.Synchronized(_internalList);            
		}
        private ArrayList SyncList
        {
            get
            {
                return _syncInternalList;
            }
        }

        public void Add(ILogWriter logWriter)
        {
            SyncList.Add(logWriter);
        }

        #region IEnumerable Members

        /// <summary>
        /// The enumeration is not locked as a whole. Adding a writer while a work item is
        /// enumerating makes that enumerator throw InvalidOperationException.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return SyncList.GetEnumerator();
        }

        #endregion
    }
}
