using System;
using System.Collections.Generic;

namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// 业务实体基类: the entities that a <see cref="BusinessEntityCollection"/> holds. Each change of
	/// a value raises <see cref="BusinessEntityChanged"/>, so the collection that holds the entity
	/// tells its grid; <see cref="Remove"/> asks that collection to drop it.
	/// </summary>
	[Serializable]
	public abstract class BusinessEntity : IDisposable, ICloneable
	{
		#region "events"
		/// <summary>
		/// 业务实体删除事件 (the holding collection removes the entity).
		/// </summary>
		[field: NonSerialized]
		internal event BusinessEntityRemoveEventHandler BusinessEntityRemove;

		/// <summary>
		/// 业务实体发生改变事件
		/// </summary>
		[field: NonSerialized]
		public event BusinessEntityChangedEventHandler BusinessEntityChanged;
		#endregion

		#region "protected methods"
		/// <summary>
		/// Stores a new value in a field; a value that differs from the one held raises
		/// <see cref="BusinessEntityChanged"/>.
		/// </summary>
		/// <returns>True when the value changed.</returns>
		protected bool SetField<T>(ref T field, T value)
		{
			if (EqualityComparer<T>.Default.Equals(field, value))
				return false;
			field = value;
			OnBusinessEntityChanged();
			return true;
		}

		/// <summary>
		/// 引发 BusinessEntityChanged 事件
		/// </summary>
		protected virtual void OnBusinessEntityChanged()
		{
			BusinessEntityChangedEventHandler handler = this.BusinessEntityChanged;
			if (handler != null)
				handler(this);
		}
		#endregion

		#region "public methods"
		/// <summary>
		/// Asks the collection that holds the entity to remove it (and so dispose it).
		/// </summary>
		public void Remove()
		{
			BusinessEntityRemoveEventHandler handler = this.BusinessEntityRemove;
			if (handler != null)
				handler(this);
		}

		/// <summary>
		/// A copy of the entity's values that belongs to no collection.
		/// </summary>
		public virtual object Clone()
		{
			BusinessEntity copy = (BusinessEntity)this.MemberwiseClone();
			copy.BusinessEntityRemove = null;
			copy.BusinessEntityChanged = null;
			return copy;
		}

		/// <summary>
		/// Detaches every listener; the entity must not be used afterwards.
		/// </summary>
		public virtual void Dispose()
		{
			this.BusinessEntityRemove = null;
			this.BusinessEntityChanged = null;
		}
		#endregion
	}
}
