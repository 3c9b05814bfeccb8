using System;
using System.Collections;
using System.ComponentModel;

namespace BusinessBase
{
	/// <summary>
	/// A bindable list of entities of one type. Keeps the entities removed from it, so that
	/// <see cref="GetChanges"/> can send their deletes with the next save.
	/// </summary>
	[Serializable]
	public class FLCollection : CollectionBase
	{
		private Type _itemType;
		private ArrayList _deletedItems = new ArrayList();

		/// <summary>
		/// An empty list of entities of the given type.
		/// </summary>
		public FLCollection(Type itemType)
		{
			_itemType = itemType;
		}

		/// <summary>
		/// Raised after a value of one of the entities in the list changed.
		/// </summary>
		public event EntityChangedEventHandler ItemChanged;

		/// <summary>
		/// The type of the entities in the list.
		/// </summary>
		public Type ItemType
		{
			get { return _itemType; }
		}

		/// <summary>
		/// The entity at the given position.
		/// </summary>
		public Entity this[int index]
		{
			get { return (Entity)List[index]; }
			set { List[index] = value; }
		}

		internal void OnEntityChanged(Entity sender, string valueName, object newValue, object oldValue)
		{
			if (ItemChanged != null)
				ItemChanged(sender, valueName, newValue, oldValue);
		}
	}
}
