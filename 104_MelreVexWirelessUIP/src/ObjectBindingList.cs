/*
 * An IBindingList whose only data path is the indexer, which reads and writes the second of two
 * ArrayLists created in the parameterless constructor. Its flags report no adding, editing,
 * removing, sorting, searching or change notification, and the other list members return defaults
 * such as 0, false or null.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace MelreVex.Wireless.UIP
{
	/// <summary>
	/// Summary description for ObjectBindingList.
	/// </summary>
	public class ObjectBindingList:IBindingList
	{
		#region Constructors

		private ArrayList _internalList;
		private ArrayList _internalUserList;

		public ObjectBindingList():base()
		{
			_internalList = new ArrayList();
			_internalUserList = new ArrayList();
		}
		
		/// <summary>
		/// Chains to the parameterless constructor so that both lists exist before any member runs.
		/// </summary>
		public ObjectBindingList(object sourceObject) : this()
		{
		}
		#endregion

		#region	InternalList
		private ArrayList InternalList
		{
			get
			{
				return _internalList;
			}
		}
		#endregion
		#region	UserInternalList
		private ArrayList UserInternalList
		{
			get
			{
				return _internalUserList;
			}
		}
		#endregion

		#region IBindingList Members

		void IBindingList.AddIndex(PropertyDescriptor property)
		{
		}

		bool IBindingList.AllowNew
		{
			get
			{
				return false;
			}
		}

		void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			//Ignore
		}

		PropertyDescriptor IBindingList.SortProperty
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Returns 0 for every property and key.
		/// </summary>
		int IBindingList.Find(PropertyDescriptor property, object key)
		{
			return default(int);
		}

		bool IBindingList.SupportsSorting
		{
			get
			{
				return false;
			}
		}

		bool IBindingList.IsSorted
		{
			get
			{
				return false;
			}
		}

		bool IBindingList.AllowRemove
		{
			get
			{
				return false;
			}
		}

		bool IBindingList.SupportsSearching
		{
			get
			{
				return false;
			}
		}

		ListSortDirection IBindingList.SortDirection
		{
			get
			{
				return ListSortDirection.Ascending;
			}
		}

		public event ListChangedEventHandler ListChanged;

		/// <summary>
		/// Raises ListChanged with the given change type and index when there are subscribers.
		/// </summary>
		private void OnListChanged(ListChangedType type,int index)
		{
			if(ListChanged!=null)
				ListChanged(this,new ListChangedEventArgs(type,index));
		}
		
		bool IBindingList.SupportsChangeNotification
		{
			get
			{
				return false;
			}
		}

		void IBindingList.RemoveSort()
		{
		}

		/// <summary>
		/// Returns null, in line with AllowNew being false.
		/// </summary>
		object IBindingList.AddNew()
		{
			return null;
		}

		bool IBindingList.AllowEdit
		{
			get
			{
				return false;
			}
		}

		void IBindingList.RemoveIndex(PropertyDescriptor property)
		{

		}
		#endregion

		#region IList Members

		bool System.Collections.IList.IsReadOnly
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// The index must lie within the second list's range; ArrayList throws
		/// ArgumentOutOfRangeException otherwise.
		/// </summary>
		public object this[int index]
		{
			get
			{
				return this.UserInternalList[index];
			}
			set
			{
				UserInternalList[index] = value;
			}
		}

		/// <summary>
		/// RemoveAt, Insert, Remove, Clear and CopyTo leave both lists untouched.
		/// </summary>
		void System.Collections.IList.RemoveAt(int index)
		{
			
		}

		void System.Collections.IList.Insert(int index, object value)
		{

		}

		void System.Collections.IList.Remove(object value)
		{

		}

		bool System.Collections.IList.Contains(object value)
		{
			return false;
		}

		void System.Collections.IList.Clear()
		{

		}

		int System.Collections.IList.IndexOf(object value)
		{
			return default(int);
		}

		int System.Collections.IList.Add(object value)
		{
			return default(int);
		}

		bool System.Collections.IList.IsFixedSize
		{
			get
			{
				return false;
			}
		}

		#endregion

		#region ICollection Members

		bool System.Collections.ICollection.IsSynchronized
		{
			get
			{
				return false;
			}
		}

		int System.Collections.ICollection.Count
		{
			get
			{
				return default(int);
			}
		}

		void System.Collections.ICollection.CopyTo(Array array, int index)
		{

		}

		/// <summary>
		/// SyncRoot is null and IsSynchronized is false, so this list offers no lock object through
		/// ICollection.
		/// </summary>
		object System.Collections.ICollection.SyncRoot
		{
			get
			{
				return null;
			}
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return null;
		}

		#endregion
	}
}
