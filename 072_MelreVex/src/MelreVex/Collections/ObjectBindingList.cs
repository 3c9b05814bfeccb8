/*
 * Exposes a ListBase as an IBindingList view for data binding. The view is a separate synchronized
 * ArrayList. It is rebuilt from the owner list whenever the owner raises ListChanged, whatever the
 * change type. A rebuild raises Reset, then one ItemAdded for each copied item, and skips items
 * already in the view. Edits through the IList members change only the view, while AddRange
 * forwards to the owner, which refills the view through its event. Sorting, searching, indexes and
 * AddNew throw NotSupportedException. Dispose unsubscribes from the owner.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace MelreVex.Collections
{
	/// <summary>
	/// Descrição resumida de ObjectBindingList.
	/// </summary>
	public class ObjectBindingList : IBindingList, IDisposable
	{
		
		/// <summary>
		/// _viewList is only reached through _syncViewList, the synchronized wrapper that ViewList
		/// returns.
		/// </summary>
		private ArrayList _viewList;
		private ArrayList _syncViewList;

		/// <summary>
		/// The owner list the view mirrors. The view holds the same object references as the owner.
		/// </summary>
		private ListBase _ownewList;

		public ObjectBindingList()
		{
			_viewList = new ArrayList();
			_syncViewList = ArrayList.Synchronized(_viewList);

			_ownewList = new ListBase();
			_ownewList.ListChanged += new ListChangedEventHandler(_ownewList_ListChanged);
			// The first sync fills the view from whatever the owner already holds. Later owner
			// events trigger a rebuild through the handler subscribed above.
			this.SyncronizeCollections();

		}

		public ObjectBindingList(ListBase listBase)
		{
			_viewList = new ArrayList();
			_syncViewList = ArrayList.Synchronized(_viewList);
					
			// The given list is shared, not copied. Changes other code makes to it reach this view
			// through ListChanged.
			_ownewList = listBase;
			_ownewList.ListChanged += new ListChangedEventHandler(_ownewList_ListChanged);
			this.SyncronizeCollections();
		}

		~ObjectBindingList()
		{
			this.Dispose();
		}

		public ListBase OwnerListBase
		{
			get 
			{
				return _ownewList;
			}
		}

		#region Sincronização DataListBase -> ViewList
		/// <summary>
		/// Efetua a sincronização. DataList -> ViewList.
		/// </summary>
		private void SyncronizeCollections() 
		{
			this.Suncronieze(this.OwnerListBase);
		}

		/// <summary>
		/// Clearing raises a Reset, then one ItemAdded is raised per copied item. Items already
		/// present are skipped, so duplicates in the source show once.
		/// </summary>
		protected virtual void Suncronieze(ListBase list) 
		{
			// Reset is raised before any item is added, so bound controls drop their old rows
			// first.
			this.ViewList.Clear();
			this.OnClear();
			
			// Iterates a snapshot array of the owner rather than the live list.
			foreach(object item in (object[])list.ToArray(typeof(object)))
			{
				//Adiciona somente instancias que ainda não estão na lista.
				if(!this.Contains(item))
				{
					this.ViewList.Add(item);
					// The index is the new last position. For example, the third distinct item
					// raises ItemAdded at 2.
					OnInsert(this.ViewList.Count - 1);
				}
			}
		}

		#endregion

		#region Infrastructure

		private ArrayList ViewList
		{
			get
			{
				return _syncViewList;
			}
		}
		
		#endregion Infrastructure

		#region Implementation of IBindingList

		void IBindingList.AddIndex(PropertyDescriptor property)
		{
			// Throws, consistent with the false SupportsSorting and SupportsSearching values.
			throw new NotSupportedException();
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
			throw new NotSupportedException();
		}
		
		PropertyDescriptor IBindingList.SortProperty
		{
			get
			{
				throw new NotSupportedException();
			}
		}
		
		int IBindingList.Find(PropertyDescriptor property, object key)
		{
			throw new NotSupportedException();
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
				throw new NotSupportedException();
			}
		}
	
		#endregion 

		#region ListChangedEvents
		
		public event ListChangedEventHandler ListChanged;

		private void OnListChanged(ListChangedType listChangedType, int index)
		{
			ListChangedEventHandler handles = ListChanged;
			// Unlike ListBase, this class has no load mode, so every change raises its event at
			// once.
			if (handles != null)
				handles(this, new ListChangedEventArgs(listChangedType, index));
		}

		private void OnInsert(int index)
		{
			this.OnListChanged(ListChangedType.ItemAdded, index);
		}
		
		private void OnRemove(int index)
		{
			this.OnListChanged(ListChangedType.ItemDeleted, index);
		}

		private void OnChanged(int index)
		{
			this.OnListChanged(ListChangedType.ItemChanged, index);
		}

		private void OnClear()
		{
			this.OnListChanged(ListChangedType.Reset, -1);
		}

		bool IBindingList.SupportsChangeNotification
		{
			get
			{
				return true;
			}
		}
		
		void IBindingList.RemoveSort()
		{
			throw new NotSupportedException();
		}
		
		object IBindingList.AddNew()
		{
			throw new NotSupportedException();
		}
		
		bool IBindingList.AllowEdit
		{
			get
			{
				return true;
			}
		}
		
		void IBindingList.RemoveIndex(PropertyDescriptor property)
		{
			throw new NotSupportedException();
		}

		#endregion 

		#region Implementation of IList

		bool IList.IsReadOnly
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Writes through this indexer and the other IList members change only the view. The owner
		/// keeps its own contents, and the next owner event rebuilds the view and discards such
		/// edits.
		/// </summary>
		public object this[int index]
		{
			get
			{
				return this.ViewList[index];
			}
			set
			{
				this.ViewList[index] = value;
				this.OnChanged(index);
			}
		}
		
		void IList.RemoveAt(int index)
		{
			this.ViewList.RemoveAt(index);
			OnRemove(index);
		}
		
		void IList.Insert(int index, object value)
		{
			this.ViewList.Insert(index, value);
			OnInsert(index);
		}
		
		void IList.Remove(object value)
		{
			// A missing value is left alone: nothing is removed and no event is raised.
			int index = this.ViewList.IndexOf(value); 
			if (index < 0)
				return;
			((IList)this).RemoveAt(index);
		}

		/// <summary>
		/// Lets subclasses reach the explicitly implemented IList.Remove.
		/// </summary>
		protected void Remove(object value) 
		{
			((IList)this).Remove(value);
		}

		public bool Contains(object value)
		{
			return this.ViewList.Contains(value);
		}

		public void Clear()
		{
			this.ViewList.Clear();
			this.OnClear();
		}
		
		int IList.IndexOf(object value)
		{
			return this.ViewList.IndexOf(value);
		}
		
		public int Add(object value)
		{
			int index =  this.ViewList.Add(value);
			OnInsert(index);
			return index;
		}

		internal void AddRange(object[] values)
		{
			// Adds go to the owner, not the view. The owner's ItemAdded triggers a full rebuild
			// that makes them appear here, unless the owner is in load mode and raises nothing.
			this.OwnerListBase.AddRange(values);
		}

		#endregion IList
		
		#region Implementation of ICollection

		bool IList.IsFixedSize
		{
			get
			{
				return this.ViewList.IsFixedSize;
			}
		}
		
		bool ICollection.IsSynchronized
		{
			get
			{
				return this.ViewList.IsSynchronized;
			}
		}
		
		public int Count
		{
			get
			{
				return this.ViewList.Count;
			}
		}
		
		void ICollection.CopyTo(Array array, int index)
		{
			this.ViewList.CopyTo(array, index);
		}
		
		object ICollection.SyncRoot
		{
			get
			{
				return this.ViewList.SyncRoot;
			}
		}
		
		#endregion ICollection

		#region Implementation of IEnumerable

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.ViewList.GetEnumerator();
		}

		#endregion IEnumerable


		private void _ownewList_ListChanged(object sender, ListChangedEventArgs e)
		{
			// The cases do not distinguish anything; every change type leads to the full rebuild
			// below. For example, one ItemAdded on a 100-item owner re-copies all 100 and raises
			// Reset plus 100 ItemAdded.
			switch(e.ListChangedType)
			{
				case ListChangedType.Reset:
					break;

				case ListChangedType.ItemAdded:
					break;

				case ListChangedType.ItemDeleted:
					break;

				case ListChangedType.ItemMoved:
					break;

				case ListChangedType.ItemChanged:
					break;
				
			}


			this.SyncronizeCollections();
		}

		#region IDisposable Members

		public virtual void Dispose()
		{
			// A fresh delegate instance removes the constructor's handler because delegate removal
			// matches by target and method.
			_ownewList.ListChanged -= new ListChangedEventHandler(_ownewList_ListChanged);
		}

		#endregion

		public Array ToArray(Type arrayType) 
		{
			// Copies the view, not the owner list.
			return this.ViewList.ToArray(arrayType);
		}

	}
}
