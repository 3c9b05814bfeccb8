using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ValnoLia.Client.CRM
{
	/// <summary>
	/// What the mail merge templates need to know about the installed Microsoft Word: whether it
	/// is there and its major version (the version a template records as EditorVersion), and
	/// what the editor needs to show a Word document inside its web browser control.
	/// </summary>
	internal static class MicrosoftWordHelper
	{
		/// <summary>
		/// BrowserFlags value that lets a Word document open in place inside a browser window
		/// rather than in a separate Word window.
		/// </summary>
		private const int BrowserFlagsInPlace = unchecked((int)0x80000024);

		/// <summary>
		/// The class name of the window that shows a Word document's pages.
		/// </summary>
		private const string WordDocumentWindowClass = "_WwG";

		private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

		[DllImport("user32.dll")]
		private static extern bool EnumChildWindows(IntPtr hWndParent, EnumWindowsProc lpEnumFunc, IntPtr lParam);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

		/// <summary>
		/// Lets the .doc and .docx documents the editor navigates to open in place in its web
		/// browser: sets BrowserFlags of Word.Document.8 and Word.Document.12 for the current
		/// user.
		/// </summary>
		public static void SetupWordRegistry()
		{
			foreach (string progId in new string[] { "Word.Document.8", "Word.Document.12" })
			{
				using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Classes\" + progId))
				{
					if (key != null)
						key.SetValue("BrowserFlags", BrowserFlagsInPlace, RegistryValueKind.DWord);
				}
			}
		}

		/// <summary>
		/// The window that shows the Word document hosted in the given browser control, or
		/// IntPtr.Zero when there is none.
		/// </summary>
		public static IntPtr GetWordDocumentControl(Control browser)
		{
			if (browser == null || !browser.IsHandleCreated)
				return IntPtr.Zero;

			IntPtr found = IntPtr.Zero;
			StringBuilder className = new StringBuilder(256);
			EnumChildWindows(browser.Handle, delegate(IntPtr hWnd, IntPtr lParam)
			{
				className.Length = 0;
				GetClassName(hWnd, className, className.Capacity);
				if (className.ToString() == WordDocumentWindowClass)
				{
					found = hWnd;
					return false;
				}
				return true;
			}, IntPtr.Zero);
			return found;
		}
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
