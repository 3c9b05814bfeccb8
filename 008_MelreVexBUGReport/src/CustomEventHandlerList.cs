/*
 * A thread-safe list of ICustomEventHandler objects that ExceptionProcessor offers exceptions to.
 * Add and Count go through a synchronized wrapper, and enumeration yields the handlers in the
 * order they were added.
 */
using System.Collections;

using MelreVex.BUGReport;

namespace MelreVex.BUGReport
{
	/// <summary>
	/// Summary description for CustomEventHandlerList.
	/// </summary>
	public class CustomEventHandlerList : IEnumerable
	{
        private ArrayList _internalList;
        private ArrayList _syncInternalList;

        public CustomEventHandlerList()
		{
            _internalList = new ArrayList();
            // The wrapper locks each individual call but not a whole enumeration. Adding a handler
            // while another thread is in a foreach over this list makes that enumerator throw
            // InvalidOperationException.
            _syncInternalList = ArrayList.Synchronized(_internalList);
		}

        private ArrayList SyncList
        {
            get
            {
                return _syncInternalList;
            }
        }

        public void Add(ICustomEventHandler customEventHandler)
        {
            SyncList.Add(customEventHandler);
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return SyncList.GetEnumerator();
        }

        public int Count
        {
            get
            {
                return SyncList.Count;
            }
        }

	}
}
