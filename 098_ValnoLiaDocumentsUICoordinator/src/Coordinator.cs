/*
 * Reaches the documents UI and its dictionaries assembly only through reflection: each call loads
 * an assembly by name, finds a type and a public static method by string, and invokes it with a
 * null target. Logon and logoff pass straight through and let any failure reach the caller. The
 * lookup and update calls swallow every exception, so a missing assembly, type or method shows up
 * as -1 or as nothing happening.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Reflection;

#endregion

namespace ValnoLia.Documents.UI.Coordinator
{
	public static class Coordinator
	{
		#region ValnoLia.Documents.UI Methods

		public static void OnLogon(int UserID)
		{
			// The assembly and method are looked up by name on every call, and nothing here
			// catches errors, so a name mismatch surfaces as an exception in the caller.
			Assembly a = System.Reflection.Assembly.Load("ValnoLia.Documents.UI");
			Type t = a.GetType("ValnoLia.Documents.UI.Workspace");
			MethodInfo method = t.GetMethod("OnLogon");
			method.Invoke(null, new object[] { UserID });
		}

		public static void OnLogoff()
		{
			Assembly a = System.Reflection.Assembly.Load("ValnoLia.Documents.UI");
			Type t = a.GetType("ValnoLia.Documents.UI.Workspace");
			MethodInfo method = t.GetMethod("OnLogoff");
			method.Invoke(null, new object[] { });
		}

		public static int GetStoreCodeForVersionID(int StoreVersionID) 
		{
			try
			{
				Assembly a = System.Reflection.Assembly.Load("ValnoLia.Documents.UI.Dictionaries");
				Type t = a.GetType("ValnoLia.Documents.UI.Dictionaries.DictionarySource");
				MethodInfo method = t.GetMethod("LookupLocationObject");
				// The second argument is always true. The result is read only through a public
				// property named ID, which must hold a boxed int: an ID of 42 yields 42, while any
				// other type makes the cast throw and the catch returns -1.
				object item = method.Invoke(null, new object[] { StoreVersionID, true });
				if (item != null && item.GetType().GetProperty("ID") != null)
					return (int)item.GetType().GetProperty("ID").GetValue(item, new object[] { } );
			}
			catch { return -1; }
			return -1;
		}

		public static int GetVendorCodeForVersionID(int VendorVersionID)
		{
			try
			{
				Assembly a = System.Reflection.Assembly.Load("ValnoLia.Documents.UI.Dictionaries");
				Type t = a.GetType("ValnoLia.Documents.UI.Dictionaries.DictionarySource");
				MethodInfo method = t.GetMethod("LookupVendorObject");
				object item = method.Invoke(null, new object[] { VendorVersionID, true });
				if (item != null && item.GetType().GetProperty("ID") != null)
					return (int)item.GetType().GetProperty("ID").GetValue(item, new object[] { });
			}
			catch { return -1; }
			return -1;
		}

		public static void UpdateDictionary(string DictionaryName)
		{
			try
			{
				Assembly a = System.Reflection.Assembly.Load("ValnoLia.Documents.UI.Dictionaries");
				Type t = a.GetType("ValnoLia.Documents.UI.Dictionaries.DictionariesUpdater");
				MethodInfo method = t.GetMethod("UpdateDictionary");
				method.Invoke(null, new object[] { DictionaryName } );
			}
			catch { return; }
		}

		public static void UpdateWorkCenters()
		{
			try
			{
				Assembly a = System.Reflection.Assembly.Load("ValnoLia.Documents.UI.Dictionaries");
				Type t = a.GetType("ValnoLia.Documents.UI.Dictionaries.DictionariesUpdater");
				MethodInfo method = t.GetMethod("UpdateWorkCenter");
				method.Invoke(null, new object[] { });
			}
			catch { return; }
		}
		
		#endregion
	}
}
