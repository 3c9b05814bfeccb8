using System;

namespace BusinessBase
{
	/// <summary>
	/// A reference from one entity to another: the key value, and the referenced entity when
	/// it is loaded.
	/// </summary>
	[Serializable]
	public class ForeignKey
	{
		private object _foreignKeyID;
		private Entity _parent;

		/// <summary>
		/// A reference by key value only.
		/// </summary>
		public ForeignKey(object foreignKeyID)
		{
			_foreignKeyID = foreignKeyID;
		}

		/// <summary>
		/// A reference to a loaded entity; the key is the entity's own key.
		/// </summary>
		public ForeignKey(Entity parent)
		{
			_parent = parent;
			_foreignKeyID = parent == null ? null : parent.PrimaryKey;
		}

		/// <summary>
		/// A reference by key value, with the referenced entity.
		/// </summary>
		public ForeignKey(object foreignKeyID, Entity parent)
		{
			_foreignKeyID = foreignKeyID;
			_parent = parent;
		}

		/// <summary>
		/// The key value of the referenced entity.
		/// </summary>
		public object ForeignKeyID
		{
			get { return _foreignKeyID; }
			set { _foreignKeyID = value; }
		}

		/// <summary>
		/// The referenced entity, or null when only the key is known.
		/// </summary>
		public Entity Parent
		{
			get { return _parent; }
			set { _parent = value; }
		}

		/// <summary>
		/// The key value as text.
		/// </summary>
		public override string ToString()
		{
			return _foreignKeyID == null ? string.Empty : _foreignKeyID.ToString();
		}
	}
}
