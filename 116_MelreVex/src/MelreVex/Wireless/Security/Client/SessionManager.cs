/*
 * Runs the client side of a user session: authentication, preload, department entry and logoff
 * against remote services. Calls are made through channel groups held by a TransportContext.
 * Results go into a shared SessionContext keyed by the KnowConstextParameters constants, and the
 * property getters read their answers back from that context. Every state move goes through
 * ChangeSessionState, which raises StateLost for the old state and then StateChanged for the new
 * one. The expected order is Authentificate, then PreLogon, then EnterDepartment, and
 * ReAuthenticate replays that sequence. SessionStateHelper supplies the titles carried in
 * state-change event arguments.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using DaldeNo.Api;
using MelreVex.Wireless.Client.Exceptions;
using MelreVex.Wireless.Client.Localization;
using MelreVex.Wireless.Contract.Security.Exceptions;
using MelreVex.Wireless.Contract.Security.Messages;
using MelreVex.Wireless.Contract.Security.Messaging;
using wireless.contract.security;
using IAuthenticationService = MelreVex.Wireless.Contract.Security.IAuthenticationService;


namespace MelreVex.Wireless.Security.Client
{
	public class SessionManager: System.ComponentModel.Component
	{
		private SessionContext _sessionContext;
		private TransportContext _transportContext;
		private SessionStateType _currentSessionState;
		private LocalizationHelper _locHelper;

		public SessionManager()
		{
			_sessionContext = new SessionContext();
			_currentSessionState = SessionStateType.Close;
			_transportContext = new TransportContext(this);
			_locHelper = new LocalizationHelper();
			// Starts at 1. A successful Authentificate replaces it with the mode from the server
			// response.
			AuthenticationMode = 1;
		}

		internal SessionContext Context
		{
			get { return _sessionContext; }
		}

		public string GetPublicSSoUrl()
		{
			// Needs a stored logon response. First throws if no system option is named
			// "Sso.Public".
			var publicSsoUrl = ((LogonResponseBase)Context[KnowConstextParameters.LastLogonResponse]).SystemOptions.First(o => o.Name == "Sso.Public");
			return publicSsoUrl.Value;
		}
		public LocalizationHelper LocalizationHelper
		{
			get {	return _locHelper;}
		}

		public bool IsLockScreenEnabled { get; set; }

		private SessionStateType CurrentSessionState
		{
			get { return _currentSessionState; }
		}

		internal void ChangeSessionState(SessionStateType sessionState)
		{
			// Setting the current state again raises no events. Otherwise StateLost receives the
			// old state before the field changes, and StateChanged receives the new state
			// afterwards.
			if (!_currentSessionState.Equals(sessionState))
			{
				OnStateLost(CurrentSessionState);
				_currentSessionState = sessionState;
				OnStateChanged(sessionState);
			}
		}

		/// <summary>
		/// Return user session id.
		/// </summary>
		public Guid SessionID
		{
			get
			{
				object sessionIDObject = Context[KnowConstextParameters.SessionIdentity];

				// The context returns the NullParameter sentinel for an absent entry, and that
				// maps to Guid.Empty. Logoff and other callers treat Guid.Empty as "no session".
				if (sessionIDObject.Equals(SessionContext.NullParameter))
				{
					return Guid.Empty;
				}
				return (Guid)sessionIDObject;
			}
		}

		public string OLRIdentity
		{
			get
			{
				if (Context[KnowConstextParameters.LastLogonResponse] is LogonResponseBase)
				{
					return ((LogonResponseBase)Context[KnowConstextParameters.LastLogonResponse]).OLRIdentity;
				}

				return string.Empty;
			}
		}

		/// <summary>
		/// Login procedure.
		/// </summary>
		/// <param name="logonRequest">Logon auth request parameters.</param>
		public void Authentificate(AuthorizeRequest logonRequest)
		{
			// Saved so that any failure below can put the state back to what it was before the
			// call.
			SessionStateType prevState = _currentSessionState;
			try
			{
				Context.BeginEdit();
				// Clear runs inside the edit, so a failed attempt that ends in CancelEdit can
				// discard the wipe along with everything else.
				Context.Clear();
				ChangeSessionState(SessionStateType.Authenticating);

				if (logonRequest == null)
				{
					throw new InvalidOperationException("Please define logonRequest before");
				}

				// Stored before the service call so that ReAuthenticate can replay this same
				// request later.
				Context[KnowConstextParameters.LastLogonRequest] = logonRequest;

				if (logonRequest.Equals(SessionContext.NullParameter))
				{
					throw new InvalidOperationException("Please before set logon request parameters");
				}

				// Configuration values are reloaded before each logon. This lets the system
				// options applied by the previous session be set again from the new response.
				RealChannel.ForceReinitializeConfigurationValues();

				LogonResponseBase response = null;
				try
				{
					AuthenticationService.ClearCache();
					((LogonRequestBase)logonRequest).ClientConnectionUrl = _transportContext.AuthenticationServices.ActiveChannel.ToString();
					response = AuthenticationService.ServiceOperation(c => c.Authorize(logonRequest));
					DaysToExpiration = response.DaysToExpiration;
					IsLockScreenEnabled = response.IsLockScreenEnabled;

					// Whatever list of authentication URLs the server sent is replaced with one
					// entry: the facade URL of the channel that just answered.
					response.AuthenticationURLs = new ServiceURI[1];
					response.AuthenticationURLs[0] = new ServiceURI(GetServiceFacadeUrl(_transportContext.AuthenticationServices.ActiveChannel));

					BusinessServices.AddChannel(_transportContext.AuthenticationServices.ActiveChannel);
					AuthenticationMode = response.AuthenticationMode;

					// A mismatch fails the logon. The exception carries the matching local
					// language's name when FindByName finds one, and otherwise the raw name the
					// server returned.
					if (!_locHelper.CurrentLanguage.IsLanguageCompatible(response.Language))
					{
						Language l = _locHelper.FindByName(response.Language);
						throw new CollationInCompatibleException((l != null) ? l.Name : response.Language);
					}
				} catch (WirelessAccountBlockedException ex)
				{
					// EndEdit is called before the rethrow, ahead of the outer CancelEdit. This
					// puts the signal message into the context so SignalMessage can read it.
					Context[KnowConstextParameters.SignalMessage] = ex.SignalMessage;
					Context.EndEdit();
					throw;
				} catch (ObsoleteVersionException ex)
				{
					var ex1 = new WirelessStandardVersionData(ex.NewVersion, ex.DownloadURL, ex.UpgradeAllowed, ex.UpgradeAlertText);
					// Stored the same way, so that UpgradeInformation and IsMustUpgrade can report
					// the required version after the logon fails.
					Context[KnowConstextParameters.WirelessStandardUpgradeVersionData] = ex1;
					Context.EndEdit();
					throw;
				} catch(Exception ex)
				{
                    System.Diagnostics.Trace.Write(ex);
					throw;
				}
				finally
				{
					// Runs on success and on failure, so no authentication connection stays open
					// once this try ends.
					AuthenticationServices.CloseAllConnections();
				}

				Context[KnowConstextParameters.LanguageIdentity] = _locHelper.CurrentLanguage.Name;
				Context[KnowConstextParameters.LastLogonResponse] = response;
				Context[KnowConstextParameters.SessionIdentity] = response.SessionID;
				Context[KnowConstextParameters.SignalMessage] = response.SignalMessage;
				Context[KnowConstextParameters.AvailableAuthenticationServiceURLs] = response.AuthenticationURLs;
				Context[KnowConstextParameters.AvailableBusinessServiceURLs] = response.BusinessServiceURLs;

				if (response.SystemOptions != null && response.SystemOptions.Length != 0)
				{
					// Applied only after a successful authorization, and only when the server sent
					// at least one option.
					SystemOptionManager.Apply(response.SystemOptions);
				}

				Context.EndEdit();
				ChangeSessionState(SessionStateType.Authenticated);
			}
			catch (Exception)
			{
				// Restores the state saved on entry and cancels the pending edit. The exception is
				// then passed on to the caller.
				ChangeSessionState(prevState);
				Context.CancelEdit();
				throw;
			}
		}

		public bool ReAuthenticate()
		{
			// Both values must be read before Authentificate runs, because Authentificate clears
			// the context. The department id is present only after an earlier EnterDepartment
			// stored it as an int.
			if (Context[KnowConstextParameters.LastLogonRequest].Equals(SessionContext.NullParameter))
			{
				return false;
			}
			if (!(Context[KnowConstextParameters.EnterDepartmentRequest] is int))
			{
				return false;
			}
			AuthorizeRequest logonRequest = Context[KnowConstextParameters.LastLogonRequest] as AuthorizeRequest;
			int departmentID = (int)Context[KnowConstextParameters.EnterDepartmentRequest];
			try
			{
				Authentificate(logonRequest);
				PreLogon();
				EnterDepartment(departmentID);
				// PreLogon and EnterDepartment catch their own exceptions and only roll the state
				// back. Success is therefore judged by whether the state reached Loggoned, not by
				// the absence of an exception.
				if (CurrentSessionState != SessionStateType.Loggoned)
				{
					return false;
				}
			} catch (Exception)
			{
				return false;
			}
			return true;
		}

		[Obsolete("For compatible with 2.10.8")]
		public void PreLogon()
		{
			SessionStateType prevState = CurrentSessionState;
			try
			{
				Context.BeginEdit();
				ChangeSessionState(SessionStateType.Preparing2Start);
				// A new service client is built for this call, bound to the current session id and
				// language.
				var response = GetWirelessSvcClient<MelreVex.Wireless.Contract.Security.Messages.WASLogon.ILogonService>().ServiceOperation(c => c.Logon(true));
				Context[KnowConstextParameters.PreLoadedData] = response;
				ChangeSessionState(SessionStateType.Prepared);
				Context.EndEdit();
			} catch (Exception ex)
			{
                // The failure is not passed on to the caller. The previous state is restored, the
                // edit is cancelled, and PreLoadedData stays unset.
                System.Diagnostics.Trace.Write(ex);
				ChangeSessionState(prevState);
				Context.CancelEdit();
			}
		}

		public MelreVex.Wireless.Contract.Security.Messages.WASLogon.LogonMesssageResponse PreLoadedData
		{
			get { return Context[KnowConstextParameters.PreLoadedData] as MelreVex.Wireless.Contract.Security.Messages.WASLogon.LogonMesssageResponse; }
		}

		public MelreVex.Wireless.Contract.Security.Messages.WASLogon.EnterDepartmentResponse EnterDepartmentData
		{
			get { return Context[KnowConstextParameters.EnterDepartmentResponse] as MelreVex.Wireless.Contract.Security.Messages.WASLogon.EnterDepartmentResponse; }
		}
		public WirelessUser User
		{
			get
			{
				if (!(Context[KnowConstextParameters.LastLogonResponse] is LogonResponseBase))
				{
					throw new AuthenticationException();
				}

				return ((LogonResponseBase)Context[KnowConstextParameters.LastLogonResponse]).User;
			}
		}
		public void EnterDepartment(int departmentID)
		{
			SessionStateType prevState = CurrentSessionState;
			try
			{
				ChangeSessionState(SessionStateType.DepartmentEntering);
				// Written before the remote call, so the requested department stays in the context
				// even if the call fails. ReAuthenticate relies on this value.
				Context[KnowConstextParameters.EnterDepartmentRequest] = departmentID;
				var serviceClient = GetWirelessSvcClient<MelreVex.Wireless.Contract.Security.Messages.WASLogon.ILogonService>();
				var response = serviceClient.ServiceOperation(c => c.EnterDepartment(new MelreVex.Wireless.Contract.Security.Messages.WASLogon.EnterDepartmentRequest { DepartmentID = departmentID }));
				Context[KnowConstextParameters.EnterDepartmentResponse] = response;

				ChangeSessionState(SessionStateType.Loggoned);
			}
			catch (Exception)
			{
				// Any failure is swallowed and the state goes back to what it was, so callers must
				// check the state or EnterDepartmentData.
				ChangeSessionState(prevState);
			}
		}

		/// <summary>
		/// Logoff procedure.
		/// </summary>
		public void Logoff()
		{
			try
			{
				// This early return still runs the finally block below. Calling Logoff with no
				// session therefore still resets the stored response, the session id and the state
				// to Close.
				if (SessionID.Equals(Guid.Empty))
				{
					return;
				}

				ChangeSessionState(SessionStateType.Closing);

				try
				{
					// A failure in the logoff call or in freeing the call-context slots is only
					// traced. The channel teardown after it still runs.
					BusinessServices.CloseAllConnections();
					AuthenticationService.ServiceOperation(c => c.Logoff());
                    System.Runtime.Remoting.Messaging.CallContext.FreeNamedDataSlot("RequestCallContextData");
				    System.Runtime.Remoting.Messaging.CallContext.FreeNamedDataSlot("LocalIP");
                    System.Runtime.Remoting.Messaging.CallContext.FreeNamedDataSlot("RemoteIP");
				}
				catch(Exception ex)
				{
				    Trace.Write(ex);
				};

			    AuthenticationServices.CloseAllConnections();
                BusinessServices.CloseAllConnections();
			    GroupChannels.UnregisterAllRemotingChannels();
                AuthenticationServices.Clear();
                BusinessServices.Clear();
			    return;
			}
			catch (Exception)
			{
			}
			finally
			{
				// Cleared in finally, so the client always ends in the Close state with an empty
				// session id, even when teardown threw.
				Context[KnowConstextParameters.LastLogonResponse] = null;
				Context[KnowConstextParameters.SessionIdentity] = Guid.Empty;

				ChangeSessionState(SessionStateType.Close);
			}
		}

		/// <summary>
		/// Indicate that User authenticated to Wireless System or now.
		/// </summary>
		public bool IsAuthenticated
		{
			get
			{

				SessionStateType originalSessionState = CurrentSessionState;
				int authenticatedMask = 2;

				// Reads bit value 2 of the state's numeric value. For example, a value of 3 gives
				// 3 & 2 = 2, so the result is true, while 4 gives 0, so the result is false.
				return (((int)originalSessionState & authenticatedMask) > 0);
			}
		}
		
		public string SignalMessage 
		{
			get
			{
				object signalMessage = Context[KnowConstextParameters.SignalMessage];
				// Both a stored null and an absent entry come back as an empty string, so
				// HasSignalMessage is false in both cases.
				if (signalMessage == null || signalMessage.Equals(SessionContext.NullParameter))
				{
					return String.Empty;
				}

				return (string)signalMessage;		
			}
		}
		public Boolean HasSignalMessage  
		{
			get
			{
				return !(SignalMessage.Equals(string.Empty));
			}		
			
		}



		public WirelessStandardVersionData UpgradeInformation
		{
			get
			{
				object upgradeInformationValue = Context[KnowConstextParameters.WirelessStandardUpgradeVersionData];
				if (upgradeInformationValue.Equals(SessionContext.NullParameter))
				{
					return WirelessStandardVersionData.Null;
				}

				return (WirelessStandardVersionData)upgradeInformationValue;
			}
		}

		public Boolean IsMustUpgrade
		{
			get
			{
				// The Null object's Equals matches only the null type. So this is true only when
				// real version data was stored by an obsolete-version logon failure.
				return !UpgradeInformation.Equals(WirelessStandardVersionData.Null);
			}		
		}
		
		#region Event
		private void OnStateChanged(SessionStateType sessionState)
		{
			SessionManagerStateChangedEventHandler connectStateChangedMethod = this.StateChanged;
			SessionManagerStateChangedEventArgs e = new SessionManagerStateChangedEventArgs(sessionState);

			if (connectStateChangedMethod != null)
			{
				try
				{
					// Handlers run synchronously. An exception from a handler is traced rather
					// than thrown into the state change.
					connectStateChangedMethod.Invoke(this, e);
				} catch (Exception ex)
				{
				    Trace.Write(ex);
				}
			}
		}
		private void OnStateLost(SessionStateType sessionState)
		{
			SessionManagerStateChangedEventHandler connectStateChangedMethod = this.StateLost;
			SessionManagerStateChangedEventArgs e = new SessionManagerStateChangedEventArgs(sessionState);

			if (connectStateChangedMethod != null)
			{
					// Each handler is started separately with BeginInvoke. The handlers run
					// asynchronously, and their results or exceptions are not collected here.
					foreach (SessionManagerStateChangedEventHandler handler in connectStateChangedMethod.GetInvocationList())
					{
						handler.BeginInvoke(this, e, null, null);
					}
			}
		}
		#endregion

		#region Additional Functions
		public WirelessSvcClient<IAuthenticationService> AuthenticationService
		{
			get
			{
				// Each read builds a new client from the active authentication channel's facade
				// URL. This client carries no session id or callbacks.
				string servicePath = GetServiceFacadeUrl(_transportContext.AuthenticationServices.ActiveChannel as RealChannel);
				return GetWirelessAuthenticationClient(servicePath);
			}
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Disposing the component logs the user off first, which tears down the channels.
				Logoff();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region ServiceUrls
		public GroupChannels BusinessServices
		{
			get { return _transportContext.BusinessServiceGroup;}
		}

		public event ExceptionHandler RemoteCallError;
		public event SessionManagerStateChangedEventHandler StateChanged;
		public event SessionManagerStateChangedEventHandler StateLost;


		public event EventHandler OnBeforeRemoteCall;
		public event EventHandler OnAfterRemoteCall;

		public GroupChannels AuthenticationServices
		{
			get { return _transportContext.AuthenticationServices; }
		}
		#endregion
		internal void ProcessException(object sender, ExceptionEventArgs e)
		{
			// Only errors raised by the business service group are handled here. Errors from any
			// other sender are ignored.
			if (BusinessServices != sender)
			{
				return;
			}
			if (e.Exception is InvalidSessionException)
			{
				// An invalid session is reported as a disconnection and marked as handled. Every
				// other exception is passed to RemoteCallError subscribers.
				OnUserWasDisconnectedFromServer();
				e.Result = ExceptionResult.Handled;
			}
			else
			{
				OnRemoteCallError(sender, e);
			}
		}
		void OnRemoteCallError(object sender, ExceptionEventArgs exception)
		{
		    ExceptionHandler handler = RemoteCallError;
			if (handler != null)
			{
				try
				{
					handler(this, exception);
				} catch (Exception ex)
				{
                    System.Diagnostics.Trace.Write(ex);
				}
			}
		}

		void OnUserWasDisconnectedFromServer()
		{
			var onUserWasDisconnectedFromServerTemp = UserWasDisconnectedFromServer;
		    try {
				if (onUserWasDisconnectedFromServerTemp != null)
				  onUserWasDisconnectedFromServerTemp(this, new EventArgs());
			   } catch (Exception ex)
	           {
                   System.Diagnostics.Trace.Write(ex);
	           }
		}

		private string GetServiceFacadeUrl(RealChannel channel)
		{
			// Appends the facade endpoint to the channel's text form. For example, a channel whose
			// ToString gives X produces "X/WirelessFacade.svc".
			return String.Format("{0}/WirelessFacade.svc", channel);
		}

		#region Wireless Sevrice Client

		public WirelessSvcClient<T> GetWirelessSvcClient<T>()
			where T : class
		{
			// Targets the business group's active channel. The client carries the session id, the
			// current language name and code, and callbacks into this manager for errors and for
			// before and after each call.
			return new WirelessSvcClient<T>(new Uri(GetServiceFacadeUrl(_transportContext.BusinessServiceGroup.ActiveChannel)),
				SessionID, LocalizationHelper.CurrentLanguage.Name, 
				LocalizationHelper.CurrentLanguage.Code, OnCommunicationRemoteCallError, OnBeforeCommunication, OnAfterCommunication);
		}

		private void OnBeforeCommunication()
		{
			var handler = OnBeforeRemoteCall;
			if (handler != null)
			{
				try
				{
					handler(this, EventArgs.Empty);
				} catch (Exception ex)
				{
                    System.Diagnostics.Trace.Write(ex);
				}
			}
		}
		private void OnAfterCommunication()
		{
			var handler = OnAfterRemoteCall;
			if (handler != null)
			{
				try
				{
					handler(this, EventArgs.Empty);
				} catch (Exception ex)
				{
                    System.Diagnostics.Trace.Write(ex);
				}
			}
		}



		private void OnCommunicationRemoteCallError(Exception ex)
		{
			// The two checks are independent. A communication exception carrying that exact
			// message raises RemoteCallError twice, while an exception matching neither check
			// raises nothing.
			if (ex is System.ServiceModel.CommunicationException)
			{
				OnRemoteCallError(this, new ExceptionEventArgs(new ServerIsUnavailableException()));
			}
			if (ex.Message ==
				"You was disconnected from server. All unsaved data was lost.")
			{
				OnRemoteCallError(this, new ExceptionEventArgs(new SessionUnavailableException()));
			}
		}

		public WirelessSvcClient<IAuthenticationService> GetWirelessAuthenticationClient(string url)
		{
			// Used for authentication calls, which run before a session exists, so no session id
			// or language is passed.
			return new WirelessSvcClient<IAuthenticationService>(new Uri(url));
		}

		#endregion

		public event EventHandler UserWasDisconnectedFromServer;

        public int AuthenticationMode;

        public int? DaysToExpiration;

        public static SetConfigurationParameterHandler SetConfigurationParameter;

        public static SaveConfigurationHandler SaveConfiguration;
    }

    public class SessionStateHelper
	{
		/// <summary>
		/// Maps each state to a display title. A state missing from the table gets an empty string
		/// from GetTitle.
		/// </summary>
		private static Hashtable _sessionType2Title;

		static SessionStateHelper()
		{
			_sessionType2Title = new Hashtable();

			_sessionType2Title[SessionStateType.Close] = "Closed";
			_sessionType2Title[SessionStateType.Authenticated] = "User is authenticate";
			_sessionType2Title[SessionStateType.Authenticating] = "Authenticate is in progress";
			_sessionType2Title[SessionStateType.DepartmentEntering] = "Logon to system is in progress";
			_sessionType2Title[SessionStateType.Loggoned] = "User was successful logoned.";
			_sessionType2Title[SessionStateType.Closing] = "Logoff is progress.";
		}

		internal static string GetTitle(SessionStateType sessionState)
		{
			if (_sessionType2Title[sessionState] == null)
			{
				return string.Empty;
			}
			return (string)_sessionType2Title[sessionState];
		}
	}

	public class SessionManagerStateChangedEventArgs: EventArgs
	{
		private string _title;
		private SessionStateType _sessionType;

		public SessionManagerStateChangedEventArgs(SessionStateType sessionStateType)
		{
			_sessionType = sessionStateType;
			// The title is resolved once, when the arguments are created.
			_title = SessionStateHelper.GetTitle(_sessionType);
		}

		public string Title
		{
			get { return _title;}
		}

		public SessionStateType SessionState
		{
			get { return _sessionType;}
		}
	}

	/// <summary>
	/// Keys for the values that SessionManager stores in and reads from its SessionContext. Values
	/// stored under the same key replace each other.
	/// </summary>
	public class KnowConstextParameters
	{
		public const string UserSessionIdentity = "UserSessionIdentity";
		public const string LanguageIdentity = "LanguageIdentity";
		public const string SessionIdentity = "Session Identity";

		public const string LastLogonRequest = "LastLogonRequest";
		public const string LastLogonResponse = "LastLogonResponse";
		public const string SignalMessage = "SignalMessage";

		public const string AvailableAuthenticationServiceURLs = "AvailableAuthenticationServiceURLs";
		public const string AvailableBusinessServiceURLs = "AvailableBusinessServiceURLs";

		public const string WirelessStandardUpgradeVersionData = "UpgradeWirelessStandardVersionData";

		public const string PreLoadedData = "PreLoadedData";
		public const string EnterDepartmentRequest = "EnterDepartmentRequest";
		public const string EnterDepartmentResponse = "EnterDepartmentResponse";
	}
}
