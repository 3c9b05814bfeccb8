/*
 * Extends the design entity with the GUID of a parent action, so flat stored actions can describe
 * a tree. The constructor without a parent sets Guid.Empty, and the copy constructor copies the
 * inherited fields and the parent.
 */
using System;
using System.ComponentModel;

namespace MelreVex.Permissions.PermissionEntitys
{
	/// <summary>
	/// Summary description for ActionDBEntity.
	/// </summary>
	[Serializable]
	public class ActionDBEntity : ActionDesignEntity
	{
		private Guid _parentGuid;

		public ActionDBEntity(Guid guid, Guid parentGuid, string name, ActionType type, bool actionable) : base(guid, name, type, actionable)
		{
			_parentGuid = parentGuid;
		}

		public ActionDBEntity(Guid guid, string name, ActionType type, bool actionable) : base(guid, name, type, actionable)
		{
			_parentGuid = Guid.Empty;
		}

		public ActionDBEntity()
		{
		}

		public ActionDBEntity(ActionDBEntity actionDBEntity) : base(actionDBEntity)
		{
			_parentGuid = actionDBEntity.ParentGUID;
		}

		/// <summary>
		/// ReadOnly only stops editing in property grids; the setter still works, and
		/// ActionNodeEntity assigns it whenever a node is attached to a parent.
		/// </summary>
		[ReadOnly(true), Category("Action Property")]
		public Guid ParentGUID
		{
			get{ return(_parentGuid);}
			set{_parentGuid = value;}
		}
	}
}
