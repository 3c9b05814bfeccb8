using System.Globalization;
using System.Threading;

namespace WirelessClient
{
	/// <summary>
	/// The culture the client's screens show text, dates and times in: the UI culture of the
	/// application thread, which the login screen sets to the chosen language.
	/// </summary>
	public static class CultureManager
	{
		public static CultureInfo UICulture
		{
			get { return Thread.CurrentThread.CurrentUICulture; }
		}
	}
}
