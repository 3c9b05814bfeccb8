/*
 * Wraps a delegate, supplied by the caller, that shows a logon dialog, along with the window and
 * button titles that dialog should display. PerformLogon stores a new request, stamps it with the
 * client key and version from Config, and then invokes the delegate, returning its DialogResult.
 * Titles come either from literal strings or from resource IDs that ResManager resolves once, at
 * construction.
 */
using System.Text;
using MelreVex.Wireless.Contract.Security.Messages;
using System.Windows.Forms;


namespace MelreVex.Wireless.Client
{
	public class ExternalLogonControler
	{
		#region Events Define
		public delegate DialogResult FireLogonHandler();

		#endregion

		#region Resource Define

		const ResourceMessage resourceName_LogonButtonTitle = ResourceMessage.SYS_CONFIRMATION_SCREEN_USER_BUTTON_LOGON_TITLE;
		const ResourceMessage resourceName_WindowTitle = ResourceMessage.SYS_CONFIRMATION_SCREEN_USER_TITLE;

		#endregion

		#region Class Member Define

		/// <summary>
		/// Fire Logon이벤트에 Subscribe하는 Handler
		/// </summary>
		private FireLogonHandler _fireLogonHandler;

		/// <summary>
		/// Logoin request
		/// </summary>
		private LogonRequestBase _logonRequest;

		
		/// <summary>
		/// Window Title
		/// </summary>
		private string _windowTitle;
		
		/// <summary>
		/// Logon 버튼 제목
		/// </summary>
		private string _logonButtonTitle;

		#endregion

		#region Constructors

		/// <summary>
		/// Only sets the handler; the public constructors chain here and add the titles.
		/// </summary>
		private ExternalLogonControler(FireLogonHandler fireLogonHandler)
		{
			_fireLogonHandler = fireLogonHandler;
		}

		public ExternalLogonControler(FireLogonHandler fireLogonHandler, string windowTitle, string logonButtonTitle) : this(fireLogonHandler)
		{
			_windowTitle = windowTitle;
			_logonButtonTitle = logonButtonTitle;
		}

		/// <summary>
		/// Resolves both resource IDs to text right away, so later resource changes do not reach
		/// this instance.
		/// </summary>
		public ExternalLogonControler(FireLogonHandler fireLogonHandler, ResourceMessage windowTitleResourceID, ResourceMessage logonButtonTitleResourceID) : 
			this(fireLogonHandler, 
				   ResManager.GetString(windowTitleResourceID),
				   ResManager.GetString(logonButtonTitleResourceID)
				   )
		{
				
		}

		#endregion

		#region Property

		public string WindowTitle
		{
			get {	return _windowTitle;	}
		}

		public string LogonButtonTitle
		{
			get {	return _logonButtonTitle;	}
		}

		#endregion

		#region Method

		/// <summary>
		/// Overwrites ClientKey and ClientVersion on the stored request, so the request carries the
		/// current client identity whatever the caller set.
		/// </summary>
		private void OnLogonRequestChange()
		{
			lock (this)
			{
				if (_logonRequest != null)
				{
					_logonRequest.ClientKey = Config.OlrIdentity;
					_logonRequest.ClientVersion = Config.VersionRelease;
				}
			}
		}

		#endregion

		#region Opeartion
		
		/// <summary>
		/// Logon Request 인스턴스
		/// </summary>
		public LogonRequestBase LogonRequest
		{
			get {	return _logonRequest; }
		}

		/// <summary>
		/// Logon을 수행
		/// </summary>
		public DialogResult PerformLogon(LogonRequestBase logonRequest)
		{
			LogonRequestBase newLogonRequest = logonRequest;
			// Passing null, or the request already stored, returns None without showing the
			// dialog, so a repeat logon needs a new request object.
			if (_logonRequest == newLogonRequest)
			{
				return DialogResult.None;
			}

			if (newLogonRequest == null)
			{
				return DialogResult.None;
			}

			// The request is stored before the dialog fires, so LogonRequest already returns it
			// inside the handler.
			_logonRequest = newLogonRequest;

			OnLogonRequestChange();
			return OnLogonFired();
		}

		/// <summary>
		/// Returns None when no handler was supplied.
		/// </summary>
		public DialogResult OnLogonFired()
		{
			FireLogonHandler handler = _fireLogonHandler;
			if (handler != null)
				return handler();
			else
				return DialogResult.None;
		}

		/// <summary>
		/// 기본 LogonController를 생성해서 리턴한다.
		/// </summary>
		public static ExternalLogonControler CreateDefaultLogonControler(FireLogonHandler fireLogonHanler)
		{
			// Uses fixed English titles instead of resources.
			return new ExternalLogonControler(fireLogonHanler, "Login Screen", "Login"); 
		}

		/// <summary>
		/// 기본 Confirmation ScreenLogonController를 생성해서 리턴한다.
		/// </summary>
		public static ExternalLogonControler CreateConfirmationScreenLogonControler(FireLogonHandler fireLogonHanler)
		{
			return new ExternalLogonControler(
							fireLogonHanler,
							ResourceMessage.SYS_CONFIRMATION_SCREEN_USER_TITLE,
							ResourceMessage.SYS_CONFIRMATION_SCREEN_USER_BUTTON_LOGON_TITLE);
		}

		#endregion
	}
}
