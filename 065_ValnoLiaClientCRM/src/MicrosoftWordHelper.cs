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
		/// Merges the Word template documentFileName with the customer list exported to the CSV file
		/// dataSourceFileName (CustomerListExportHelper's form: a header line of field names, then one
		/// line of quoted values a customer) and shows the merged document in Word, through the
		/// product's own Word mail merge (QUAVIRA.MailDistribution.MSWordMailMerge).
		/// </summary>
		public static void DoMailMerge(string documentFileName, string dataSourceFileName)
		{
			if (string.IsNullOrEmpty(documentFileName))
				throw new ArgumentException("documentFileName can not be empty.");
			if (string.IsNullOrEmpty(dataSourceFileName))
				throw new ArgumentException("dataSourceFileName can not be empty.");

			System.Data.DataTable table = new System.Data.DataTable("MailMerge");
			using (System.IO.StreamReader reader = new System.IO.StreamReader(dataSourceFileName))
			{
				string line = reader.ReadLine();
				if (line == null)
					throw new InvalidOperationException("The mail merge data source " + dataSourceFileName + " is empty.");
				foreach (string name in SplitCsvLine(line))
					table.Columns.Add(name);

				while ((line = reader.ReadLine()) != null)
				{
					if (line.Length == 0)
						continue;
					System.Data.DataRow row = table.NewRow();
					string[] values = SplitCsvLine(line);
					for (int i = 0; i < values.Length && i < table.Columns.Count; i++)
						row[i] = values[i];
					table.Rows.Add(row);
				}
			}

			// The merge copies the template once a data row; with no customer there is nothing to merge.
			if (table.Rows.Count == 0)
				return;

			QUAVIRA.MailDistribution.MSWordMailMerge.PerformMailMerge(table, documentFileName);
		}

		/// <summary>
		/// The fields of one CSV line: separated by commas; a field in double quotes may hold commas
		/// and doubled quotes ("5"" Box" gives 5" Box).
		/// </summary>
		private static string[] SplitCsvLine(string line)
		{
			System.Collections.Generic.List<string> fields = new System.Collections.Generic.List<string>();
			StringBuilder field = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				if (quoted)
				{
					if (c == '"')
					{
						if (i + 1 < line.Length && line[i + 1] == '"')
						{
							field.Append('"');
							i++;
						}
						else
						{
							quoted = false;
						}
					}
					else
					{
						field.Append(c);
					}
				}
				else if (c == '"')
				{
					quoted = true;
				}
				else if (c == ',')
				{
					fields.Add(field.ToString());
					field.Length = 0;
				}
				else
				{
					field.Append(c);
				}
			}
			fields.Add(field.ToString());
			return fields.ToArray();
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
