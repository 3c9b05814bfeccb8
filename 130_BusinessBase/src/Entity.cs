using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace BusinessBase
{
	/// <summary>
	/// Base of the business entities carried in an <see cref="FLCollection"/>: holds the values
	/// by name (<see cref="GetValue"/>, <see cref="SetValue"/>) and tracks the change state
	/// (new, modified, deleted) until the changes are accepted or rolled back.
	/// </summary>
	[Serializable]
	public abstract class Entity : IEditableObject, INotifyPropertyChanged, ICloneable
	{
		private Hashtable _values = new Hashtable();
		// The values as they were when the entity was loaded or last accepted; RollBackChanges
		// goes back to them.
		private Hashtable _originalValues = new Hashtable();
		private ItemStateEnum _itemState = ItemStateEnum.New;
		private ItemStateEnum _originalState = ItemStateEnum.New;

		[NonSerialized]
		private Hashtable _editValues;
		[NonSerialized]
		private ItemStateEnum _editState;
		[NonSerialized]
		private FLCollection _ownerCollection;

		/// <summary>
		/// A new entity is in the state New until its changes are accepted.
		/// </summary>
		protected Entity()
		{
		}

		/// <summary>
		/// Raised after one of the entity's values changed.
		/// </summary>
		[field: NonSerialized]
		public event EntityChangedEventHandler ItemChanged;

		/// <summary>
		/// Raised after one of the entity's values changed, for data binding.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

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

		/// <summary>
		/// The key that identifies the entity in its collection (<see cref="FLCollection.GetItem"/>)
		/// and in a <see cref="ForeignKey"/> to it: by default the value of its ID property, or
		/// null when it has none.
		/// </summary>
		[Browsable(false)]
		public virtual object PrimaryKey
		{
			get
			{
				PropertyDescriptor id = TypeDescriptor.GetProperties(this)["ID"];
				return id == null ? null : id.GetValue(this);
			}
		}

		internal void SetOwner(FLCollection owner)
		{
			_ownerCollection = owner;
		}

		/// <summary>
		/// Reads a value by name; null when it was never set.
		/// </summary>
		public object GetValue(string valueName)
		{
			return _values[valueName];
		}

		/// <summary>
		/// Stores a value by name. A value that differs from the one held marks the entity
		/// Modified and raises <see cref="ItemChanged"/> and <see cref="PropertyChanged"/>.
		/// </summary>
		public void SetValue(string valueName, object newValue)
		{
			object oldValue = _values[valueName];
			if (object.Equals(oldValue, newValue))
				return;
			_values[valueName] = newValue;
			_itemState |= ItemStateEnum.Modified;
			OnItemChanged(valueName, newValue, oldValue);
		}

		/// <summary>
		/// Stores a value by name as loaded (an ID the server gave on save, say): the change state
		/// stays as it is, the value counts as unchanged and no event is raised.
		/// </summary>
		public void FastSetValue(string valueName, object newValue)
		{
			_values[valueName] = newValue;
			_originalValues[valueName] = newValue;
		}

		#region Associations

		// parent type + association name -> the child type and its property that refers to the parent
		private static readonly Hashtable _associations = Hashtable.Synchronized(new Hashtable());

		private sealed class Association
		{
			public Type ChildType;
			public string ForeignKeyProperty;
		}

		/// <summary>
		/// Declares a parent-child association between two entity types (for instance
		/// "PRODUCT-VENDOR"): the child's <paramref name="foreignKeyProperty"/> refers to the parent.
		/// </summary>
		protected static void RegisterAssociation(Type parentType, string associationName, Type childType, string foreignKeyProperty)
		{
			Association association = new Association();
			association.ChildType = childType;
			association.ForeignKeyProperty = foreignKeyProperty;
			_associations[parentType.FullName + "|" + associationName] = association;
		}

		/// <summary>
		/// A new search item (query filter) for the children of this entity in the named
		/// association: an empty child whose foreign key refers to this entity.
		/// </summary>
		/// <exception cref="ArgumentException">The entity's type declares no such association.</exception>
		public Entity GetSearchItemByAssosiation(string associationName)
		{
			Association association = null;
			for (Type type = GetType(); type != null && association == null; type = type.BaseType)
			{
				// the declaring type's static constructor registers its associations
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
				association = (Association)_associations[type.FullName + "|" + associationName];
			}
			if (association == null)
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
					"{0} has no association named {1}.", GetType().Name, associationName), "associationName");

			Entity item = (Entity)Activator.CreateInstance(association.ChildType);
			PropertyInfo foreignKey = association.ChildType.GetProperty(association.ForeignKeyProperty);
			if (foreignKey.PropertyType == typeof(ForeignKey))
				foreignKey.SetValue(item, new ForeignKey(PrimaryKey, this), null);
			else if (PrimaryKey != null)
			{
				Type keyType = Nullable.GetUnderlyingType(foreignKey.PropertyType) ?? foreignKey.PropertyType;
				foreignKey.SetValue(item, Convert.ChangeType(PrimaryKey, keyType, CultureInfo.InvariantCulture), null);
			}
			return item;
		}

		#endregion

		/// <summary>
		/// Raises <see cref="ItemChanged"/> and <see cref="PropertyChanged"/>, and tells the owner
		/// collection.
		/// </summary>
		protected virtual void OnItemChanged(string valueName, object newValue, object oldValue)
		{
			if (ItemChanged != null)
				ItemChanged(this, valueName, newValue, oldValue);
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(valueName));
			if (_ownerCollection != null)
				_ownerCollection.OnEntityChanged(this, valueName, newValue, oldValue);
		}

		/// <summary>
		/// Marks the entity for deletion; the delete travels with the next save.
		/// </summary>
		internal void Delete()
		{
			_itemState |= ItemStateEnum.Deleted;
		}

		/// <summary>
		/// Makes the current values the unchanged ones: the state goes back to None and a later
		/// <see cref="RollBackChanges"/> returns to them.
		/// </summary>
		public virtual void AcceptChanges()
		{
			_originalValues = (Hashtable)_values.Clone();
			_itemState = ItemStateEnum.None;
			_originalState = ItemStateEnum.None;
		}

		/// <summary>
		/// Puts back the values and the state the entity had when it was loaded or last accepted.
		/// </summary>
		public virtual void RollBackChanges()
		{
			Hashtable current = _values;
			_values = (Hashtable)_originalValues.Clone();
			_itemState = _originalState;
			foreach (DictionaryEntry value in current)
			{
				if (!object.Equals(value.Value, _values[value.Key]))
					OnItemChanged((string)value.Key, _values[value.Key], value.Value);
			}
		}

		/// <summary>
		/// A copy of the entity with its values and change state, that belongs to no collection
		/// and has no listeners.
		/// </summary>
		public virtual object Clone()
		{
			Entity copy = (Entity)MemberwiseClone();
			copy._values = (Hashtable)_values.Clone();
			copy._originalValues = (Hashtable)_originalValues.Clone();
			copy._editValues = null;
			copy._ownerCollection = null;
			copy.ItemChanged = null;
			copy.PropertyChanged = null;
			return copy;
		}

		#region IEditableObject Members

		/// <summary>
		/// Starts an edit that <see cref="CancelEdit"/> can undo; a second call while editing is
		/// ignored.
		/// </summary>
		public virtual void BeginEdit()
		{
			if (_editValues != null)
				return;
			_editValues = (Hashtable)_values.Clone();
			_editState = _itemState;
		}

		/// <summary>
		/// Undoes the values changed since <see cref="BeginEdit"/>.
		/// </summary>
		public virtual void CancelEdit()
		{
			if (_editValues == null)
				return;
			Hashtable current = _values;
			_values = _editValues;
			_itemState = _editState;
			_editValues = null;
			foreach (DictionaryEntry value in current)
			{
				if (!object.Equals(value.Value, _values[value.Key]))
					OnItemChanged((string)value.Key, _values[value.Key], value.Value);
			}
		}

		/// <summary>
		/// Keeps the values changed since <see cref="BeginEdit"/>.
		/// </summary>
		public virtual void EndEdit()
		{
			_editValues = null;
		}

		#endregion
	}
}
