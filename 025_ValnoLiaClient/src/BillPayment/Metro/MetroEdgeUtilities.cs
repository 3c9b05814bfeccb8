/*
 * Calls a Metro portal's REST endpoints through a certificate-based web client, using settings
 * parsed from a JSON string. SetCredentials fetches the /user page, keeps the TOKEN cookie and one
 * other named cookie in a shared collection, and stores the x-csrf-token header. Each later call
 * (port-in promotion eligibility, account search, device history) posts a JSON body with that
 * cookie collection, the token and the Basic header. Calls made before SetCredentials send an
 * empty cookie collection and no token value. The three calls report through MetroApiResponse:
 * code 1 with the body on success, 2 on HTTP 401, 4 on other failures, or the code of an inner
 * MetroWebClientException.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;

namespace ValnoLia.Client.BillPayment.Metro
{
	public class MetroEdgeUtilities
	{
		private readonly MetroAuthorizationDetails _authorizationdetails;

		/// <summary>
		/// Filled by SetCredentials and sent with every later request of this instance; nothing
		/// here clears it.
		/// </summary>
		private readonly CookieCollection _cookieCollection;

		/// <summary>
		/// Taken from the x-csrf-token response header in SetCredentials and sent back as
		/// X-XSRF-TOKEN; null until then.
		/// </summary>
		private string XsrfToken { get; set; }

		/// <summary>
		/// A JSON parse error is rethrown as MetroWebClientException with code 4, so construction
		/// fails with the same exception type the calls use.
		/// </summary>
		public MetroEdgeUtilities(string json)
		{
			try
			{
				_authorizationdetails = JsonConvert.DeserializeObject<MetroAuthorizationDetails>(json);
				_cookieCollection = new CookieCollection();
			}
			catch (Exception ex)
			{
				throw new MetroWebClientException(4, ex.Message);
			}
		}

		/// <summary>
		/// Asks for port-in promotions for Userphone. Failures never throw; they return an error code with
		/// the message.
		/// </summary>
		public MetroApiResponse GetEligibilityPortIn()
		{
			MetroApiResponse metroApiResponse = new MetroApiResponse();
			try
			{
				using (SslWebClient sslWebClient = new SslWebClient(_authorizationdetails.Certificatename, checkCertificateValidity: true))
				{
					sslWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
					sslWebClient.Headers[HttpRequestHeader.Accept] = "application/json";
					sslWebClient.Headers[HttpRequestHeader.Authorization] = "Basic " + _authorizationdetails.Header;
					sslWebClient.Headers.Add("X-XSRF-TOKEN", XsrfToken);
					// Adds the saved cookies to the client's container under the endpoint URI so
					// they accompany the POST below.
					sslWebClient.CookieContainer.Add(new Uri(_authorizationdetails.PortalUrl + "/rest/getPromotionForGismoNewSub"), _cookieCollection);
					// The body serializes as an MdnListPortIn array holding one object whose phone
					// is Userphone.
					MetroPortInRequestModel value = new MetroPortInRequestModel(_authorizationdetails.Userphone);
					string data = JsonConvert.SerializeObject(value);
					try
					{
						string data2 = sslWebClient.UploadString(_authorizationdetails.PortalUrl + "/rest/getPromotionForGismoNewSub", "POST", data);
						metroApiResponse.Data = data2;
						metroApiResponse.ResponseCode = 1;
						return metroApiResponse;
					}
					catch (WebException ex)
					{
						HttpWebResponse httpWebResponse = ex.Response as HttpWebResponse;
						// Status mapping: HTTP 401 gives 2; a 500, or a timeout with no response,
						// gives 4. An inner MetroWebClientException overrides both code and
						// message.
						int errorCode = 4;
						if (httpWebResponse != null && httpWebResponse.StatusCode == HttpStatusCode.Unauthorized)
						{
							errorCode = 2;
						}
						string message = ex.Message;
						if (ex.InnerException is MetroWebClientException inner)
						{
							errorCode = inner.ErrorCode;
							message = inner.Message;
						}
						// The outer catch catches this exception too and keeps its error code for
						// the caller.
						throw new MetroWebClientException(errorCode, message, ex.Response?.ResponseUri.ToString());
					}
				}
			}
			catch (MetroWebClientException ex)
			{
				metroApiResponse.ErrorMessage = ex.Message;
				metroApiResponse.ResponseCode = ex.ErrorCode;
			}
			catch (Exception ex)
			{
				metroApiResponse.ErrorMessage = ex.Message;
				metroApiResponse.ResponseCode = 4;
			}
			return metroApiResponse;
		}

		/// <summary>
		/// Posts Userphone as inputString and Username as dealerName with searchMode "A" to
		/// /rest/searchAccount; results and failures are reported like GetEligibilityPortIn.
		/// </summary>
		public MetroApiResponse SearchAccount()
		{
			MetroApiResponse metroApiResponse = new MetroApiResponse();
			try
			{
				using (SslWebClient sslWebClient = new SslWebClient(_authorizationdetails.Certificatename, checkCertificateValidity: true))
				{
					sslWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
					sslWebClient.Headers[HttpRequestHeader.Accept] = "application/json";
					sslWebClient.Headers[HttpRequestHeader.Authorization] = "Basic " + _authorizationdetails.Header;
					sslWebClient.Headers.Add("X-XSRF-TOKEN", XsrfToken);
					sslWebClient.CookieContainer.Add(new Uri(_authorizationdetails.PortalUrl + "/rest/searchAccount"), _cookieCollection);
					MetroSearchAccountRequest value = new MetroSearchAccountRequest(_authorizationdetails.Userphone, _authorizationdetails.Username);
					string data = JsonConvert.SerializeObject(value);
					try
					{
						string data2 = sslWebClient.UploadString(_authorizationdetails.PortalUrl + "/rest/searchAccount", "POST", data);
						metroApiResponse.Data = data2;
						metroApiResponse.ResponseCode = 1;
						return metroApiResponse;
					}
					catch (WebException ex)
					{
						HttpWebResponse httpWebResponse = ex.Response as HttpWebResponse;
						int errorCode = 4;
						if (httpWebResponse != null && httpWebResponse.StatusCode == HttpStatusCode.Unauthorized)
						{
							errorCode = 2;
						}
						string message = ex.Message;
						if (ex.InnerException is MetroWebClientException inner)
						{
							errorCode = inner.ErrorCode;
							message = inner.Message;
						}
						throw new MetroWebClientException(errorCode, message, ex.Response?.ResponseUri.ToString());
					}
				}
			}
			catch (MetroWebClientException ex)
			{
				metroApiResponse.ErrorMessage = ex.Message;
				metroApiResponse.ResponseCode = ex.ErrorCode;
			}
			catch (Exception ex)
			{
				metroApiResponse.ErrorMessage = ex.Message;
				metroApiResponse.ResponseCode = 4;
			}
			return metroApiResponse;
		}

		/// <summary>
		/// Unlike the other calls this one throws. A WebException becomes MetroWebClientException
		/// with the same 2/4 mapping; any other error becomes a plain Exception whose message is
		/// prefixed, and its original type is lost.
		/// </summary>
		public void SetCredentials()
		{
			using (SslWebClient sslWebClient = new SslWebClient(_authorizationdetails.Certificatename, checkCertificateValidity: true))
			{
				try
				{
					sslWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
					sslWebClient.Headers[HttpRequestHeader.Authorization] = "Basic " + _authorizationdetails.Header;
					// Replaces the static ServicePointManager callback, so later HTTPS requests in
					// the app domain that rely on it accept a server certificate only when there
					// are no policy errors.
					ServicePointManager.ServerCertificateValidationCallback = (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
					string address = _authorizationdetails.PortalUrl + "/user";
					// The response body is discarded; only the cookies and headers it sets are
					// used.
					sslWebClient.DownloadData(address);
					// Only these two cookies are kept, and a missing one is skipped; a missing
					// header leaves XsrfToken null.
					Cookie cookie = sslWebClient.ResponseCookies["TOKEN"];
					Cookie cookie2 = sslWebClient.ResponseCookies["BIGipServer~ITV-UAT~UAT1-AOT-mwhlvmp431_1"];
					XsrfToken = sslWebClient.ResponseHeaders["x-csrf-token"];
					if (cookie != null)
					{
						_cookieCollection.Add(cookie);
					}
					if (cookie2 != null)
					{
						_cookieCollection.Add(cookie2);
					}
				}
				catch (WebException ex)
				{
					HttpWebResponse httpWebResponse = ex.Response as HttpWebResponse;
					int errorCode = 4;
					if (httpWebResponse != null && httpWebResponse.StatusCode == HttpStatusCode.Unauthorized)
					{
						errorCode = 2;
					}
					string message = ex.Message;
					if (ex.InnerException is MetroWebClientException inner)
					{
						errorCode = inner.ErrorCode;
						message = inner.Message;
					}
					throw new MetroWebClientException(errorCode, message, ex.Response?.ResponseUri.ToString());
				}
				catch (Exception ex)
				{
					throw new Exception("Authorization request error:" + ex.Message);
				}
			}
		}

		/// <summary>
		/// Posts a DeviceHistoryRequest with empty dates and the configured search type and value
		/// to /rest/deviceHistory. The request is built inside the try, so null settings give code
		/// 4 like any other failure.
		/// </summary>
		public MetroApiResponse GetDeviceHistoryCall()
		{
			MetroApiResponse metroApiResponse = new MetroApiResponse();
			try
			{
				DeviceHistoryRequest deviceHistoryRequest = new DeviceHistoryRequest(_authorizationdetails);
				using (SslWebClient sslWebClient = new SslWebClient(_authorizationdetails.Certificatename, checkCertificateValidity: true))
				{
					sslWebClient.Headers[HttpRequestHeader.ContentType] = "application/json";
					sslWebClient.Headers[HttpRequestHeader.Accept] = "application/json";
					sslWebClient.Headers[HttpRequestHeader.Authorization] = "Basic " + _authorizationdetails.Header;
					sslWebClient.Headers.Add("X-XSRF-TOKEN", XsrfToken);
					sslWebClient.CookieContainer.Add(new Uri(_authorizationdetails.PortalUrl + "/rest/deviceHistory"), _cookieCollection);
					string data = JsonConvert.SerializeObject(deviceHistoryRequest);
					try
					{
						string data2 = sslWebClient.UploadString(_authorizationdetails.PortalUrl + "/rest/deviceHistory", "POST", data);
						metroApiResponse.Data = data2;
						metroApiResponse.ResponseCode = 1;
						return metroApiResponse;
					}
					catch (WebException ex)
					{
						HttpWebResponse httpWebResponse = ex.Response as HttpWebResponse;
						int errorCode = 4;
						if (httpWebResponse != null && httpWebResponse.StatusCode == HttpStatusCode.Unauthorized)
						{
							errorCode = 2;
						}
						string message = ex.Message;
						if (ex.InnerException is MetroWebClientException inner)
						{
							errorCode = inner.ErrorCode;
							message = inner.Message;
						}
						throw new MetroWebClientException(errorCode, message, ex.Response?.ResponseUri.ToString());
					}
				}
			}
			catch (MetroWebClientException ex)
			{
				metroApiResponse.ErrorMessage = ex.Message;
				metroApiResponse.ResponseCode = ex.ErrorCode;
			}
			catch (Exception ex)
			{
				metroApiResponse.ErrorMessage = ex.Message;
				metroApiResponse.ResponseCode = 4;
			}
			return metroApiResponse;
		}
	}
}
