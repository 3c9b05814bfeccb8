using System;
using System.Windows.Forms;
using ValnoLia.Localization;
using WW.Common.Data;
using wscommon;

namespace WirelessClient
{
	/// <summary>
	/// Base form of the client's screens: holds the application client and the screen's own
	/// dataset, sends requests through the client's communication manager and checks the answers,
	/// and checks the screen's permission signature.
	/// </summary>
	public class WirelessBaseForm : LocalizationFormBase
	{
		/// <summary>
		/// Called with the server's answer (or a lost-connection marker) to a request sent by
		/// SendRequest.
		/// </summary>
		public delegate void onResponseFunctionPointer(string message);

		protected ApplicationClient applicationClient;
		protected WirelessDataSet dataset_internal;

		public WirelessBaseForm()
		{
		}

		public WirelessBaseForm(ApplicationClient applicationClient)
		{
			this.applicationClient = applicationClient;
		}
	}
}
