/*
 * Decides whether an object may be changed by asking the process component type named in its
 * ProcessComponentAttribute for a static CanModify result; a missing attribute, an unresolvable
 * type or no CanModify method all mean yes.
 */
using System;
using System.Reflection;


namespace MelreVex.Wireless.UIP
{
	/// <summary>
	/// Summary description for ProcessComponentHelper.
	/// </summary>
	public class ProcessComponentHelper
	{
		private ProcessComponentHelper()
		{
		}

		private static Type GetProcessComponentType(string processComponentType)
		{
			// Case-insensitive lookup that returns null instead of throwing when the name is not
			// found.
			Type changeableComponentType=Type.GetType(processComponentType,false,true);
			return changeableComponentType;
		}


		private static bool HasCanModifyMethod(Type processComponentType)
		{
			return (processComponentType.GetMethod("CanModify")!=null);
		}
		
		private static bool InvokeCanModifyMethod(Type processComponentType)
		{
			// Invoked with no target and no arguments, so CanModify must be static, parameterless
			// and return bool.
			return (bool)(processComponentType.GetMethod("CanModify").Invoke(null,null));
		}
		public static bool CanModify(object sourceObject)
		{
			
			if(!ProcessComponentAttribute.IsDefined(sourceObject))
			{
				return true;
			}
			Type processComponentType=GetProcessComponentType(ProcessComponentAttribute.Get(sourceObject).ComponentType);
			if(processComponentType==null) return true;
			if(!HasCanModifyMethod(processComponentType))
			{
				return true;
			}
			return InvokeCanModifyMethod(processComponentType); 
		}

	}
}
