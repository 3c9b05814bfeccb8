/*
 * Pairs an action with a Hashtable of per-location access; the constructor creates neither, so
 * both stay null until assigned.
 */
namespace MelreVex.Permissions.PermissionEntitys
{
	using System;
	using System.Collections;
	/// <summary>
	/// Summary description for ActionAccess.
	/// </summary>
	public class ActionAccess
	{
		private Action _action;
		private Hashtable _locationsAccess;

		public ActionAccess()
		{
		}

		public Action Action
		{
			get{return(_action);}
			set{_action = value;}
		}

		public Hashtable LocationsAccess
		{
			get{return(_locationsAccess);}
			set{_locationsAccess = value;}
		}
	}
}
