using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace ValnoLia.Client.BillPayment.Metro
{
	/// <summary>
	/// A web client for the dealer portal: each request carries the client certificate with the
	/// given name from the current user's certificate store, and the cookies of the container;
	/// the cookies the last response set are kept in ResponseCookies.
	/// </summary>
	public class SslWebClient : WebClient
	{
		private readonly string _certificateName;
		private readonly bool _checkCertificateValidity;

		/// <param name="certificateName">Subject name of the client certificate.</param>
		/// <param name="checkCertificateValidity">When true, only a valid certificate is taken.</param>
		public SslWebClient(string certificateName, bool checkCertificateValidity)
		{
			_certificateName = certificateName;
			_checkCertificateValidity = checkCertificateValidity;
			CookieContainer = new CookieContainer();
			ResponseCookies = new CookieCollection();
		}

		/// <summary>Cookies sent with every request.</summary>
		public CookieContainer CookieContainer { get; private set; }

		/// <summary>Cookies set by the last response.</summary>
		public CookieCollection ResponseCookies { get; private set; }

		protected override WebRequest GetWebRequest(Uri address)
		{
			WebRequest request = base.GetWebRequest(address);
			HttpWebRequest httpRequest = request as HttpWebRequest;
			if (httpRequest != null)
			{
				httpRequest.CookieContainer = CookieContainer;
				X509Certificate2 certificate = FindCertificate();
				if (certificate != null)
				{
					httpRequest.ClientCertificates.Add(certificate);
				}
			}
			return request;
		}

		protected override WebResponse GetWebResponse(WebRequest request)
		{
			WebResponse response = base.GetWebResponse(request);
			KeepCookies(response);
			return response;
		}

		protected override WebResponse GetWebResponse(WebRequest request, IAsyncResult result)
		{
			WebResponse response = base.GetWebResponse(request, result);
			KeepCookies(response);
			return response;
		}

		private void KeepCookies(WebResponse response)
		{
			HttpWebResponse httpResponse = response as HttpWebResponse;
			if (httpResponse != null)
			{
				ResponseCookies = httpResponse.Cookies;
			}
		}

		/// <summary>
		/// The certificate of the current user whose subject name is the given name; null when
		/// none is found (the request then goes without one and the portal refuses it).
		/// </summary>
		private X509Certificate2 FindCertificate()
		{
			if (string.IsNullOrEmpty(_certificateName))
			{
				return null;
			}

			X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
			try
			{
				store.Open(OpenFlags.ReadOnly);
				X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindBySubjectName, _certificateName, _checkCertificateValidity);
				return found.Count > 0 ? found[0] : null;
			}
			finally
			{
				store.Close();
			}
		}
	}
}
