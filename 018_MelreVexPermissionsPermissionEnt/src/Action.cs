/*
 * Holds an action's GUID and name and can copy both from another Action; the component-model
 * attributes only tell property grids how to group and describe the values.
 */
namespace MelreVex.Permissions.PermissionEntitys
{
	using System;
	using System.ComponentModel;
	/// <summary>
	/// Summary description for Action.
	/// </summary>
	[Serializable]
	public class Action
	{
		private Guid _guid;
		private string _name;

		public Action()
		{
		}

		public Action(Guid guid, string name)
		{
			_guid = guid;
			_name = name;
		}

		public Action(Action action)
		{
			_guid = action.GUID;
			_name = action.Name;
		}

		[ReadOnly(true), Description("Action ID"), Category("Action Property")]
		public Guid GUID
		{
			get{return(_guid);}
			set{_guid = value;}
		}
		[Description("Action Name"), Category("Action Property")]
			public string Name
		{
			get{return(_name);}
			set{_name = value;}
		}
		[Browsable(false)]
		public string FullName
		{
			get
			{
				// Guid formats as its default hyphenated text, so the result reads as the name
				// followed by " (ID = ...)" with that text inside.
				return(string.Format("{0} (ID = {1})", _name, _guid));
			}
		}
	}
}
