using System;
using Microsoft.Win32;

namespace ValnoLia.Client.CRM
{
	/// <summary>
	/// What the mail merge templates need to know about the installed Microsoft Word: whether it
	/// is there and its major version (the version a template records as EditorVersion).
	/// </summary>
	internal static class MicrosoftWordHelper
	{
		/// <summary>
		/// True when Word is registered (the Word.Application class has a current version).
		/// </summary>
		public static bool IsMicrosoftWordInstalled()
		{
			return GetMicrosoftWordVersionInt() > 0;
		}

		/// <summary>
		/// The major version of the registered Word, read from Word.Application\CurVer
		/// ("Word.Application.16" gives 16); 0 when Word is not registered.
		/// </summary>
		public static int GetMicrosoftWordVersionInt()
		{
			try
			{
				using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"Word.Application\CurVer"))
				{
					string curVer = key == null ? null : key.GetValue(null) as string;
					if (string.IsNullOrEmpty(curVer))
						return 0;

					int version;
					return int.TryParse(curVer.Substring(curVer.LastIndexOf('.') + 1), out version) ? version : 0;
				}
			}
			catch (System.Security.SecurityException)
			{
				return 0;
			}
			catch (UnauthorizedAccessException)
			{
				return 0;
			}
		}

		/// <summary>
		/// True for Word 2007 (12) and later, which save .docx.
		/// </summary>
		public static bool IsWordVer12OrHigher()
		{
			return GetMicrosoftWordVersionInt() >= 12;
		}

		/// <summary>
		/// The product name of a Word major version, for messages: 12 gives "Microsoft Word 2007".
		/// </summary>
		public static string GetMicrosoftWordVersionString(int version)
		{
			switch (version)
			{
				case 8: return "Microsoft Word 97";
				case 9: return "Microsoft Word 2000";
				case 10: return "Microsoft Word 2002";
				case 11: return "Microsoft Word 2003";
				case 12: return "Microsoft Word 2007";
				case 14: return "Microsoft Word 2010";
				case 15: return "Microsoft Word 2013";
				case 16: return "Microsoft Word 2016";
				default: return string.Format("Microsoft Word {0}.0", version);
			}
		}
	}
}
