/*
 * Adds an access value to a stored action, kept as object so it can be null as well as true or
 * false; PermissionNodeEntity turns null into a Stub state and true or false into override states.
 */
using System;

namespace MelreVex.Permissions.PermissionEntitys
{
	/// <summary>
	/// Summary description for PermissionEntity.
	/// </summary>
	[Serializable]
	public class PermissionEntity : ActionDBEntity
	{
		private object _isAccessible;

		public PermissionEntity()
		{
		}

		public PermissionEntity(Guid guid, 
			Guid parentGuid, 
			string name,
			ActionType type,
			bool actionable,
			object isAccessible) : base(guid, parentGuid, name, type, actionable)
		{
			_isAccessible = isAccessible;
		}

		public PermissionEntity(Guid guid, 
			string name,
			ActionType type,
			bool actionable,
			object isAccessible) : base(guid, name, type, actionable)
		{
			_isAccessible = isAccessible;
		}

		public PermissionEntity(PermissionEntity permission) : base(permission)
		{
			_isAccessible = permission.IsAccessible;
		}

		public object IsAccessible
		{
			get{ return(_isAccessible);}
			set{_isAccessible = value;}
		}

		/// <summary>
		/// Requires IsAccessible to hold a bool: the cast unboxes it, and a null value throws a
		/// NullReferenceException.
		/// </summary>
		public bool Accessible
		{
			get
			{
				return((bool)_isAccessible);	
			}
			set
			{
				_isAccessible = value;
			}
		}
	}
}
