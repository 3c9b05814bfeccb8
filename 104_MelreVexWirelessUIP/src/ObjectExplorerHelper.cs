/*
 * Static helpers for an object explorer UI. Action attributes found on an object or a type become
 * ActionData lists sorted by ActionDataComparer, and a list's element type is read from its Item
 * property. A grid's selection is turned into one object or an array of them, and a named
 * property's PropertyViewSettingsAttribute is looked up through TypeDescriptor. Window updates can
 * be locked without failing where the native call is absent.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Collections;
using System.Runtime.InteropServices;

using Infragistics.Win.UltraWinGrid;

namespace MelreVex.Wireless.UIP
{
	/// <summary>
	/// Summary description for ObjectExplorerHelper.
	/// </summary>
	public sealed class ObjectExplorerHelper
	{
		#region Constructors

		/// <summary>
		/// Private constructor: the class is used only through its static members.
		/// </summary>
		private ObjectExplorerHelper(){}
		#endregion

		#region GetObjectActions
		public static ArrayList GetObjectActions(object srcObj, object[] sources)
		{
			ArrayList actionList = new ArrayList();
			if(srcObj!=null)
			{

				// Inherited attributes are included (true); a null srcObj yields an empty list.
				object[] attrs = srcObj.GetType().GetCustomAttributes(true);
				foreach(Attribute attr in attrs)
				{
					if(typeof(ActionAttribute).IsAssignableFrom(attr.GetType()))
					{
						// With a non-empty sources array, each action gets the whole array as its
						// source instead of srcObj.
						if(sources != null && sources.Length>0)
						{
							actionList.Add(new ActionData((ActionAttribute)attr,sources));
						}
						else
						{
							actionList.Add(new ActionData((ActionAttribute)attr,srcObj));
						}
					}
				}
			}
			actionList.Sort(new ActionDataComparer());
			return actionList;
		}
		#endregion

		/// <summary>
		/// Retrieves a ArrayList of object actions from object type 
		/// </summary>
		/// <param name="srcObjType">Type of source object </param>
		/// <returns>ArrayList of object action</returns>
		public static ArrayList GetObjectActions(Type srcObjType)
		{
			ArrayList actionList = new ArrayList();

			if(srcObjType != null)
			{				
				object[] attrs = srcObjType.GetCustomAttributes(true);
				foreach(Attribute attr in attrs)
				{
					if(typeof(ActionAttribute).IsAssignableFrom(attr.GetType()))
					{
						// Type.Missing marks that no source object is attached.
						actionList.Add(new ActionData((ActionAttribute)attr,Type.Missing));
					}
				}
			}
			actionList.Sort(new ActionDataComparer());
			return actionList;
		}

		#region GetListIndexerType
		public static Type GetListIndexerType(object source)
		{
			// source must be non-null. The first public property named Item, the name C# gives
			// indexers, supplies the type: an ArrayList gives object, and a collection with a
			// typed indexer gives that type. When no Item property exists, object is returned.
			PropertyInfo[] properties = source.GetType().GetProperties();
			
			foreach(PropertyInfo property in properties)
			{
				if(property.Name == "Item")
				{
					return property.PropertyType;
				}
			}
			return typeof(object);
		}
		#endregion 
		#region LockWindowUpdate

		[DllImport("USER32.DLL", EntryPoint="LockWindowUpdate", ExactSpelling=true, CharSet=CharSet.Auto, SetLastError=true, CallingConvention=CallingConvention.StdCall)]
		private static extern bool LockWindowUpdateNative(IntPtr hWndLock);

		/// <summary>
		/// Where the Windows API lacks the call (Mono on Linux) the window is not locked: false.
		/// </summary>
		public static bool LockWindowUpdate(IntPtr hWndLock)
		{
			try
			{
				return LockWindowUpdateNative(hWndLock);
			}
			catch (EntryPointNotFoundException)
			{
				return false;
			}
			catch (DllNotFoundException)
			{
				return false;
			}
		}
		#endregion

		#region InfragisticGrid_GetSelectedObject
		public static object InfragisticGrid_GetSelectedObject(UltraGrid grid)
		{

			// Selection wins over the active row: 3 selected rows give an object[3] of their
			// ListObjects, 1 gives that object alone, and the active row's object is returned only
			// when none are selected.
			if(grid.Selected.Rows.Count == 0 && grid.ActiveRow == null)
			{
				return null;
			}

			if(grid.Selected.Rows.Count == 1)
			{
				return grid.Selected.Rows[0].ListObject;
			}

			if(grid.Selected.Rows.Count > 1)
			{
				object[] objList = new object[grid.Selected.Rows.All.Length];
				for(int i=0;i<objList.Length;i++)
				{
					objList[i] = grid.Selected.Rows[i].ListObject;
				}
				return objList;
			}
			if(grid.ActiveRow != null)
			{
				return grid.ActiveRow.ListObject;
			}
			return null;
		}
		#endregion 

		#region Get/IsHasPropertyViewSettingsAttribute

		public static bool IsHasPropertyViewSettingsAttribute(Type type, string propertyName)
		{
			// TypeDescriptor looks properties up by name, and an unknown name gives null and
			// therefore false; 'is' also matches subclasses of PropertyViewSettingsAttribute.
			PropertyDescriptor uiProp = TypeDescriptor.GetProperties(type)[propertyName];
			if(uiProp == null)
				return false;

			foreach(Attribute attr in uiProp.Attributes)
			{
				if(attr is PropertyViewSettingsAttribute)
					return true;
			}

			return false;
		}

		public static PropertyViewSettingsAttribute GetPropertyViewSettingsAttribute(Type type, string propertyName)
		{
			// Returns the first matching attribute, or null when the property or the attribute is
			// absent.
			PropertyDescriptor uiProp = TypeDescriptor.GetProperties(type)[propertyName];
			if(uiProp == null)
				return null;

			foreach(Attribute attr in uiProp.Attributes)
			{
				if(attr is PropertyViewSettingsAttribute)
					return (PropertyViewSettingsAttribute)attr;
			}

			return null;
		}
		#endregion
	}
}
