/*
 * Wraps an ActionDBEntity in a serializable tree node. Attaching a node, in the constructor or
 * through Parent, adds it to the parent's child list and copies the parent's GUID into the
 * action's ParentGUID.
 */
using System.Runtime.Serialization;

namespace MelreVex.Permissions.PermissionEntitys
{
	/// <summary>
	/// Summary description for ActionNodeEntity.
	/// </summary>
	[DataContract]
	public class ActionNodeEntity : NodeEntity
	{
		[DataMember]
		private ActionDBEntity _action;

		private ActionNodeEntity()
		{
		}

		public ActionNodeEntity(ActionNodeEntity parent, ActionDBEntity action) : base(parent)
		{
			_action = action;
			// A root node, with a null parent, keeps whatever ParentGUID its action already
			// carries.
			if(_parent != null)
			{
				Action.ParentGUID = parent.Action.GUID;
				parent.ChildList.Add(this);
			}
		}

		[DataMember]
		public ActionNodeEntity Parent
		{
			get{ return((ActionNodeEntity)_parent);}
			set
			{
				if(_parent != value)
				{
					// Requires a current parent and a non-null value, since both are dereferenced.
					_parent.ChildList.Remove(this);
					_parent = value;
					Action.ParentGUID = value.Action.GUID;
					_parent.ChildList.Add(this);
				}
			}
		}

		public ActionDBEntity Action
		{
			get{ return(_action);}
			set{_action = value;}
		}
	}
}
