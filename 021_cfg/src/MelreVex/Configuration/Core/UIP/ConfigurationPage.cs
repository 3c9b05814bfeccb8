/*
 * A titled page bound by type name to a WinForms control that is created on demand.
 */
using System;
using System.Windows.Forms;

namespace MelreVex.Configuration.Core.UIP
{
	public class ConfigurationPage
	{
		private string _title;
		private string _fullTypeName;
		
		public ConfigurationPage(string title, string fullTypeName)
		{
			_title = title;
			_fullTypeName = fullTypeName;
		}

		public string Title
		{
			get
			{
				return _title;
			}
		}

		public string FullTypeName
		{
			get
			{
				return _fullTypeName;
			}
		}
		
		public Control CreatePage()
		{
			// Type lookup ignores case and throws if the type is missing. The type needs a public
			// parameterless constructor, and a non-Control type yields null.
			return Activator.CreateInstance(this.GetPageType()) as Control;
		}

		private Type GetPageType()
		{
			return Type.GetType(FullTypeName, true, true);
		}
	}
}
