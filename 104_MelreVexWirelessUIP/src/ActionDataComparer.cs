/*
 * Orders ActionData items by delegating to ActionAttributeComparer on their attributes; any pair
 * where an item isn't ActionData or has no attribute compares as equal.
 */
using System;
using System.Collections;

namespace MelreVex.Wireless.UIP
{
	public class ActionDataComparer:IComparer
	{
		public ActionDataComparer()
		{
		}
		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			ActionData xObj = x as ActionData;
			ActionData yObj = y as ActionData;

			if(xObj == null || yObj == null)
				return 0;

			if(xObj.Action == null || yObj.Action == null)
				return 0;

			return ActionAttributeComparer.Compare(xObj.Action,yObj.Action);
		}

		#endregion
	}
}
