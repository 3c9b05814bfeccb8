/*
 * Describes a reporting widget, shown as a WidgetWeb page that receives an access token through a
 * cookie. One token is cached in static fields, guarded by a lock, and shared by all instances; it
 * is renewed from the identity service when it is empty or past its expiry. CreateControl rewrites
 * the stored URL before the page is built. Report links on the configured reporting host switch to
 * the compact view, the query is dropped, and an environment parameter is appended.
 */
using System;
using ValnoLia.Client.Widgets.Core.Dialogs;
using System.Windows.Forms;
using System.Xml.Serialization;
using ValnoLia.Client.Common.Properties;

namespace ValnoLia.Client.Widgets.Core.Controls
{
	/// <summary>
	/// Descriptor of the reporting widget.
	/// </summary>
	[XmlRoot("WidgetReporting")]
	public class WidgetReportingDescriptor : WidgetWebDescriptor
	{
		private static string _accessToken = string.Empty;
		private static DateTime _accessTokenExpirationDateTime;

		private static Object _accessTokenLockObject = new Object();

		private string GetAccessToken()
		{
			lock (_accessTokenLockObject)
			{
				// Requests a new token when none is cached or the expiry time has passed;
				// otherwise the cached token is returned.
				if (string.IsNullOrEmpty(_accessToken) || DateTime.Now >= _accessTokenExpirationDateTime)
				{
					int expiredIn = 0;
					var identitySvc = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<MelreVex.Wireless.Contract.Security.IIdentityService>();

					// The expiry is counted from before the request starts.
					_accessTokenExpirationDateTime = DateTime.Now;
					
					// V 2.5
					var accesToken = identitySvc.ServiceOperation<string>(x => x.RequestNewToken(out expiredIn), null);

					// Sets the expiry ten seconds early: an expiredIn of 3600 makes the token
					// expire 3590 seconds after the request began.
					_accessTokenExpirationDateTime = _accessTokenExpirationDateTime.AddSeconds(expiredIn - 10);
										
					// The new token is returned without being written to _accessToken;
					// CreateControl stores it.
					return accesToken;
				}
				else
				{
					return _accessToken;
				}
			}
		}
		
		public override WidgetBase CreateControl()
		{
			// Stores the token in the shared field that the next GetAccessToken call checks.
			_accessToken = GetAccessToken();
			
			//if report is inside the DataAdmin instance, we display the report's widget in compact mode
			if (url.Contains("/report/"))
			{
				var reportingUrl = WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("REPORTING", "Url");
				// Only the host and port of the configured reporting URL are compared with the
				// widget URL.
				reportingUrl = new Uri(reportingUrl).Authority;

				if (url.Contains(reportingUrl))
				{
					// For example, .../report/7 becomes .../widgetcompact/7.
					url = url.Replace("/report/", "/widgetcompact/");
				}
			}

			var uriQuery = new UriBuilder(url).Uri.Query;

			//if query is not empty, we remove it and add it at the end of the url, after "environment" parameter.
			if (!string.IsNullOrEmpty(uriQuery))
			{
				// For a URL ending in /report/7?id=3, the query ?id=3 is removed and is not added
				// back.
				url = url.Replace(uriQuery, "");
			}

			url = $"{url}?environment={GlobalProperties.Environment}";
			
			// The page receives the cached token as a cookie named accessToken.
			var widget = new WidgetWeb(new CefSharp.Cookie { Name = "accessToken", Value = _accessToken});
			widget.LoadPositionFromDescriptor(this);

			return widget;
		}

		public override DialogResult ShowEditDialog()
		{
			var dialog = new EditWidgetReporting
			{
				WidgetCaption = caption,
				Url = url
			};

			var res = dialog.ShowDialog();

			if (res == DialogResult.OK)
			{
				caption = dialog.WidgetCaption;
				var uri = new UriBuilder(dialog.Url).Uri;
				var reportUrl = uri.AbsoluteUri;
				url = reportUrl;
			}

			return res;
		}

		public WidgetReportingDescriptor()
		{
		}
	}
}
