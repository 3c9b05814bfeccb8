using System;
using System.ComponentModel;

namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// Base of the entities a <see cref="BusinessEntityCollection"/> holds: tells its collection
	/// when it changed and when it asks to be removed.
	/// </summary>
	[Serializable]
	public abstract class BusinessEntity : IDisposable, ICloneable
	{
		[NonSerialized]
		private BusinessEntityChangedEventHandler _businessEntityChanged;
		[NonSerialized]
		private BusinessEntityRemoveEventHandler _businessEntityRemove;

		/// <summary>
		/// Collections create entities through this constructor (Activator).
		/// </summary>
		protected BusinessEntity()
		{
		}

		/// <summary>
		/// Raised after a value of the entity changed.
		/// </summary>
		public event BusinessEntityChangedEventHandler BusinessEntityChanged
		{
			add { _businessEntityChanged += value; }
			remove { _businessEntityChanged -= value; }
		}

		/// <summary>
		/// Raised when the entity asks its collection to remove it.
		/// </summary>
		internal event BusinessEntityRemoveEventHandler BusinessEntityRemove
		{
			add { _businessEntityRemove += value; }
			remove { _businessEntityRemove -= value; }
		}

		/// <summary>
		/// Tells the collection that a value of the entity changed.
		/// </summary>
		protected virtual void OnBusinessEntityChanged()
		{
			BusinessEntityChangedEventHandler handler = _businessEntityChanged;
			if (handler != null)
				handler(this);
		}

		/// <summary>
		/// Asks the collection that holds the entity to remove it.
		/// </summary>
		public void Remove()
		{
			BusinessEntityRemoveEventHandler handler = _businessEntityRemove;
			if (handler != null)
				handler(this);
		}

		#region ICloneable

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// A copy of the entity with the same values and no listeners.
		/// </summary>
		protected virtual object Clone()
		{
			BusinessEntity copy = (BusinessEntity)MemberwiseClone();
			copy._businessEntityChanged = null;
			copy._businessEntityRemove = null;
			return copy;
		}

		#endregion

		#region IDisposable

		/// <summary>
		/// Drops the listeners: the entity no longer reports to a collection.
		/// </summary>
		public virtual void Dispose()
		{
			_businessEntityChanged = null;
			_businessEntityRemove = null;
		}

		#endregion
	}
}
