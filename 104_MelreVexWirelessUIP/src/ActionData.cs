/*
 * Pairs an action attribute with the object or objects it acts on.
 */
using System;

namespace MelreVex.Wireless.UIP
{
	public class ActionData
	{
		public ActionAttribute Action;
		public object Source;

		public ActionData(ActionAttribute act,object source)
		{
			this.Action = act;
			this.Source = source;
		}
	}
}
