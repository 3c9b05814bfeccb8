using System;
using System.Collections;
using System.ComponentModel;

namespace BusinessBase
{
	/// <summary>
	/// Base of the business entities carried in an <see cref="FLCollection"/>: holds the values
	/// by name and tracks the change state (new, modified, deleted) until it is accepted.
	/// </summary>
	[Serializable]
	public abstract class Entity
	{
		private Hashtable _values = new Hashtable();
		private ItemStateEnum _itemState = ItemStateEnum.New;

		[NonSerialized]
		private FLCollection _ownerCollection;

		/// <summary>
		/// A new entity is in the state New until it is accepted.
		/// </summary>
		protected Entity()
		{
		}

		/// <summary>
		/// Raised after one of the entity's values changed.
		/// </summary>
		public event EntityChangedEventHandler ItemChanged;

		/// <summary>
		/// The change state since the entity was loaded or last accepted.
		/// </summary>
		[Browsable(false)]
		public ItemStateEnum ItemState
		{
			get { return _itemState; }
		}

		/// <summary>
		/// The collection that holds this entity, or null while it stands alone.
		/// </summary>
		[Browsable(false)]
		public FLCollection OwnerCollection
		{
			get { return _ownerCollection; }
		}

		internal void SetOwner(FLCollection owner)
		{
			_ownerCollection = owner;
		}

		/// <summary>
		/// Reads a value by name; null when it was never set.
		/// </summary>
		protected object GetValue(string valueName)
		{
			return _values[valueName];
		}

		/// <summary>
		/// Stores a value by name. A value that differs from the one held marks the entity
		/// Modified and raises <see cref="ItemChanged"/>.
		/// </summary>
		protected void SetValue(string valueName, object newValue)
		{
			object oldValue = _values[valueName];
			if (object.Equals(oldValue, newValue))
				return;
			_values[valueName] = newValue;
			_itemState |= ItemStateEnum.Modified;
			OnItemChanged(valueName, newValue, oldValue);
		}

		/// <summary>
		/// Raises <see cref="ItemChanged"/> and tells the owner collection.
		/// </summary>
		protected virtual void OnItemChanged(string valueName, object newValue, object oldValue)
		{
			if (ItemChanged != null)
				ItemChanged(this, valueName, newValue, oldValue);
			if (_ownerCollection != null)
				_ownerCollection.OnEntityChanged(this, valueName, newValue, oldValue);
		}

		/// <summary>
		/// Marks the entity for deletion; the delete travels with the next save.
		/// </summary>
		public void Delete()
		{
			_itemState |= ItemStateEnum.Deleted;
		}

		/// <summary>
		/// Makes the current values the unchanged ones: the state goes back to None.
		/// </summary>
		public virtual void AcceptChanges()
		{
			_itemState = ItemStateEnum.None;
		}
	}
}
