/*
 * A thread-safe list of the IProcessor objects that SystemEventHandler.DoProcess calls in the
 * order they were added. Its constructor is internal, so instances come from SystemEventHandler.
 */
using System.Collections;
using MelreVex.BUGReport;

namespace MelreVex.BUGReport
{
	/// <summary>
	/// Summary description for ProcessorList.
	/// </summary>
	public class ProcessorList : IEnumerable
	{
        private ArrayList _internalList;
        private ArrayList _syncInternalList;
		internal ProcessorList()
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
	    public void Add(IProcessor eventHandler)
        {
            SyncList.Add(eventHandler);
        }

        #region IEnumerable Members

        /// <summary>
        /// Each call on the wrapper is locked, but a whole enumeration is not. An Add during
        /// DoProcess's foreach makes that enumerator throw InvalidOperationException.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return SyncList.GetEnumerator();
        }

        #endregion
    }
}
