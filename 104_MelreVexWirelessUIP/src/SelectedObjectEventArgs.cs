/*
 * Carries the selected objects for navigator selection events, plus a Cancel flag that a
 * BeforeNavigatorSelectedObjectChanged handler sets to veto the change; the parameterless
 * constructor yields an empty array.
 */
using System;

namespace MelreVex.Wireless.UIP
{
	/// <summary>
	/// A event argument for selected object changed events. 
	/// </summary>
	public class SelectedObjectEventArgs : EventArgs 
	{
		private object[] _selectedObjects ;
		private bool _cancel ;
		
		public SelectedObjectEventArgs() 
		{
		   _selectedObjects = new object[0];  
		   _cancel =false ;
		}

		public SelectedObjectEventArgs(object[] selectedObjects) 
		{
		   _selectedObjects = selectedObjects;  
		   _cancel = false ;
		}

		public object[] SelectedObjects 
		{
		   get 
		   {
			  return _selectedObjects;
		   }
		} 

		public bool Cancel 
		{
		   get 
		   {
			  return _cancel;
		   }
		   set 
		   {
			  _cancel = value;
		   }
		}
	}
}
