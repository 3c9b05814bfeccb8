/*
 * Looks up localized message text in the assembly's embedded string resources, optionally filling
 * format placeholders from the supplied arguments.
 */
using System.Resources;
using System.Reflection;
using System.IO;
using System.Windows.Forms;

namespace DataValidation.Controls.BallonControl
{
	internal class ErrorManager
	{
		private static ResourceManager __rm = null;
		private ErrorManager()
		{
		}
		
		/// <summary>
		/// Runs once before first use, binding the shared resource manager to the resources
		/// embedded in this assembly.
		/// </summary>
		static ErrorManager()
		{
			Assembly a = Assembly.GetAssembly(typeof(ErrorManager));
			__rm = new ResourceManager("DataValidation.Controls.BallonControl.ExceptionStrings", a);
			Stream stream = a.GetManifestResourceStream("DataValidation.Controls.BallonControl.CloseHover.bmp");
		}


		public static string GetErrorString(string id)
		{
			return __rm.GetString(id);
		}

		public static string GetErrorString(string id, params object[] args)
		{
			return string.Format(GetErrorString(id), args);
		}


	}
}
