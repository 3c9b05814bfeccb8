/*
 * Defines the levels of the action hierarchy, from Application down to a single Action, and
 * extends Action with one of those levels and an Actionable flag.
 */
using System;
using System.ComponentModel;

namespace MelreVex.Permissions.PermissionEntitys
{
	#region ActionType enum
	/// <summary>
	/// Declaration order fixes the underlying values, Application 0 through Action 5, so reordering
	/// the members changes every stored number.
	/// </summary>
	[Serializable]
	public enum ActionType
	{
		Application,
		ModuleGroup,
		Module,
		ScreenGroup,
		Screen,
		Action
	}
	#endregion ActionType enum
	/// <summary>
	/// Summary description for ActionDesignEntity.
	/// </summary>
	[Serializable]
	public class ActionDesignEntity : Action
	{
		private ActionType _type;
		/// <summary>
		/// When false, PermissionNodeEntity leaves the node's state at Stub instead of deriving it
		/// from the permission's access value.
		/// </summary>
		private bool _actionable;

		public ActionDesignEntity()
		{
		}

		public ActionDesignEntity(Guid guid, 
			string name, 
			ActionType type,
			bool actionable) : base(guid, name)
		{
			_type = type;
			_actionable = actionable;
		}

		public ActionDesignEntity(ActionDesignEntity actionDesignEntity) : base(actionDesignEntity)
		{
			_type = actionDesignEntity.Type;
			_actionable = actionDesignEntity.Actionable;
		}

		[Description("Action Type"), Category("Action Property")]
		public ActionType Type
		{
			get{ return(_type);}
			set{_type = value;}
		}

		[Description("Is Action Actionable"), Category("Action Property")]
		public bool Actionable
		{
			get{return(_actionable);}
			set{_actionable = value;}
		}
	}
}
