/*
 * Exposes the wizard form to the page script running in webBrowser1 through public methods that
 * take and return plain strings, numbers and small wrapper objects. Scripts use them for dialogs,
 * certificate lookup, raw HTTP posts, server commands, plugin loading, file preloading, toolbar
 * buttons and customer exchange with the cash register (pos). Objects the script cannot hold
 * directly, such as certificates and business customers, are kept in the shared vars list, and the
 * script gets back only their index. Asynchronous commands run on a new thread through CallFacade
 * and report back by calling a named script function on the UI thread through webBrowser1.Invoke.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using System.Threading;
using System.Reflection;
using System.Net;
using System.Web;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Forms;
using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Documents.Sales;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;
using ValnoLia.Localization;
using ExtendedWebBrowser2;

using System.Runtime.InteropServices;
using MelreVex.Wireless.Client.Common.Forms;
using ValnoLia.Modules.Contract.Plugin;
using WirelessClient.Dialogs;

namespace ValnoLia.Client.Modules.BillPayment
{
	public partial class FrmWizard : ModalForm, IDisposable
	{
		/// <summary>
		/// Maps the dialog result to a string for the script; any result other than Yes or No is
		/// reported as "Cancel".
		/// </summary>
		public string ShowYesNo(string message)
		{
			DialogResult res;
			res = MessageBox.Show(this, message, ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

			if (res == DialogResult.Yes)
				return "Yes";
			else if (res == DialogResult.No)
				return "No";
			else
				return "Cancel";
		}

		/// <summary>
		/// The script only ever sees "OK" or "Cancel", because every result other than OK falls
		/// into the Cancel branches.
		/// </summary>
		public string ShowOKCancel(string message)
		{
			DialogResult res;
			res = MessageBox.Show(this, message, ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

			if (res == DialogResult.OK)
				return "OK";
			else if (res == DialogResult.Cancel)
				return "Cancel";
			else
				return "Cancel";
		}

		/// <summary>
		/// One dialog instance is kept in _waitRequestDialog and reused by repeated calls until
		/// HideWaitingBox releases it.
		/// </summary>
		public void ShowWaitingBox()
		{
			if (_waitRequestDialog == null)
				_waitRequestDialog = new WaitRequestDialog();

			_waitRequestDialog.Show();
		}

		public void HideWaitingBox()
		{
			if (_waitRequestDialog != null)
			{
				_waitRequestDialog.Close();
				// Clearing the field makes the next ShowWaitingBox build a new dialog instead of
				// reusing the closed one.
				_waitRequestDialog = null;
			}
		}

		public string GetCurrentLanguage()
		{
			return LocalizationUtil.GetSelectedLanguageCode();
		}

		public int LastOperationErrorCode
		{
			set { lastOperationErrorCode = value; }
			get { return lastOperationErrorCode; }
		}

		public string CorrectableError
		{
			set { correctableError = value; }
			get { return correctableError; }
		}

		/// <summary>
		/// This method looks for a certificate in the store by store name and thumbprint value.
		/// StoreName could be one of the following values: AddressBook, AuthRoot, CertificateAuthority, 
		///                                                 My, Root, TrustedPeople, TrustedPublisher
		/// StoreLocation could be one of the following values: CurrentUser and LocalMachine
		/// FindType sets the certificate to be found by specified certificate findType, for example: ByThumbprint
		/// FindValue sets the value of search of the system certificate, for instance the certificate thumbprint.
		/// </summary>
		/// <returns>WSCertificate</returns>
		public WSCertificate FindCertificate(string storeName, string storeLocation, string findType, string findValue)
		{
			try
			{
				// Enum.Parse is case-sensitive here, so a location name that is not a
				// StoreLocation member throws and falls to the catch, which returns null.
				X509Store store = new X509Store(storeName, (StoreLocation)Enum.Parse(typeof(StoreLocation), storeLocation));
				// OpenExistingOnly makes a missing store throw instead of creating an empty one.
				store.Open(OpenFlags.OpenExistingOnly);
				// The last argument is true, so only certificates that pass validation are
				// returned; an expired match counts as not found.
				X509Certificate2Collection certs = store.Certificates.Find((X509FindType)Enum.Parse(typeof(X509FindType), findType), findValue, true);
				store.Close();
				if (certs.Count == 0)
					throw new Exception("Cannot find certificate.");

				// When several certificates match, only the first is used.
				WSCertificate cert = GetCertificateInfo(certs[0]);
				// The certificate is kept in vars, and its index is what the script later passes
				// to MakeHttpRequest as certVarId.
				cert.VariableID = AddVariable(certs[0]);

				return cert;
			}
			catch (Exception e)
			{
				Trace("FindCertificate error:" + e.Message);
				return null;
			}
		}

		/// <summary>
		/// This method loads a digital certificate (pfx) file.
		/// </summary>
		public WSCertificate LoadCertificate(string fileName, string password)
		{
			try
			{
				// A missing file or a wrong PFX password throws; the catch traces it and the
				// script receives null.
				byte[] ba = File.ReadAllBytes(fileName);
				X509Certificate2 cert = new X509Certificate2(ba, password);

				WSCertificate wsCert = GetCertificateInfo(cert);
				wsCert.VariableID = AddVariable(cert);

				return wsCert;
			}
			catch (Exception e)
			{
				Trace("FindCertificate error:" + e.Message);
				return null;
			}
		}

		/// <summary>
		/// This method gets the information about system certificate.
		/// </summary>
		public WSCertificate GetCertificateInfo(X509Certificate2 cert)
		{
			try
			{
				// Copies only descriptive fields into the script-facing object; the certificate
				// itself is reachable only through the VariableID that callers set. A failure here
				// shows an error box instead of tracing.
				WSCertificate wsCert = new WSCertificate();
				wsCert.FriendlyName = cert.FriendlyName;
				wsCert.HasPrivateKey = cert.HasPrivateKey;
				wsCert.Issuer = cert.Issuer;
				wsCert.NotAfter = cert.NotAfter;
				wsCert.NotBefore = cert.NotBefore;
				wsCert.SerialNumber = cert.SerialNumber;
				wsCert.Subject = cert.Subject;
				wsCert.Thumbprint = cert.Thumbprint;

				return wsCert;
			}
			catch (Exception e)
			{
				ShowError(e.Message);
				return null;
			}
		}

		/// <summary>
		/// This method makes HTTP request using content passed by script.
		/// </summary>
		public WSHttpResponse MakeHttpRequest(string url, int certVarId, string method, string content)
		{
			WSHttpResponse response = new WSHttpResponse();

			// IsError starts as true so that every exit except the fully successful one reports
			// failure.
			response.IsError = true;

			try
			{
				string responseStr = String.Empty;
				HttpWebRequest lxRequest = (HttpWebRequest)WebRequest.Create(url);
				// The request uses HTTP/1.0 and KeepAlive is turned off below, so each call opens
				// its own connection.
				lxRequest.ProtocolVersion = System.Net.HttpVersion.Version10;

				// -1 means no client certificate; any other value is a vars index from
				// FindCertificate or LoadCertificate.
				if (certVarId != -1)
				{
					// add the client certificate for this request
					X509Certificate2 storedCert = (X509Certificate2)GetVariable(certVarId);
					lxRequest.ClientCertificates.Add(storedCert);
				}

				// set properties
				lxRequest.Method = method;
				lxRequest.KeepAlive = false;
				lxRequest.PreAuthenticate = true;


				// ContentLength is the UTF-8 byte count, not the character count: "é" is one
				// character but two bytes. A null content throws and ends in the generic catch.
				byte[] postBytes = Encoding.UTF8.GetBytes(content);
				lxRequest.ContentType = "text/xml; charset=utf-8";
				lxRequest.ContentLength = postBytes.Length;

				using (Stream lxWriter = lxRequest.GetRequestStream())
				{
					lxWriter.Write(postBytes, 0, postBytes.Length);
				}

				// read the response
				HttpWebResponse lxResponse = (HttpWebResponse)lxRequest.GetResponse();

				Stream receiveStream = lxResponse.GetResponseStream();

				// read the response stream
				using (StreamReader lxReader = new StreamReader(receiveStream))
				{
					responseStr = lxReader.ReadToEnd();
				}

				response.IsError = false;
				response.Content = responseStr;

				return response;
			}
			catch (WebException e)
			{
				// With a server reply, ErrorCode holds the numeric status, for example "404".
				// Failures without a reply, such as a timeout, leave ErrorCode unset and fill only
				// ErrorMessage.
				HttpWebResponse errResponse = e.Response as HttpWebResponse;
				if (errResponse != null)
				{
					response.ErrorCode = ((int)errResponse.StatusCode).ToString();
					errResponse.Close();
				}
				response.ErrorMessage = e.Message;

				return response;
			}
			catch (Exception e)
			{
				response.ErrorMessage = e.Message;
				return response;
			}

		}

		public bool IsAccessAllowed(string signature)
		{
			// True only for the Enabled permission; every other permission value yields false.
			return WirelessClient.ApplicationClient.ItemPermission(signature) == wscommon.Accessible.Enabled;
		}

		public object LoadPlugin(string filePath, string className, bool reload)
		{
			// The instance overload supplies this form's provider, the form itself, pos, and
			// handlers bound to this form's trace and script invocation.
			return LoadPlugin(filePath, className, reload, currentProvider, this, pos, new CallExtServiceHandler(CallExternalService), new SaveLogHandler(OnPluginSaveLog),
				 new TraceHandler(OnPluginTrace), new ExecScriptHandler(OnPluginExecScript));
		}

		public void OnPluginExecScript(string serviceCode, string function, params object[] args)
		{
			// serviceCode is ignored. Invoke runs the script call on the browser's UI thread, so
			// plugins may call this from any thread; the caller waits until the script returns.
			webBrowser1.Invoke(new InvokeScript(InvokeScript), new object[] { function, args });
		}

		public void InvokeScript(string fName, params object[] arg)
		{
			// Does nothing while no page is loaded in the browser.
			if (webBrowser1.Document != null)
				webBrowser1.Document.InvokeScript(fName, arg);
		}

		public void OnPluginTrace(string serviceCode, string content)
		{
			Trace(content);
		}

		public static void OnPluginSaveLog(string serviceCode, string source, int operationId, int receiptid, string transId, int resultType, string content)
		{
			// Static so that plugins created without a form instance, as in the static
			// CallExternalService, can still write logs.
			FrmWizard.Log(serviceCode, source, operationId, receiptid, transId, resultType, content);
		}

		/// <summary>
		/// Plugin assemblies are downloaded from the server as bytes, loaded from memory, and
		/// cached in the static pluginsAssembles dictionary keyed by filePath. The plugin class
		/// needs a public constructor taking the eight arguments in the order built below. An
		/// unknown className, a null provider or a constructor mismatch ends in the catch, which
		/// shows an error and returns null.
		/// </summary>
		public static object LoadPlugin(string filePath, string className, bool reload, ServiceProvider currentProvider, FrmWizard wizard, MelreVex.Wireless.Documents.Sales.ICashRegister pos,
			CallExtServiceHandler execCommand, SaveLogHandler saveLog, TraceHandler trace, ExecScriptHandler execScript)
		{
			try
			{
				Assembly pluginAssembly = null;

				if (reload)
				{
					// reload clears the cache for every path, not just this one. Assemblies
					// already loaded stay in the process; clearing only forces a new download and
					// Assembly.Load.
					pluginsAssembles.Clear();
				}
				if (!pluginsAssembles.ContainsKey(filePath))
				{
					DaldeNo.Api.WirelessSvcClient<ValnoLia.Modules.Contract.IExternalIntegrationService> client = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ValnoLia.Modules.Contract.IExternalIntegrationService>();
					byte[] data = client.ServiceOperation<byte[]>(x => x.LoadPlugin(filePath));
					pluginAssembly = Assembly.Load(data);
					pluginsAssembles.Add(filePath, pluginAssembly);
				}
				else
				{
					pluginAssembly = pluginsAssembles[filePath];
				}

				Type pluginType = pluginAssembly.GetType(className);

				object[] constructorParams = new object[8];
				constructorParams[0] = currentProvider.Code;
				constructorParams[1] = currentProvider.properties;
				constructorParams[2] = wizard;
				constructorParams[3] = pos;
				constructorParams[4] = execCommand;
				constructorParams[5] = saveLog;
				constructorParams[6] = trace;
				constructorParams[7] = execScript;

				return Activator.CreateInstance(pluginType, constructorParams);
			}
			catch (Exception e)
			{
				ShowErrorSt(e.Message);
				return null;
			}
		}

		public static string CallExternalService(string serviceCode, string paramName, string callParams)
		{
			MelreVex.Wireless.Business.LocationItem currentLocation = FrmWizard.GetCurrentLocation();

			ValnoLia.Documents.Client.Common.DocumentFacade facade = ValnoLia.Documents.Client.Common.DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();
			ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall request = new ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall();

			DateTime dt = DateTime.Now;
			TimeSpan ts = dt - dt.ToUniversalTime();
			// Offset from UTC in hours as a decimal. For +05:30, Hours is 5 and Minutes is 30,
			// giving 5.5; for -03:30 both parts are negative, giving -3.5.
			decimal gmt = ts.Hours + ts.Minutes / 60m;

			request.DataSetName = "ExtWebServiceCallCommand";
			// A single call-parameters row carries the service code, command, location, register
			// number, user, the script's payload and a 14-digit local timestamp from the
			// "yyyyMMddHHmmss" pattern.
			request.CallParams.AddCallParamsRow(serviceCode, paramName, currentLocation.ID, Config.CRRN, GetCurrentUserName(),
				callParams, DateTime.Now.ToString("yyyyMMddHHmmss"), gmt);

			ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall resultDS = facade.Run(FrmWizard.ServiceID_BillPayment,
				request) as ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall;
			// A missing or empty reply is returned to the caller as an empty string rather than an
			// error.
			if (resultDS == null || resultDS.CallResponse.Rows.Count == 0)
			{
				return "";
			}
			else
			{
				ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall.CallResponseRow response = resultDS.CallResponse[0];

				// Either a code or a description counts as an error. The description is preferred
				// for the message, and the code is shown only when the description is empty.
				if (response.ErrorCode.Length != 0 || response.ErrorDescription.Length != 0)
				{
					string serviceName = response.IsExternalError ? "External Service Error: " : "";
					if (response.ErrorDescription.Length != 0)
						FrmWizard.ShowErrorSt(serviceName + response.ErrorDescription);
					else
						FrmWizard.ShowErrorSt(serviceName + response.ErrorCode);

					ServiceProvider serviceProvider = null;
					// The provider is looked up by the service code in the reply, not by the
					// serviceCode argument.
					serviceProvider = FrmWizard.GetServiceProvider(resultDS.CallResponse[0].ServiceCode, MelreVex.Wireless.Client.Config.CRRN);
					if (serviceProvider != null && !string.IsNullOrEmpty(serviceProvider.properties["Plugin"]) && !string.IsNullOrEmpty(serviceProvider.properties["PluginClass"]))
					{
						// The plugin is built only to read its settings, so it gets null for the
						// form, pos, trace and script handlers.
						PluginBase plugin = FrmWizard.LoadPlugin(serviceProvider.properties["Plugin"], serviceProvider.properties["PluginClass"], false, serviceProvider, null, null,
							new CallExtServiceHandler(FrmWizard.CallExternalService), new SaveLogHandler(FrmWizard.OnPluginSaveLog), null, null) as PluginBase;

						if (plugin == null)
							return resultDS.CallResponse[0].Result;

						// An exception is thrown only when the plugin belongs to the replying
						// service and asks for rethrow. Otherwise the Result is returned even
						// though an error was shown.
						if (resultDS.CallResponse[0].ServiceCode == plugin.ServiceCode && plugin.RethrowSerivceException)
						{
							throw new Exception(response.ErrorDescription);
						}
					}
				}

				return resultDS.CallResponse[0].Result;
			}
		}

		public string GetImageAsBase64(string filePath)
		{
			var client = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ValnoLia.Modules.Contract.IExternalIntegrationService>();
			// Uses the same server operation that serves plugin assemblies to fetch the raw bytes
			// of any file path.
			byte[] data = client.ServiceOperation<byte[]>(x => x.LoadPlugin(filePath));
			return Convert.ToBase64String(data);
		}

		public string GetTxtFile(string filePath)
		{
			byte[] data = null;

			if (data == null)
			{
				var client = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ValnoLia.Modules.Contract.IExternalIntegrationService>();
				if (client != null)
					data = client.ServiceOperation<byte[]>(x => x.LoadPlugin(filePath));


				// A missing client or a null reply decodes to an empty string.
				string res = Encoding.UTF8.GetString(data != null ? data : new byte[] { });

				// Rewrites URLs in the text through cacheManager before it is cached and returned.
				res = cacheManager.UpdateLocalUrls(res);

				// The indexer overwrites any earlier entry for the same path, so this call
				// refreshes a preloaded file.
				preloadedFiles[filePath] = res;

				return res;
			}
			else
				return null;
		}

		public void PreloadFiles(string fileNames)
		{
			// Names are separated by '|'. An empty argument yields one empty name, which is then
			// requested like any other.
			string[] files = fileNames.Split('|');
			var newFiles = new List<string>();

			foreach (var f in files)
			{
				// Only names missing from preloadedFiles are sent, so repeated preloads cost one
				// server call for new files only. A name repeated within one call is requested
				// twice.
				if (!preloadedFiles.ContainsKey(f))
					newFiles.Add(f);
			}

			var client = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ValnoLia.Modules.Contract.IExternalIntegrationService>();

			if (newFiles.Count > 0)
			{
				// All new files come back in one batch call. Unlike GetTxtFile, their contents are
				// stored as received, without URL rewriting.
				ValnoLia.Modules.Contract.BrowserCacheManager.CachedFile[] content = client.ServiceOperation(x => x.LoadFiles(newFiles.ToArray()));

				foreach (var c in content)
				{
					// Add throws if the reply holds a name that is already a key.
					preloadedFiles.Add(c.FileName, c.FileContent);
				}
			}
		}

		public void ResetPreloadedFiles()
		{
			// After this, the next PreloadFiles or GetTxtFile fetches every file from the server
			// again.
			preloadedFiles.Clear();
		}

		/// <summary>
		/// Executes a command on the server asynchronously
		/// </summary>
		/// <param name="cmdName">command name</param>
		/// <param name="callback">Function to execute then the data will be transfered from the server</param>
		public void ExecCmdAsync(string cmdName, string cmdParams, string callback)
		{
			MelreVex.Wireless.Business.LocationItem currentLocation = FrmWizard.GetCurrentLocation();

			ValnoLia.Documents.Client.Common.DocumentFacade facade = ValnoLia.Documents.Client.Common.DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();
			ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall request = new ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall();

			DateTime dt = DateTime.Now;
			TimeSpan ts = dt - dt.ToUniversalTime();
			decimal gmt = ts.Hours + ts.Minutes / 60m;

			request.DataSetName = "ExtWebServiceCallCommand";
			// The service code comes from the wizard's current provider, unlike the static
			// CallExternalService, which takes it as an argument.
			request.CallParams.AddCallParamsRow(currentProvider.Code, cmdName,
				currentLocation.ID, Config.CRRN, GetCurrentUserName(),
				cmdParams, DateTime.Now.ToString("yyyyMMddHHmmss"), gmt);

			// Each call starts its own foreground thread; the thread sends the request and reports
			// through the script function named in callback.
			Thread t = new Thread(new ParameterizedThreadStart(CallFacade));
			t.Start(new AsyncTask(request, cmdName, callback));
		}

		/// <summary>
		/// Builds one parameter row for each non-null param, all sharing one timestamp. With all
		/// three null, a request with no rows is still sent.
		/// </summary>
		public void ExecCmdAsync2(string cmdName, string callback, string param1, string param2, string param3)
		{
			MelreVex.Wireless.Business.LocationItem currentLocation = FrmWizard.GetCurrentLocation();

			ValnoLia.Documents.Client.Common.DocumentFacade facade = ValnoLia.Documents.Client.Common.DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();
			ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall request = new ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall();

			DateTime dt = DateTime.Now;
			TimeSpan ts = dt - dt.ToUniversalTime();
			decimal gmt = ts.Hours + ts.Minutes / 60m;

			request.DataSetName = "ExtWebServiceCallCommand";
			string dateTimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
			if (param1 != null)
				request.CallParams.AddCallParamsRow(currentProvider.Code, cmdName, currentLocation.ID, Config.CRRN, GetCurrentUserName(),
					param1, dateTimeStamp, gmt);
			if (param2 != null)
				request.CallParams.AddCallParamsRow(currentProvider.Code, cmdName, currentLocation.ID, Config.CRRN, GetCurrentUserName(),
					param2, dateTimeStamp, gmt);
			if (param3 != null)
				request.CallParams.AddCallParamsRow(currentProvider.Code, cmdName, currentLocation.ID, Config.CRRN, GetCurrentUserName(),
					param3, dateTimeStamp, gmt);

			Thread t = new Thread(new ParameterizedThreadStart(CallFacade));
			t.Start(new AsyncTask(request, cmdName, callback));
		}

		/// <summary>
		/// Runs on the worker thread started by ExecCmdAsync or ExecCmdAsync2 and uses its own
		/// facade. An argument that is not an AsyncTask produces no callback at all.
		/// </summary>
		public void CallFacade(object o)
		{
			ValnoLia.Documents.Client.Common.DocumentFacade facade = ValnoLia.Documents.Client.Common.DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();

			AsyncTask task = o as AsyncTask;

			ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall resultDS = null;

			if (task != null)
			{
				resultDS = facade.Run(FrmWizard.ServiceID_BillPayment,
					task.DS_Request) as ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall;
				if (resultDS == null || resultDS.CallResponse.Rows.Count == 0)
				{
					// A missing or empty reply is reported to the script with the
					// INVALID_RESULT_ERROR constants and an empty result.
					InvokeCallback(task.CallBackFunction, task.Command, INVALID_RESULT_ERROR, INVALID_RESULT_ERROR_MESSAGE, "");
				}
				else
				{
					ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall.CallResponseRow response = resultDS.CallResponse[0];

					// Only the first response row is reported: its error code, description and
					// result go to the script unchanged, and no error box is shown.
					InvokeCallback(task.CallBackFunction, task.Command, response.ErrorCode, response.ErrorDescription, resultDS.CallResponse[0].Result);
				}
			}
		}

		public void InvokeCallback(string callback, string cmd, string errorCode, string errorDesc, string result)
		{
			// If the browser has no window handle, for example after the form has closed, the
			// result is silently dropped.
			if (webBrowser1 != null && webBrowser1.IsHandleCreated)
			{
				object[] callbackParams = new object[] { cmd, errorCode, errorDesc, result };
				// The script function receives four arguments: the command, error code, error
				// description and result. Invoke blocks the worker thread until the script
				// returns.
				webBrowser1.Invoke(new InvokeScript(InvokeScript), new object[] { callback, callbackParams });
			}
		}

		/// <summary>
		/// Instance variant for scripts. It takes the service code from currentProvider, shows
		/// errors through ShowError, and returns Result even when an error was reported, with no
		/// plugin rethrow check.
		/// </summary>
		public string CallExternalService(string paramName, string callParams)
		{
			MelreVex.Wireless.Business.LocationItem currentLocation = FrmWizard.GetCurrentLocation();

			ValnoLia.Documents.Client.Common.DocumentFacade facade = ValnoLia.Documents.Client.Common.DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();
			ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall request = new ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall();

			DateTime dt = DateTime.Now;
			TimeSpan ts = dt - dt.ToUniversalTime();
			decimal gmt = ts.Hours + ts.Minutes / 60m;

			request.DataSetName = "ExtWebServiceCallCommand";
			request.CallParams.AddCallParamsRow(this.currentProvider.Code, paramName, currentLocation.ID, Config.CRRN, GetCurrentUserName(),
				callParams, DateTime.Now.ToString("yyyyMMddHHmmss"), gmt);

			ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall resultDS = facade.Run(FrmWizard.ServiceID_BillPayment,
				request) as ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall;
			if (resultDS == null || resultDS.CallResponse.Rows.Count == 0)
			{
				return "";
			}
			else
			{
				ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall.CallResponseRow response = (resultDS as ValnoLia.Modules.Contract.BillPayment.ExtWebServiceCall).CallResponse[0];

				if (response.ErrorCode.Length != 0 || response.ErrorDescription.Length != 0)
				{
					string serviceName = response.IsExternalError ? "External Service Error: " : "";
					if (response.ErrorDescription.Length != 0)
						ShowError(serviceName + response.ErrorDescription);
					else
						ShowError(serviceName + response.ErrorCode);
				}
				return resultDS.CallResponse[0].Result;
			}
		}

		public string GetUniqueID()
		{
			// A GUID's 16 bytes encode to 24 Base64 characters ending in "=="; keeping the first
			// 20 leaves 120 bits of the GUID. The result may contain '+' and '/'.
			Guid newGuid = Guid.NewGuid();
			byte[] guidBytes = newGuid.ToByteArray();
			string base64Guid = Convert.ToBase64String(guidBytes, Base64FormattingOptions.None);
			return base64Guid.Substring(0, 20); ;
		}

		public bool IsDebugMode()
		{
			// Debug mode is whatever the visibility of the pnTools panel currently is.
			return pnTools.Visible;
		}

		public void Wait(int delay)
		{
			// Blocks the calling thread for delay milliseconds.
			Thread.Sleep(delay);
		}

		private ButtonTool GetCustomButton(int buttonId)
		{
			// Button ids map to tool keys in the "MainBar" toolbar, for example 3 gives
			// "btCustomButton3". The as-cast yields null when the tool is not a ButtonTool.
			string buttonKey = "btCustomButton" + buttonId.ToString();
			return tbMainToolbar.Toolbars["MainBar"].Tools[buttonKey] as ButtonTool;
		}

		public void SetupCustomButton(int buttonId, string caption, string toolTip, string callbackHandler, string imageData)
		{
			ButtonTool bt = GetCustomButton(buttonId);

			if (bt == null)
				Trace("Error: cannot find custom button.");
			else
			{
				bt.SharedProps.Caption = caption;
				// A null or empty tooltip leaves the existing tooltip in place.
				if (toolTip != null && toolTip.Length > 0)
					bt.SharedProps.ToolTipText = toolTip;

				// imageData must be valid Base64; null or malformed data throws from
				// Convert.FromBase64String.
				bt.CustomizedImage = CreateBitmap(Convert.FromBase64String(imageData));
				// The name of the script handler is kept in the button's Tag.
				bt.Tag = callbackHandler;
			}
		}

		public void SetCustomButtonVisible(int buttonId, bool value)
		{
			ButtonTool bt = GetCustomButton(buttonId);

			if (bt == null)
				Trace("Error: cannot find custom button.");
			else
				bt.SharedProps.Visible = value;
		}

		public void SetCustomButtonEnable(int buttonId, bool value)
		{
			ButtonTool bt = GetCustomButton(buttonId);

			if (bt == null)
				Trace("Error: cannot find custom button.");
			else
				bt.SharedProps.Enabled = value;
		}

		public bool IsCashRegisterFormAlive
		{
			get
			{
				// False when pos is not a Form or its window handle no longer exists, for example
				// after the register form was closed.
				Form form = pos as Form;
				return form != null && form.IsHandleCreated;
			}
		}

		/// <summary>
		/// Handles are list positions. Nothing here removes entries, so an index handed to the
		/// script keeps pointing at the same slot unless SetVariable replaces its value.
		/// </summary>
		public int AddVariable(object value)
		{
			vars.Add(value);
			return vars.Count - 1;
		}

		public void SetVariable(int index, object value)
		{
			// An index outside the list throws, so only indexes returned by AddVariable are valid.
			vars[index] = value;
		}

		public int GetVariableCount()
		{
			return vars.Count;
		}

		public object GetVariable(int index)
		{
			// An index past the end yields null instead of throwing.
			if (index < vars.Count)
				return vars[index];
			else
				return null;
		}

		public bool IsVariableNull(int index)
		{
			// An index past the end counts as null.
			if (index < vars.Count)
				return vars[index] == null;
			else
				return true;
		}

		public void AddSessionVariable(string varName, string varValue)
		{
			// Inserts or overwrites, so a name never appears twice.
			if (sessionVariables.ContainsKey(varName))
			{
				sessionVariables[varName] = varValue;
			}
			else
			{
				sessionVariables.Add(varName, varValue);
			}
		}

		public void RemoveSessionVariable(string varName)
		{
			// Removing a name that is absent is a no-op.
			if (sessionVariables.ContainsKey(varName))
			{
				sessionVariables.Remove(varName);
			}
		}

		public string GetSessionVariable(string varName)
		{
			if (sessionVariables.ContainsKey(varName))
			{
				return sessionVariables[varName];
			}
			else
			{
				// A missing name is reported as null, the same as a name that was never set.
				return null;
			}
		}

		/// <summary>
		/// Copies a business customer into the script-facing customer. CustomerID is copied only
		/// when positive, so a zero or negative id leaves the target's id untouched. A failing
		/// ReferralID conversion yields an empty string instead of an error.
		/// </summary>
		private void AssignCustomerProperties(Customer customer, MelreVex.Wireless.Business.Dictionaries.Customer cust)
		{
			if (cust.CustomerID > 0)
				customer.CustomerID = cust.CustomerID;
			customer.AccountType = Convert.ToString(cust.AccountType);
			customer.AddressCity = Convert.ToString(cust.AddressCity);
			customer.AddressState = Convert.ToString(cust.AddressState);
			customer.AddressStreetOne = Convert.ToString(cust.AddressStreetOne);
			customer.AddressStreetTwo = Convert.ToString(cust.AddressStreetTwo);
			customer.AddressZip = Convert.ToString(cust.AddressZip);
			customer.CompanyName = cust.CompanyName;
			customer.DisplayName = cust.DisplayName;
			customer.DOB = cust.DOB;
			customer.DriverLicenseNumber = cust.DriverLicenseNumber;
			customer.DriverLicenseState = cust.DriverLicenseState;
			customer.Email = cust.Email;
			customer.Fax = cust.Fax;
			customer.FirstName = Convert.ToString(cust.FirstName);
			customer.MI = Convert.ToString(cust.MI);
			customer.Notes = cust.Notes;
			customer.SSN = Convert.ToString(cust.SSN);
			customer.WorkPhone = cust.WorkPhone;
			customer.LastName = Convert.ToString(cust.LastName);
			customer.PrimaryPhone = Convert.ToString(cust.PrimaryPhone);
			customer.ReferenceNumber = cust.ReferenceNumber;
			customer.CustomerBillingTypesID = cust.CustomerBillingTypesID.ToString();

            try
            {
                customer.ReferralID = Convert.ToString(cust.ReferralID);
			}
            catch (Exception)
            {
                customer.ReferralID = "";
            }
		}

		/// <summary>
		/// Copies a script customer into a business customer; shipping address, credit limit and
		/// DandBNumber are copied only in this direction.
		/// </summary>
		private void AssignCustomerProperties(MelreVex.Wireless.Business.Dictionaries.Customer customer, Customer cust)
		{
			if (cust.CustomerID > 0)
				customer.CustomerID = cust.CustomerID;
			customer.AccountType = cust.AccountType;
			customer.AddressCity = Convert.ToString(cust.AddressCity);
			customer.AddressState = Convert.ToString(cust.AddressState);
			customer.AddressStreetOne = Convert.ToString(cust.AddressStreetOne);
			customer.AddressStreetTwo = Convert.ToString(cust.AddressStreetTwo);
			customer.AddressZip = Convert.ToString(cust.AddressZip);
			customer.ShippingAddressCity = Convert.ToString(cust.ShippingAddressCity);
			customer.ShippingAddressState = Convert.ToString(cust.ShippingAddressState);
			customer.ShippingAddressStreetOne = Convert.ToString(cust.ShippingAddressStreetOne);
			customer.ShippingAddressStreetTwo = Convert.ToString(cust.ShippingAddressStreetTwo);
			customer.ShippingAddressZip = Convert.ToString(cust.ShippingAddressZip);
			customer.CompanyName = cust.CompanyName;
			customer.CreditLimit = cust.CreditLimit;
			customer.DandBNumber = Convert.ToString(cust.DandBNumber);
			customer.DOB = cust.DOB;
			customer.DriverLicenseNumber = Convert.ToString(cust.DriverLicenseNumber);
			customer.DriverLicenseState = Convert.ToString(cust.DriverLicenseState);
			customer.Email = Convert.ToString(cust.Email);
			customer.Fax = Convert.ToString(cust.Fax);
			customer.FirstName = cust.FirstName;
			customer.MI = Convert.ToString(cust.MI);
			customer.Notes = Convert.ToString(cust.Notes);
			customer.SSN = Convert.ToString(cust.SSN);
			customer.WorkPhone = Convert.ToString(cust.WorkPhone);
			customer.LastName = cust.LastName;
			customer.PrimaryPhone = cust.PrimaryPhone;
			customer.ReferenceNumber = cust.ReferenceNumber;
			// An empty billing type becomes -1; any other value must be a whole number, or
			// int.Parse throws.
			customer.CustomerBillingTypesID = string.IsNullOrEmpty(cust.CustomerBillingTypesID) ? -1 : int.Parse(cust.CustomerBillingTypesID);
			// Each call appends a new account-number entry when PAN is set, without checking for
			// an existing one.
			if (!string.IsNullOrEmpty(cust.PAN))
			{
				PreCashAccountNumbers cardAcc = new PreCashAccountNumbers();
				cardAcc.Number = cust.PAN;
				customer.PreCashAccountNumbers.Add(cardAcc);
			}
		}

		public Customer GetCurrentCustomer()
		{
			MelreVex.Wireless.Business.Dictionaries.Customer cust = pos.Customer;
			if (cust == null)
				return null;
			else
			{
				Customer customer = new Customer();
				// The business customer is registered in vars so that SetCustomer can later find
				// the same object through indexId.
				customer.indexId = AddVariable(cust);
				AssignCustomerProperties(customer, cust);
				return customer;
			}
		}

		public Customer LookupCustomer(string firstName, string lastName, string primaryPhone)
		{
			// The lookup goes through the cash register with this form as owner; a null result is
			// passed back to the script as null.
			MelreVex.Wireless.Business.Dictionaries.Customer cust = pos.LookupCustomer(this, firstName, lastName, primaryPhone);
			if (cust == null)
				return null;
			else
			{
				Customer customer = new Customer();
				customer.indexId = AddVariable(cust);
				string x = customer.Serialize();
				AssignCustomerProperties(customer, cust);
				x = customer.Serialize();
				return customer;
			}
		}
		public Customer GetCustomerObject()
		{
			Customer customer = new Customer();
			// The script object itself is registered, not a business customer, so SetCustomer's
			// as-cast on this index yields null and a new business customer is created.
			customer.indexId = AddVariable(customer);
			return customer;
		}

		public Customer LookupCustomer2(string sCustomer)
		{
			// indexId in the serialized customer must be a valid vars index, because the match is
			// stored back with SetVariable, which throws for an index past the end.
			Customer custF = Customer.DeSerialize(sCustomer);
			MelreVex.Wireless.Business.Dictionaries.Customer cust = new MelreVex.Wireless.Business.Dictionaries.Customer();


			AssignCustomerProperties(cust, custF);

			bool priamaryPhoneWildcard = false;

			if (string.IsNullOrEmpty(custF.PrimaryPhone))
			{
				cust.PrimaryPhone = "*";
				priamaryPhoneWildcard = true;
			}

			//If bill pay, used the light version of customer lookup
			bool lightBillPay = CurrentServiceCode == "BILLPAYMENT_EPAYSS";

			// The light lookup is used only when CurrentServiceCode equals "BILLPAYMENT_EPAYSS".
			cust = pos.LookupCustomer(this, cust, lightBillPay);

			//The cash register uses "*" as the phone value when none is given,
			//so the flag priamaryPhoneWildcard restores an empty phone afterwards.
			if (cust != null)
			{
				if (priamaryPhoneWildcard)
					cust.PrimaryPhone = "";

				// The found business customer replaces whatever the script's index held, so later
				// SetCustomer calls reuse it.
				SetVariable(custF.indexId, cust);
				AssignCustomerProperties(custF, cust);
				custF.CustomerID = cust.CustomerID;
				return custF;
			}
			else
			{
				return null;
			}
		}

		public void SetCustomer(string sCustomer)
		{
			Customer custF = Customer.DeSerialize(sCustomer);

			// Opens a new cash register first when the current one is gone, so pos.SetCustomer has
			// a live register.
			if (!IsCashRegisterFormAlive)
				this.OpenNewCashRegister();

			// Reuses the business customer registered under indexId. When the slot holds something
			// else or is empty, a new business customer is built from the script data instead.
			MelreVex.Wireless.Business.Dictionaries.Customer cust = GetVariable(custF.indexId) as MelreVex.Wireless.Business.Dictionaries.Customer;
			if (cust == null)
				cust = new MelreVex.Wireless.Business.Dictionaries.Customer();

			AssignCustomerProperties(cust, custF);

			pos.SetCustomer(cust, custF.IsReadonly);

			// A non-empty PAN triggers UpdatePan after the customer is set on the register.
			if (!string.IsNullOrEmpty(custF.PAN))
			{
				UpdatePan(cust);
			}
		}
	}
}
