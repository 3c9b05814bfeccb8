using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace BusinessBase
{
	/// <summary>
	/// A bindable list of entities of one type. Keeps the entities deleted from it
	/// (<see cref="DeleteItem"/>), so that <see cref="GetChanges"/> sends their deletes with the
	/// next save.
	/// </summary>
	[Serializable]
	public class FLCollection : IBindingList, ITypedList
	{
		// A Type is no data contract: the item type goes on the wire by its name.
		[NonSerialized]
		private Type _itemType;
		private string _itemTypeName;
		private ArrayList _items = new ArrayList();
		private ArrayList _deletedItems = new ArrayList();
		private Entity _owner;
		private bool _allowNew = true;
		private bool _allowEdit = true;
		private bool _allowRemove = true;

		/// <summary>
		/// An empty list of entities of the given type.
		/// </summary>
		public FLCollection(Type itemType)
		{
			_itemType = itemType;
		}

		[OnSerializing]
		private void OnSerializing(StreamingContext context)
		{
			_itemTypeName = _itemType == null ? null : _itemType.AssemblyQualifiedName;
		}
		/// <summary>
		/// Raised after a value of one of the entities in the list changed.
		/// </summary>
		[field: NonSerialized]
		public event EntityChangedEventHandler ItemChanged;

		/// <summary>
		/// Raised when the list or one of its entities changed.
		/// </summary>
		[field: NonSerialized]
		public event ListChangedEventHandler ListChanged;

		/// <summary>
		/// The entity this list belongs to, when it is the child list of an entity.
		/// </summary>
		public Entity Owner
		{
			get { return _owner; }
			set { _owner = value; }
		}

		/// <summary>
		/// The entity at the given position.
		/// </summary>
		public Entity this[int index]
		{
			get { return (Entity)_items[index]; }
			set
			{
				Entity old = (Entity)_items[index];
				if (old != null)
					old.SetOwner(null);
				_items[index] = value;
				if (value != null)
					value.SetOwner(this);
				OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
			}
		}

		/// <summary>
		/// The number of entities in the list (the deleted ones are not counted).
		/// </summary>
		public int Count
		{
			get { return _items.Count; }
		}

		/// <summary>
		/// Adds an entity at the end of the list; it keeps its own state.
		/// </summary>
		public int Add(Entity item)
		{
			int index = _items.Add(item);
			if (item != null)
				item.SetOwner(this);
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
			return index;
		}

		/// <summary>
		/// Adds the given entities at the end of the list.
		/// </summary>
		public void AddRange(ICollection items)
		{
			foreach (Entity item in items)
				Add(item);
		}

		/// <summary>
		/// Adds every entity of the other list (its deletes included) to this one. Nothing is
		/// matched by key: merging the same list twice holds its entities twice.
		/// </summary>
		public void Merge(FLCollection other)
		{
			if (other == null)
				return;
			foreach (Entity item in other._items)
			{
				_items.Add(item);
				item.SetOwner(this);
			}
			foreach (Entity item in other._deletedItems)
			{
				if (!_deletedItems.Contains(item))
					_deletedItems.Add(item);
			}
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		/// <summary>
		/// The entity whose key (<see cref="Entity.PrimaryKey"/>) equals the given one, or null.
		/// </summary>
		public Entity GetItem(object key)
		{
			foreach (Entity item in _items)
			{
				if (item != null && KeyEquals(item.PrimaryKey, key))
					return item;
			}
			return null;
		}

		private static bool KeyEquals(object a, object b)
		{
			if (object.Equals(a, b))
				return true;
			if (a == null || b == null)
				return false;
			// An int key and a long or decimal of the same value are the same key.
			if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
			{
				try
				{
					return Convert.ToDecimal(a) == Convert.ToDecimal(b);
				}
				catch (FormatException)
				{
				}
				catch (InvalidCastException)
				{
				}
			}
			return false;
		}

		/// <summary>
		/// Takes an entity out of the list without tracking it: no delete travels with the next
		/// save.
		/// </summary>
		public void RemoveItem(Entity item)
		{
			int index = _items.IndexOf(item);
			if (index < 0)
				return;
			_items.RemoveAt(index);
			item.SetOwner(null);
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
		}

		/// <summary>
		/// Deletes an entity: it leaves the list and, unless it was never saved, is kept marked
		/// Deleted so that <see cref="GetChanges"/> sends its delete.
		/// </summary>
		public void DeleteItem(Entity item)
		{
			int index = _items.IndexOf(item);
			if (index < 0)
				return;
			_items.RemoveAt(index);
			if ((item.ItemState & ItemStateEnum.New) == 0)
			{
				item.Delete();
				_deletedItems.Add(item);
			}
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
		}

		/// <summary>
		/// Forgets the deleted entities, once their deletes were sent.
		/// </summary>
		public void ClearDeletetEnities()
		{
			foreach (Entity item in _deletedItems)
				item.SetOwner(null);
			_deletedItems.Clear();
		}

		/// <summary>
		/// A list of the entities that are new, modified or deleted, or null when nothing
		/// changed.
		/// </summary>
		public FLCollection GetChanges()
		{
			FLCollection changes = new FLCollection(_itemType);
			changes._owner = _owner;
			foreach (Entity item in _items)
			{
				if (item.ItemState != ItemStateEnum.None)
					changes._items.Add(item);
			}
			foreach (Entity item in _deletedItems)
				changes._items.Add(item);
			return changes._items.Count == 0 ? null : changes;
		}

		/// <summary>
		/// Accepts the changes of every entity and forgets the deleted ones.
		/// </summary>
		public void AcceptChanges()
		{
			foreach (Entity item in _items)
				item.AcceptChanges();
			ClearDeletetEnities();
		}

		/// <summary>
		/// Goes back to the list as it was loaded or last accepted: new entities leave, deleted
		/// ones come back and every entity gets its earlier values.
		/// </summary>
		public void RollBackChanges()
		{
			for (int i = _items.Count - 1; i >= 0; i--)
			{
				Entity item = (Entity)_items[i];
				if ((item.ItemState & ItemStateEnum.New) > 0)
				{
					_items.RemoveAt(i);
					item.SetOwner(null);
				}
				else
				{
					item.RollBackChanges();
				}
			}
			foreach (Entity item in _deletedItems)
			{
				item.RollBackChanges();
				_items.Add(item);
			}
			_deletedItems.Clear();
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		/// <summary>
		/// Empties the list, without tracking deletes.
		/// </summary>
		public void Clear()
		{
			foreach (Entity item in _items)
				item.SetOwner(null);
			_items.Clear();
			_deletedItems.Clear();
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		// The entities' link to their list is not serialized: a list read back (e.g. from the
		// server's answer) links its entities to itself.
		[OnDeserialized]
		private void OnDeserializedHandler(StreamingContext context)
		{
			if (_itemTypeName != null)
				_itemType = Type.GetType(_itemTypeName);
			foreach (Entity item in _items)
				item.SetOwner(this);
		}

		internal void OnEntityChanged(Entity sender, string valueName, object newValue, object oldValue)
		{
			if (ItemChanged != null)
				ItemChanged(sender, valueName, newValue, oldValue);
			int index = _items.IndexOf(sender);
			if (index >= 0)
				OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
		}

		/// <summary>
		/// Raises <see cref="ListChanged"/>.
		/// </summary>
		protected virtual void OnListChanged(ListChangedEventArgs e)
		{
			if (ListChanged != null)
				ListChanged(this, e);
		}

		#region IBindingList Members

		/// <summary>
		/// Whether a bound grid may add entities.
		/// </summary>
		public bool AllowNew
		{
			get { return _allowNew; }
			set { _allowNew = value; }
		}

		/// <summary>
		/// Whether a bound grid may edit entities.
		/// </summary>
		public bool AllowEdit
		{
			get { return _allowEdit; }
			set { _allowEdit = value; }
		}

		/// <summary>
		/// Whether a bound grid may remove entities.
		/// </summary>
		public bool AllowRemove
		{
			get { return _allowRemove; }
			set { _allowRemove = value; }
		}

		/// <summary>
		/// Creates a new entity of the item type and adds it to the list.
		/// </summary>
		public object AddNew()
		{
			if (!_allowNew)
				throw new NotSupportedException("The list does not allow new items.");
			Entity item = (Entity)Activator.CreateInstance(_itemType, true);
			Add(item);
			return item;
		}

		bool IBindingList.SupportsChangeNotification
		{
			get { return true; }
		}

		bool IBindingList.SupportsSearching
		{
			get { return false; }
		}

		bool IBindingList.SupportsSorting
		{
			get { return false; }
		}

		bool IBindingList.IsSorted
		{
			get { return false; }
		}

		PropertyDescriptor IBindingList.SortProperty
		{
			get { return null; }
		}

		ListSortDirection IBindingList.SortDirection
		{
			get { return ListSortDirection.Ascending; }
		}

		void IBindingList.AddIndex(PropertyDescriptor property)
		{
		}

		void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			throw new NotSupportedException();
		}

		int IBindingList.Find(PropertyDescriptor property, object key)
		{
			throw new NotSupportedException();
		}

		void IBindingList.RemoveIndex(PropertyDescriptor property)
		{
		}

		void IBindingList.RemoveSort()
		{
			throw new NotSupportedException();
		}

		#endregion

		#region ITypedList Members

		PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			// Only the browsable properties are shown: the entity's own state (ItemState,
			// OwnerCollection, PrimaryKey) is not a column.
			if (listAccessors == null || listAccessors.Length == 0)
				return TypeDescriptor.GetProperties(_itemType, BrowsableOnly);
			// A child list (e.g. "Serials") shows the properties of the type its property holds,
			// read from the first entity that has one.
			PropertyDescriptor last = listAccessors[listAccessors.Length - 1];
			foreach (Entity item in _items)
			{
				object child = last.GetValue(item);
				if (child is ITypedList)
					return ((ITypedList)child).GetItemProperties(null);
			}
			return TypeDescriptor.GetProperties(last.PropertyType, BrowsableOnly);
		}

		private static readonly Attribute[] BrowsableOnly = new Attribute[] { BrowsableAttribute.Yes };

		string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
		{
			return _itemType.Name;
		}

		#endregion

		#region IList Members

		object IList.this[int index]
		{
			get { return this[index]; }
			set { this[index] = (Entity)value; }
		}

		bool IList.IsReadOnly
		{
			get { return false; }
		}

		bool IList.IsFixedSize
		{
			get { return false; }
		}

		int IList.Add(object value)
		{
			return Add((Entity)value);
		}

		/// <summary>
		/// Whether the entity is in the list.
		/// </summary>
		public bool Contains(object value)
		{
			return _items.Contains(value);
		}

		/// <summary>
		/// The position of the entity in the list, or -1.
		/// </summary>
		public int IndexOf(object value)
		{
			return _items.IndexOf(value);
		}

		void IList.Insert(int index, object value)
		{
			Entity item = (Entity)value;
			_items.Insert(index, item);
			item.SetOwner(this);
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
		}

		void IList.Remove(object value)
		{
			DeleteItem((Entity)value);
		}

		void IList.RemoveAt(int index)
		{
			DeleteItem(this[index]);
		}

		#endregion

		#region ICollection Members

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		object ICollection.SyncRoot
		{
			get { return _items.SyncRoot; }
		}

		/// <summary>
		/// Copies the entities to an array.
		/// </summary>
		public void CopyTo(Array array, int index)
		{
			_items.CopyTo(array, index);
		}

		#endregion

		#region IEnumerable Members

		/// <summary>
		/// Enumerates the entities in the list (not the deleted ones).
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		#endregion
	}
}
