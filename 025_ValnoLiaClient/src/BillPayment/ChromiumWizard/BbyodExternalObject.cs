/*
 * Fills the login form in the embedded Chromium page's main frame with a username and password
 * read from a service provider's properties, and clicks its login button at most once per
 * instance.
 */
using ValnoLia.Client.Modules.BillPayment;
using MelreVex.Wireless.Business2;
using MelreVex.Wireless.Client;
using CefSharp;
using CefSharp.WinForms;
using Newtonsoft.Json;

namespace ValnoLia.Client.BillPayment.ChromiumWizard
{
	public class BbyodExternalObject
	{
		private readonly ChromiumWebBrowser _chromiumWebBrowser;

		/// <summary>
		/// Set only after the password is filled and the button clicked; a username-only fill
		/// leaves it false, so later calls fill the username again.
		/// </summary>
		private bool _autoLoginUsed;

		public BbyodExternalObject(ChromiumWebBrowser chromiumWebBrowser)
		{
			_chromiumWebBrowser = chromiumWebBrowser;
		}

		public void autoLogin()
		{
			if (_autoLoginUsed)
			{
				return;
			}
			ServiceProvider serviceProvider = FrmWizard.GetServiceProvider("BILLPAYMENT_BOOSTAPI", MelreVex.Wireless.Client.Config.CRRN);
			if (!serviceProvider.properties.ContainsKey("username") || string.IsNullOrWhiteSpace(serviceProvider.properties["username"]))
			{
				return;
			}
			IBrowser browser = _chromiumWebBrowser.GetBrowser();
			if (browser == null)
			{
				return;
			}
			IFrame mainFrame = browser.MainFrame;
			if (mainFrame != null && mainFrame.IsValid)
			{
				// SerializeObject turns the value into a quoted, escaped JavaScript string
				// literal, so quotes in the username cannot end the script string.
				mainFrame.ExecuteJavaScriptAsync("document.getElementById('loginform:USER').value =" + JsonConvert.SerializeObject(serviceProvider.properties["username"]));
				if (serviceProvider.properties.ContainsKey("password") && !string.IsNullOrWhiteSpace(serviceProvider.properties["password"]))
				{
					mainFrame.ExecuteJavaScriptAsync("document.getElementById('loginform:PASSWORD').value =" + JsonConvert.SerializeObject(serviceProvider.properties["password"]));
					mainFrame.ExecuteJavaScriptAsync("document.getElementById('loginform:Login').click()");
					_autoLoginUsed = true;
				}
			}
		}
	}
}
