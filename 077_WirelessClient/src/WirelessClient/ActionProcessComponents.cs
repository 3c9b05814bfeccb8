/*
 * Runs the client's session-level actions and the menu commands that hang off them. Login signs in
 * through the web login client and may stop early for an update. It then handles password expiry,
 * server messages and mandatory upgrades, and refreshes the token. Only after that does it run
 * DoLogonToStore, which picks the store and checks the license agreement and clock-in, and then
 * load widgets. Logoff undoes this work: it stops the shared static news observer and disposes the
 * static chat and browser windows that the Show methods keep as single instances. Most actions
 * read the current domain's session manager and are gated on permission codes that must equal
 * read-write access.
 */
using System.Runtime.Remoting.Channels;

namespace WirelessClient {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Configuration;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Reflection;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
	using wscommon;
	using Client.UIP;
	using cfg.core;
	using WirelessClient.UIProcess;
	using WirelessClient.Settings;
	using MelreVex.Wireless.Client;
	using MelreVex.Wireless.Business;
	using MelreVex.Wireless.Business2.ServicePlanManagements;
	using MelreVex.Wireless.Client.Common.Forms;
	using MelreVex.Wireless.Client.Forms;
	using MelreVex.Wireless.Service.Facade.Interfaces;
	using MelreVex.Wireless.UIP.Reports;
	using wireless.contract.security;
	using SystemEventHandlerConfig = MelreVex.BUGReport.SystemEventHandler;
	using ValnoLia.Client.ProductCatalog;
	using WirelessClient.Manage;
	using WirelessClient.Manage.Sales;
	using WirelessClient.Manage.Employee;
	using WirelessClient.Manage.Products;
	using WirelessClient.Manage.Commissions;
	using System.Security.Cryptography.X509Certificates;
	using Microsoft.Win32;
	using DaldeNo.Opos.DeviceMngr;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using wscommon.UserAccessControl;
	using QUAVIRA.SimpleWebBrowser;
	using MelreVex.Wireless.Contract;
	using ValnoLia.Client.Branding;
	using System.Diagnostics;
	using WirelessClient.Tools;
	using ValnoLia.Client.Widgets.Core;
	using ValnoLia.Documents.UI.Service;
	using ValnoLia.Documents.UI.Components.Document;
	using ValnoLia.Client.CommissionReconciliationManager;
	using System.Web;
	using System.Net;
	using MelreVex.Contract.Security.IdentityModel;
	using DaldeNo.Api;
	using MessageBox = System.Windows.Forms.MessageBox;
	using ServiceHelper = ValnoLia.Documents.UI.Service.ServiceHelper;
	using ValnoLia.Client.Interfaces;
	using ValnoLia.Client.Interfaces;

	/// <summary>
	/// Each instance has its own web login client. The news observer and the single-instance chat
	/// and browser forms are static, so every instance shares them and they outlive any one
	/// instance.
	/// </summary>
	public class ActionProcessComponents {
		/// <summary>
		/// Flag file kept beside the entry assembly. It records that the license agreement was
		/// accepted on this machine, and its whole content is parsed as a bool.
		/// </summary>
		private const string TermsAndConditionsFileName = "TermsAndConditionsAccepted.bin";

		/// <summary>
		/// Resolved from the dependency container when the instance is built. It is used for
		/// sign-in, unlock and every password change in this class.
		/// </summary>
		private readonly IOidcClient _webLoginClient = SimpleInjectorContainer.Instance.GetInstance<IOidcClient>();
		
		/// <summary>
		/// Static, so the handler Login subscribes and the one Logoff removes refer to the same
		/// observer, whichever instance makes the call.
		/// </summary>
		private static readonly NewsObserver _newsObserver = new NewsObserver();
		public void ClearChromiumCookies()
		{
		}
		public ActionProcessComponents()
		{
		}

		#region Screens

		public void Login()
		{
			ClearChromiumCookies();
			// An existing session is torn down before a new sign-in. With isIdle false, Logoff
			// returns early and leaves the session in place if open forms refuse to close.
			if (WirelessSystemDomain.CurrentWirelessDomain.SessionManager.IsAuthenticated)
			{
				Logoff();
			}

			// When company info initializes, branding is compared and a forced update check runs.
			// CheckUpdates returns true once it has shown an upgrade dialog or a download-link
			// error, and the login then stops.
			if (CompanyInfoService.Instance.Init())
			{
				CheckAndLoadBranding();
				
				if (CheckUpdates(forceUpdate: true))
				{
					return;
				}
			}
			
			// When Signin returns true, the method ends here and none of the post-login steps
			// below run.
			if (_webLoginClient.Signin(ApplicationClient.ApplicationMainForm, false))
			{
				return;
			}

			// Without an authenticated session nothing below can work, so the method returns
			// without a message.
			if (!WirelessSystemDomain.CurrentWirelessDomain.SessionManager.IsAuthenticated)
			{
				return;
			}

			// A non-null day count leads to the password dialog. OpenChangePasswordDialog treats
			// 0, 1 and other counts differently.
			if (WirelessSystemDomain.CurrentWirelessDomain.SessionManager.IsAuthenticated &&
			    WirelessSystemDomain.CurrentWirelessDomain.SessionManager.DaysToExpiration != null)
			{
				OpenChangePasswordDialog(WirelessSystemDomain.CurrentWirelessDomain.SessionManager.DaysToExpiration);
			}

			// A signal message from the server is shown modally over the main form before the
			// session continues.
			if (WirelessSystemDomain.CurrentWirelessDomain.SessionManager.HasSignalMessage)
			{
				using (var messageScreen = new ServerMessageScreen())
				{
					messageScreen.Message = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.SignalMessage;
					messageScreen.ShowDialog(ApplicationClient.ApplicationMainForm);
				}
			}

			// A mandatory upgrade always ends the login after its dialog. Any result other than OK
			// also shows the must-upgrade message. Both version strings go through the Version
			// constructor, so they must be in dotted numeric form such as 3.2.1.
			if (WirelessSystemDomain.CurrentWirelessDomain.SessionManager.IsMustUpgrade)
			{
				var upgradeInformation = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.UpgradeInformation;
				var upgradeManager = new ApplicationUpgradeManagerWeb(new Version(Config.VersionRelease),
					new Version(upgradeInformation.Version), upgradeInformation.DownloadURL, upgradeInformation.UpgradeAllowed);
				if (upgradeManager.ShowDialog(ApplicationClient.ApplicationMainForm) != DialogResult.OK)
				{
					MessageBox.Show(ResManager.GetString(ResourceMessage.ApplicationMustBeUpgraded), ResManager.DefaultMessageCaption);
				}
				return;
			}

			// The token is refreshed before user info is requested. The environment field of the
			// returned JSON is then stored in the global properties.
			var identityService = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<MelreVex.Wireless.Contract.Security.IIdentityService>();
			identityService.ServiceOperation(o => o.RequeshNewToken());

			ValnoLia.Client.Common.Properties.GlobalProperties.Environment = JObject.Parse(identityService
				.ServiceOperation(o => o.GetUserInfo())).GetValue("environment").ToString();
			// Se pasa el OLRIdentity a la DLL de ExceptionHandler.
			SystemEventHandlerConfig.Config.ClientID = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity;
			// Branding is compared a second time, now after sign-in.
			CheckAndLoadBranding();
			// Store logon runs before the document coordinator is told of the logon, and its
			// result decides whether widgets load.
			bool logonToStoreSucceeded = DoLogonToStore();
			// EnableMenuItems on the main form is found by reflection. It is called with false
			// before the coordinator logon and with true in finally, so the menus come back even
			// if OnLogon throws.
			var mform = ApplicationClient.ApplicationMainForm.GetType();
			try
			{
				if (mform != null)
				{
					mform.GetMethod("EnableMenuItems").Invoke(ApplicationClient.ApplicationMainForm, new[] { (object) false });
				}


				ValnoLia.Documents.UI.Coordinator.Coordinator.OnLogon(WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID);
			}
			finally
			{
				if (mform != null)
				{
					mform.GetMethod("EnableMenuItems").Invoke(ApplicationClient.ApplicationMainForm, new[] { (object) true });
				}
			}


			// Just if Logon to Store is correctly done, load widgets.
			if (logonToStoreSucceeded) {
				LoadWidgets();
			}
			// Whether the lock action is available follows the session's lock-screen setting.
			ActionManager.Instance.FindAction("lock").Enabled = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.IsLockScreenEnabled;

			// News Observer - Initialization
			if (ApplicationClient.Instance.workingWithExternalServices.isServiceActivated("NEWS_SERVICE") && ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("NEWS_SERVICE"))
			{
				// The news block runs only when NEWS_SERVICE is both activated and installed. The
				// popup opens only if isPopupNewsEnabled equals y in any case.
				// ClientRefreshInterval is parsed with int.Parse and multiplied by 1000 before
				// being passed to StartObserver, so 60 becomes 60000.
				if (ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("NEWS_SERVICE", "isPopupNewsEnabled").Equals("y", StringComparison.InvariantCultureIgnoreCase))
				{
					ShowNewsPopup(NewsObserver.GetNews().Url);
				}

				// Subscribe to NewsAvailable event
				_newsObserver.NewsAvailable += NewsObserverNewsAvailable;

				// Start the news observer thread.
				_newsObserver.StartObserver(int.Parse(ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("NEWS_SERVICE", "ClientRefreshInterval")) * 1000);
			}
		}

		/// <summary>
		/// When CompareClientAndServerBrandingVersions returns true for the carrier name, the
		/// Reopen dialog is shown modally. Any exception is written to the log and swallowed, so a
		/// branding failure does not interrupt Login.
		/// </summary>
		private static void CheckAndLoadBranding()
		{
			try
			{
				if (BrandingManager.Instance.CompareClientAndServerBrandingVersions(CompanyInfoService.Instance.GetCarrierName()))
				{
					//i have to reopen
					Reopen frm = new Reopen();
					frm.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
			}
		}
		
		/// <summary>
		/// Takes the days left before the password expires. 0 shows an OK-only warning and then
		/// always opens the change dialog. 1 asks with singular wording. Any other count falls
		/// through to the plural question at the end, so 5 reads "will expire in 5 days". After
		/// each change dialog, DaysToExpiration is set to null so the prompt is not repeated this
		/// session.
		/// </summary>
		private void OpenChangePasswordDialog(int? expirationDate)
		{
			if (expirationDate.HasValue)
			{
				switch (expirationDate.GetValueOrDefault())
				{
					// Expiring today: the user is not asked, only warned, before the change dialog
					// opens.
					case 0:
						MessageBox.Show("Your password expires today. You have to change password.", ResManager.DefaultMessageCaption,
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
						_webLoginClient.ChangePassword(ApplicationClient.ApplicationMainForm);
						WirelessSystemDomain.CurrentWirelessDomain.SessionManager.DaysToExpiration = null;
						return;
					// A single day uses the singular "day" wording. The change dialog opens only
					// if the user answers Yes.
					case 1:
						if (MessageBox.Show(
							string.Format("For security reasons, your password will expire in {0} day. Do you want to change your password now?",
								expirationDate), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo,
							MessageBoxIcon.Warning) == DialogResult.Yes)
						{
							_webLoginClient.ChangePassword(ApplicationClient.ApplicationMainForm);
							WirelessSystemDomain.CurrentWirelessDomain.SessionManager.DaysToExpiration = null;
						}
						return;
				}
			}

			// Counts other than 0 and 1 reach this plural prompt.
			if (MessageBox.Show(
				string.Format("For security reasons, your password will expire in {0} days. Do you want to change your password now?",
					expirationDate), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo,
				MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				_webLoginClient.ChangePassword(ApplicationClient.ApplicationMainForm);
				WirelessSystemDomain.CurrentWirelessDomain.SessionManager.DaysToExpiration = null;
			}
		}

		/// <summary>
		/// Ends the current process at once through Process.Kill, without closing forms or running
		/// further code. DoLogonToStore calls it when the license agreement is not accepted.
		/// </summary>
		private static void KillProcess()
		{
			Process.GetCurrentProcess().Kill();
		}

		/// <summary>
		/// Resolves the widget helper by assembly-qualified name at runtime, and each call creates
		/// a new object. If the type cannot be resolved, Type.GetType returns null and
		/// Activator.CreateInstance throws. If the object does not implement IWidgetHelper, the as
		/// cast yields null.
		/// </summary>
		public static IWidgetHelper GetWidgetHelper()
		{
			Type type = Type.GetType("ValnoLia.Client.Widgets.Core.WidgetHelper,ValnoLia.Client.Widgets.Core");
			return Activator.CreateInstance(type) as IWidgetHelper;
		}

		/// <summary>
		/// Needs at least one row in the local company table, because the legal name is read from
		/// row 0. The manager is initialized with user id, nickname, company name and store
		/// identity before docking, the welcome screen and workspace commands are sent.
		/// </summary>
		public static void LoadWidgets()
		{
			var widgetHelper = GetWidgetHelper();

			var companyName = ApplicationClient.dataset.ww_MyCompany.Rows[0]["CompanyLegalName"].ToString();
			
			widgetHelper.InitManager(new CurrentUserData(WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID,
				WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.NickName, companyName,
				ApplicationClient.GetCurrentStoreIdentity()));
			
			widgetHelper.EnableDocking(true);

			// The welcome screen opens only when configured, using the widget refresh timeout read
			// from configuration.
			if ((bool)Config.GetConfigurationParameter("Administration.IsWelcomeScreenRequired"))
			{
				int timeOut = (int)Config.GetConfigurationParameter("Administration.WidgetRefreshTimeOut");

				widgetHelper.OpenWelcomeScreen(timeOut);
			}

			// The flag is sent as the string True or False, which is bool.ToString output.
			bool isWorkspaceEnabled = (bool)Config.GetConfigurationParameter("Administration.IsWidgetWorkspaceRequired");
			widgetHelper.ExecuteCommand("SetWorkspaceVisible", isWorkspaceEnabled.ToString());
		}

		#endregion

		/// <summary>
		/// isIdle marks a forced logoff. If forms refuse to close, a normal logoff is abandoned
		/// with the session still open. An idle logoff instead forces the forms closed, finishes
		/// the teardown and then starts Login again.
		/// </summary>
		public void Logoff(bool isIdle=false)
		{
			// The news handler is detached and the observer stopped first, so no toolbar update is
			// queued during teardown.
			_newsObserver.NewsAvailable -= NewsObserverNewsAvailable;
			_newsObserver.StopObserver();

			var widgetHelper = GetWidgetHelper();
			widgetHelper.ExecuteCommand("PreventOpenWorkspace", string.Empty);

			// CloseForms(false) is tried first. CloseForms(true) is used only on the idle path
			// after that fails.
			if (!FormManagerHelper.CloseForms(false))
			{
				if (!isIdle)
				{
					return;
				}

				FormManagerHelper.CloseForms(true);
			}
			
			// These resets run only after the forms are closed. They cover the form manager, the
			// session, the offline login state, the service plan cache, configuration reloaded
			// from the config file, and both report menus.
			FormManager.Reset();
			WirelessSystemDomain.CurrentWirelessDomain.SessionManager.Logoff();
			ApplicationClient.Instance.cltCommunicationManager.CurrentLoginState = LoginState.OffLine;
			InternalServicePlanManager.Reset();
			Config.reset_configuration_env();
			Config.UriData.Servers.LoadFromConfig();
			OnlineReportMenuCreator.Logoff();
			ReportFavoritesMenuCreator.Logoff();
			((IStatusView)ApplicationClient.ApplicationMainForm).ShowRuningLine(false);
			
			// Pairs with the coordinator OnLogon call in Login and in ShowChangeLoggedInStore.
			// Widget docking is switched off with a new helper object.
			ValnoLia.Documents.UI.Coordinator.Coordinator.OnLogoff();
			GetWidgetHelper().EnableDocking(false);
			
			// The static chat and browser windows opened by ShowSupportChat, ShowDealerPortal and
			// ShowPOApp are disposed when the session ends.
			_chat?.Dispose();
			_dealerPortalBrowser?.Dispose();
			_poAppBrowser?.Dispose();

			// An idle logoff goes straight into a new sign-in.
			if (isIdle)
			{
				Login();
			}
		}

		/// <summary>
		/// Handles the observer's NewsAvailable event. It swaps the main toolbar's news icon to the
		/// alert pictogram when the unread count is above zero, and back to the plain one
		/// otherwise. The change goes through Invoke on the main form so the toolbar is updated on
		/// the UI thread.
		/// </summary>
		void NewsObserverNewsAvailable(object sender, News news)
		{
			if (news.UnreadedCount > 0)
			{
				ApplicationClient.ApplicationMainForm.Invoke(new Action(() =>
				{
					ApplicationClient.UltraToolbarsManager.Toolbars["mainToolBar"].
						Tools["tbShowNewsBrowser"].SharedProps.AppearancesLarge.Appearance.Image = Config.Pictograms.GetPictogram("NewsMessagesAlert");
				}));
			}
			else
			{
				ApplicationClient.ApplicationMainForm.Invoke(new Action(() =>
				{
					ApplicationClient.UltraToolbarsManager.Toolbars["mainToolBar"].
						Tools["tbShowNewsBrowser"].SharedProps.AppearancesLarge.Appearance.Image = Config.Pictograms.GetPictogram("NewsMessages");
				}));
			}
		}
		
		/// <summary>
		/// Fetches the current news item and opens its URL in the popup window.
		/// </summary>
		public void ShowNewsBrowser()
		{
			string url = NewsObserver.GetNews().Url;
			ShowNewsPopup(url);
		}

		/// <summary>
		/// Builds a movable MDI child window that hosts a browser. The size starts at 640x480, and
		/// each side is replaced only when its service property parses as an int. For example,
		/// WizardWidth 800 with an empty WizardHeight gives 800x480.
		/// </summary>
		public void ShowNewsPopup(string url)
		{
			Size wizardSize = new Size(640, 480);
			int initialSizeMeasure;
			var sizeW = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ServicesConstants.NewsServiceName, "WizardWidth");
			if (!string.IsNullOrEmpty(sizeW) && int.TryParse(sizeW, out initialSizeMeasure))
			{
				wizardSize.Width = initialSizeMeasure;
			}
			var sizeH = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ServicesConstants.NewsServiceName, "WizardHeight");
			if (!string.IsNullOrEmpty(sizeH) && int.TryParse(sizeH, out initialSizeMeasure))
			{
				wizardSize.Height = initialSizeMeasure;
			}
			// OnErrorText is the text the browser control is given for when the page cannot load.
			var newsBrowser = new SimpleWebBrowser{Dock = DockStyle.Fill, OnErrorText = "The service is currently unavailable", WindowMode = SimpleWebBrowser.WINDOW_MODE.MOVABLE};

			WirelessBaseForm form = new WirelessBaseForm(ApplicationClient.Instance);
			form.Text = "News Messages";
			form.Size = wizardSize;
			form.MdiParent = ApplicationClient.ApplicationMainForm;
			form.Controls.Add(newsBrowser);

			// Navigation starts before the form is shown, so the page begins loading while the
			// window appears.
			newsBrowser.GoToURL(url);
			form.Show();
		}

		/// <summary>
		/// Only read-write access on the code opens the closed-batch screen. Read-only or none
		/// shows the insufficient-rights message.
		/// </summary>
		public void ShowEditClosedBatch()
		{
			if (ApplicationClient.ItemPermission("M010F001") != Accessible.Rw)
			{
				MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.InsufficientUserRights), ResManager.DefaultMessageCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			else
			{
				TaskManager.Instance.CreateForm(typeof(ClosedCashRegistersScreen));
			}
		}

		/// <summary>
		/// Needs read-write access, and the StoreClosing service must be installed and activated.
		/// Otherwise nothing opens and no message appears. One EodWebForm instance is reused: it is
		/// focused and restored from minimized instead of being created again.
		/// </summary>
		public void ShowStoreClosing()
		{
			if (ApplicationClient.ItemPermission("M010F002") != Accessible.Rw)
			{
				MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.InsufficientUserRights), ResManager.DefaultMessageCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			else
			{
				var storeCloseServiceName = "StoreClosing";
				if (ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated(storeCloseServiceName))
				{
					if(EodWebForm.Instance == null)
					{
						TaskManager.Instance.CreateForm(typeof(EodWebForm));
					}
					else
					{
						EodWebForm.Instance.Focus();
						if(EodWebForm.Instance.WindowState == FormWindowState.Minimized)
						{
							EodWebForm.Instance.WindowState = FormWindowState.Normal;
						}
					}
				}
			}
		}

		public void ShowSalesLogViewer()
		{
			TaskManager.Instance.CreateForm(typeof(SalesLogViewer));
		}
		/// <summary>
		/// Closes modal forms, then pumps messages for at most 3000 ms while any modal form
		/// remains. The running line is hidden during UnLockUser. The main form and the running
		/// line are shown again only if the main form was not disposed meanwhile.
		/// </summary>
		public void Lock()
		{
			FormManagerHelper.CloseAllModalForm(ApplicationClient.ApplicationMainForm);
			Stopwatch timer = Stopwatch.StartNew();
			while (FormManagerHelper.HasModalForm(ApplicationClient.ApplicationMainForm) && timer.ElapsedMilliseconds < 3000)
			{
				Application.DoEvents();
			}

			((IStatusView)ApplicationClient.ApplicationMainForm).ShowRuningLine(false);
			_webLoginClient.UnLockUser(ApplicationClient.ApplicationMainForm);
			if (!ApplicationClient.ApplicationMainForm.IsDisposed)
			{
				ApplicationClient.ApplicationMainForm.Show();
				((IStatusView)ApplicationClient.ApplicationMainForm).ShowRuningLine(true);
			}
		}

		public void Configuration()
		{
			
		}

		public void Exit()
		{
			ApplicationClient.ApplicationMainForm.Close();
		}

		/// <summary>
		/// Passes null as the owner, unlike the login path, which passes the main form.
		/// </summary>
		public void ShowChangePassword()
		{
			_webLoginClient.ChangePassword(null);
		}

		private TransportValue TrValue(string name, Object val)
		{
			return new TransportValue(name, val);
		}

		/// <summary>
		/// Picks the session's store, then runs the license and clock-in checks. Returns false when
		/// the user has no allowed stores, or when home-store mode points at a store the user lacks
		/// read-write access to. Otherwise it returns true after updating the actions and starting
		/// the running line and idle process.
		/// </summary>
		private bool DoLogonToStore()
		{
			// if user has no access to the stores show error!
			if (WirelessSystemDomain.CurrentWirelessDomain.SessionManager.PreLoadedData?.AllowedStores == null || WirelessSystemDomain.CurrentWirelessDomain.SessionManager.PreLoadedData.AllowedStores.Length == 0)
			{
				MessageBoxEx.ShowException(
					ResManager.GetString(ResourceMessage.UserDefaultStoreIsNotSetupProperly));
				return false;
			}

			// Home-store mode applies only when OnlyHomeStore is on and HomeStoreID is not -1. The
			// user then enters that store directly, without a dialog, if they hold read-write on
			// code M001 there.
			if ((bool)Config.GetConfigurationParameter("Connection.OnlyHomeStore") && (int)Config.GetConfigurationParameter("Connection.HomeStoreID") != -1)
			{
				int storeIdHome = (int)Config.GetConfigurationParameter("Connection.HomeStoreID");
				if (ApplicationClient.Instance.MyPermissionManager.ItemPermission(new ItemSignature("M001"), storeIdHome) ==
				    Accessible.Rw)
				{
					var storeForm = new SetDefaultStoreScreen(WirelessSystemDomain.CurrentWirelessDomain.SessionManager.PreLoadedData.AllowedStores, storeIdHome);
					storeForm.EnterToStore(storeIdHome);
				}
				else
				{
					MessageBoxEx.ShowException(
					ResManager.GetString(ResourceMessage.NoAllowedHomeStore));
					return false;
				}
			}
			else
			{
				// Otherwise the OPOS devices are disconnected, and the user picks a store from the
				// allowed list with their default store preselected.
				OposDeviceManager.Disconnect(true);
				var storeForm = new SetDefaultStoreScreen(WirelessSystemDomain.CurrentWirelessDomain.SessionManager.PreLoadedData.AllowedStores, WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.DefaultStoreID);
				storeForm.ShowDialog(ApplicationClient.ApplicationMainForm);
			}

			// The license and clock-in checks run only when OldID is positive.
			if (0 < WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID)
			{
				try
				{
					// A rejected or unverifiable license agreement ends the process. Exceptions
					// raised here are only logged.
					if (!IsLicenseAgreementAccepted())
					{
						KillProcess(); // if the user doesn't accept the terms & conditions, then the app gets closed in this method.
					}
				}
				catch (Exception ex) {
					ApplicationClient.WriteExceptionToLog(ex);
				}

				// Fetches the user's last work-time record for the default store. The last
				// argument tells the service whether TIMECLOCK_APP is installed and activated.
				EmployeeWorkTime employeeWorkTime = TransportFacade.GetEmployeeManager().ServiceOperation(o => o.GetLastUserStatus(ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE,
					WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID, ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("TIMECLOCK_APP")));

				// Step 1: Checks EmployeeStatusNext
				EmployeeStatus empStatus = employeeWorkTime.GetEmployeeStatusNext();

				// Undefined or ClockIn as the next status is handled here. A forced clock-in needs
				// IsForceClockIn on and the TIMEANDATTENDANCE service neither installed nor
				// activated.
				if (empStatus == EmployeeStatus.Undefined || EmployeeStatus.ClockIn == empStatus)
				{
					if ((bool) Config.GetConfigurationParameter("Administration.IsForceClockIn") &&
					    !ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("TIMEANDATTENDANCE") &&
					    !ApplicationClient.Instance.workingWithExternalServices.isServiceActivated("TIMEANDATTENDANCE"))
					{
						// Under that policy, a clock-in runs when there is no record, the last
						// login was before today, or the record is marked removed. For example, a
						// last login yesterday at 18:00 is before today's midnight, so the user is
						// clocked in again.
						if (employeeWorkTime.IsEmpty || employeeWorkTime.LoginDateTime.ToLocalTime() < DateTime.Today.ToLocalTime() ||
						    employeeWorkTime.IsRemove)
						{
							ClockInOut();
						}
					}
				}
				// Step 3: users who are in Lunch, Pause, or Meeting
				else
				{
					// This is the system behavior for auto-clock in and out feature (Task #93)
					if (employeeWorkTime.LoginDateTime.ToLocalTime() < DateTime.Today.ToLocalTime() ||
					    employeeWorkTime.IsRemove)
					{
						// This is the system behavior for clock in and out feature (Task #93)
						if ((bool) Config.GetConfigurationParameter("Administration.IsForceClockIn") &&
						    !ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("TIMEANDATTENDANCE") &&
						    !ApplicationClient.Instance.workingWithExternalServices.isServiceActivated("TIMEANDATTENDANCE"))
						{
							// Other next statuses land in the else branch. A last login before
							// today or a removed record triggers the same policy-gated clock-in. A
							// record from today instead starts idle tracking through
							// EmployeeTimeClock.SetIdle.
							ClockInOut();
						}
					}
					else
					{
						// Otherwise, Idle is going to start
						EmployeeTimeClock.SetIdle();
					}
				}
			}

			// Action availability is recomputed for the chosen store from three permission codes.
			// ShowChangeLoggedInStore sets the same codes again after a store change.
			ActionManager.Instance.FindAction("ShowPriceCheck").Enabled =
				ApplicationClient.ItemPermission("M008A023") == Accessible.Rw;
			
			ActionManager.Instance.FindAction("ShowEpinsTransactionHistory").Enabled =
				ApplicationClient.ItemPermission("M010A005S002") == Accessible.Rw;
			ActionManager.Instance.FindAction("ShowByEpins").Enabled = ApplicationClient.ItemPermission("M010A005S001") == Accessible.Rw;
			// The running line and the idle process start on thread-pool threads. Each worker
			// swallows its own exceptions.
			ThreadPool.QueueUserWorkItem(ShowRunningLineThread, true);
			ThreadPool.QueueUserWorkItem(RunIdleThread, true);
			return true;
		}
		
		public void ClockInOut()
		{
			// Auto clock-in for the permission manager's default store. This is used by both
			// branches of DoLogonToStore.
			EmployeeTimeClock.AutoClockIn(ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE, 1);
		}

		public void ShowVendorURL()
		{
			
		}

		public void ShowTemplates() {
			TemplateManagerComponent.OpenTemplateManager();
		}

		public void ShowServicePlansPlanOptions() {
			WirelessClient.Manage.Products.ServicePlanManager servicePlanManager = new WirelessClient.Manage.Products.ServicePlanManager(ApplicationClient.Instance);
			servicePlanManager.Show();
		}

		public void ShowCommissionItems()
		{
			CommissionsManager commissionsManager = new CommissionsManager(ApplicationClient.Instance);
			commissionsManager.Show();
		}

		/// <summary>
		/// Loads the commission tool assembly by name and calls ShowCommissionTool by reflection on
		/// a new CommissionToolProcesses object. Assembly.Load throws, rather than returning null,
		/// when the assembly cannot be found. A missing type leads to nothing being shown.
		/// </summary>
		public void ShowCommPricingMatrix()
		{
			Assembly AsemblyCommission = Assembly.Load(@"ValnoLia.Client.CommissionTool");
			if (AsemblyCommission != null)
			{
				Type TypeCommissionTool = AsemblyCommission.GetType("ValnoLia.Client.CommissionTool." +
				                                                     "CommissionTool.CommissionToolProcesses");
				if (TypeCommissionTool != null)
				{
					object commissionToolProcesses = Activator.CreateInstance(TypeCommissionTool);
					TypeCommissionTool.GetMethod("ShowCommissionTool").Invoke(commissionToolProcesses, null);
				}
			}
		}

		/// <summary>
		/// Opens the bill payment wizard set for the boost marketing provider as an MDI child.
		/// MdiParent comes from an as cast, so it is null when the main form is not a ModalForm.
		/// </summary>
		public void ArkIdeasBe()
		{
			ValnoLia.Client.Modules.BillPayment.FrmWizard bpFrmWizard =
				new ValnoLia.Client.Modules.BillPayment.FrmWizard(false);
			bpFrmWizard.SetVisible(false);
			bpFrmWizard.SetBoostMarketingProvider();
			bpFrmWizard.MdiParent = ApplicationClient.ApplicationMainForm as ModalForm;
			bpFrmWizard.Show();
		}

		/// <summary>
		/// Sets TLS 1.2 for the whole process, then downloads settings JSON from the active
		/// channel's settings endpoint, passing the session id as a query value. With no
		/// PriceMatrixUrl configured, only a message is shown. Otherwise a freshly requested token
		/// is appended as accessToken and the page opens in a 1440x720 browser window.
		/// </summary>
		public void OpenPriceMatrixUrl()
		{
			ServicePointManager.Expect100Continue = true;
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

			var client = new WebClient();
			var settings = JsonConvert.DeserializeObject<ServiceSettings>(client.DownloadString(
				$"{WirelessSystemDomain.CurrentWirelessDomain.SessionManager.BusinessServices.ActiveChannel}/settings" +
				$"?SessionID={WirelessSystemDomain.CurrentWirelessDomain.SessionManager.SessionID}"));

			if (string.IsNullOrEmpty(settings.PriceMatrixUrl))
			{
				MessageBox.Show("PriceMatrixUrl is not configured on service!");
				return;
			}

			var token = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<MelreVex.Wireless.Contract.Security.IIdentityService>()
				.ServiceOperation(o => o.RequeshNewToken());
			
			var web = new Tools.FrmChromiumWebBrowser($"{settings.PriceMatrixUrl}?accessToken={token}");
			web.Width = 1440;
			web.Height = 720;
			web.Text = "Price Matrix";
			web.Show();
		}
		/// <summary>
		/// Queued from DoLogonToStore, and its state argument is ignored. Any exception is
		/// swallowed so a failure here does not reach the logon.
		/// </summary>
		private void ShowRunningLineThread(object state)
		{
			try
			{
				((IStatusView)ApplicationClient.ApplicationMainForm).ShowRuningLine(true);
			}
			catch
			{
				// If something fail, we doesn't matter
			}
		}
		/// <summary>
		/// Starts the main form's idle process from a pool thread. Its exceptions are swallowed the
		/// same way.
		/// </summary>
		private void RunIdleThread(object state)
		{
			try
			{
				((IStatusView)ApplicationClient.ApplicationMainForm).StartIdleProcess();
			}
			catch
			{
				// If something fail, we doesn't matter
			}
		}

		/// <summary>
		/// With MDI children open, the user must confirm and every form must close, or the change
		/// is abandoned. Home-store mode then only shows a warning. The store dialog itself appears
		/// only while the connection is online.
		/// </summary>
		public void ShowChangeLoggedInStore()
		{
			if (ApplicationClient.ApplicationMainForm.MdiChildren.Length != 0)
			{
				if (MessageBox.Show(ResManager.GetString(ResourceMessage.QuestionToCloseWindowsByStoreChanging),
				    ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo,
				    MessageBoxIcon.Warning) != DialogResult.Yes)
				{
					return;
				}
				if (!FormManagerHelper.CloseForms(false))
				{
					return;
				}
			}
			if ((bool)Config.GetConfigurationParameter("Connection.OnlyHomeStore"))
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.ChangeDefaultStore),
					ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else if (ApplicationClient.Instance.ConnectionState == ConnectionStateType.OnLine)
			{
				OposDeviceManager.Disconnect(true);
				int lastStoreId = ApplicationClient.GetLoginedStore().ID;
				var storeForm = new SetDefaultStoreScreen(ApplicationClient.Instance);
				storeForm.ShowDialog(ApplicationClient.ApplicationMainForm);
				
				// The document coordinator is logged off and on again only when the store id
				// changed. Going from store 12 to 15 cycles it, while reselecting 12 does not.
				if (lastStoreId != ApplicationClient.GetLoginedStore().ID)
				{
					ValnoLia.Documents.UI.Coordinator.Coordinator.OnLogoff();
					ValnoLia.Documents.UI.Coordinator.Coordinator.OnLogon(WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.OldID);
				}
				
				((IStatusView)ApplicationClient.ApplicationMainForm).ShowRuningLine(true);
				// The same three permission-gated actions as in DoLogonToStore are refreshed for
				// the new store.
				ActionManager.Instance.FindAction("ShowPriceCheck").Enabled =
					ApplicationClient.ItemPermission("M008A023").Equals(Accessible.Rw);
				ActionManager.Instance.FindAction("ShowEpinsTransactionHistory").Enabled =
					ApplicationClient.ItemPermission("M010A005S002").Equals(Accessible.Rw);
				ActionManager.Instance.FindAction("ShowByEpins").Enabled =
					ApplicationClient.ItemPermission("M010A005S001").Equals(Accessible.Rw);
			}
		}

		/// <summary>
		/// Holds the one open dealer portal window. The Closing handler sets it back to null so the
		/// next call creates a new window.
		/// </summary>
		private static ChromiumWebBrowserForm _dealerPortalBrowser;
		/// <summary>
		/// Activates an open portal window instead of opening a second one. The link adds the
		/// platform name and the user's default store, so base B with store 7 gives
		/// B?platformName=WS&amp;storeId=7.
		/// </summary>
		public void ShowDealerPortal()
		{
			if (_dealerPortalBrowser != null)
			{
				_dealerPortalBrowser.Activate();
				return;
			}
			
			var dealerPortalUrl = ServiceHelper.ReturnWebConfigParameter("DealerPortalUrl");
			if (string.IsNullOrEmpty(dealerPortalUrl))
			{
				MessageBox.Show(
					"Dealer Portal url is not configured, please contact TechSupport.", ResManager.DefaultMessageCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Error);

				return;
			}
			
			var currentStoreId = ApplicationClient.Instance.UserDefaultStore;

			var link = $"{dealerPortalUrl}?platformName=WS&storeId={currentStoreId}";

			_dealerPortalBrowser = new ChromiumWebBrowserForm(link)
			{
				Width = 1024,
				Height = 708,
				MdiParent = ApplicationClient.ApplicationMainForm
			};

			_dealerPortalBrowser.Closing += (object o, CancelEventArgs args) =>
			{
				_dealerPortalBrowser = null;
			};
			
			_dealerPortalBrowser.Show();
		}

		#region PO App
		/// <summary>
		/// Holds the one open purchase-order window, cleared by its Closing handler the same way as
		/// the dealer portal.
		/// </summary>
		private static ChromiumWebBrowserForm _poAppBrowser;
		/// <summary>
		/// Reuses an open window and restores it when minimized. A new window is centered and asks
		/// for confirmation before closing, with a reminder to save data first. The link carries
		/// platform WSP and the default store id.
		/// </summary>
		public void ShowPOApp()
		{
			if (_poAppBrowser != null)
			{
				_poAppBrowser.Activate();
				if (_poAppBrowser.WindowState == FormWindowState.Minimized)
				{
					_poAppBrowser.WindowState = FormWindowState.Normal;
				}
				return;
			}
			
			var poAppUrl = ServiceHelper.ReturnWebConfigParameter("POAppUrl");
			if (string.IsNullOrEmpty(poAppUrl))
			{
				MessageBox.Show(
					"POApp url is not configured, please contact TechSupport.",
					ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			
			var currentStoreId = ApplicationClient.Instance.UserDefaultStore;
			var link = $"{poAppUrl}?platform=WSP&storeId={currentStoreId}";

			_poAppBrowser = new ChromiumWebBrowserForm(link)
			{
				Width = 1780,
				Height = 800,
				MdiParent = ApplicationClient.ApplicationMainForm,
				StartPosition = FormStartPosition.CenterScreen,
				ConfirmClose = true,
				ConfirmCloseMessage = "Make sure that all necessary data has been saved." +
				                      "\nAre you sure you want to exit Purchase Orders App?"
			};

			_poAppBrowser.Closing += (object o, CancelEventArgs args) =>
			{
				_poAppBrowser = null;
			};
			
			_poAppBrowser.Show();
		}
		#endregion
		
		/// <summary>
		/// Access is denied only when all six codes are Na. Any other access on at least one of
		/// them opens the inventory browser modally, with an empty serial list, for the default
		/// store.
		/// </summary>
		public void ShowIncommInventory() {
			if (Accessible.Na == ApplicationClient.ItemPermission("M030A005")
			    && Accessible.Na == ApplicationClient.ItemPermission("M031A004")
			    && Accessible.Na == ApplicationClient.ItemPermission("M031A005")
			    && Accessible.Na == ApplicationClient.ItemPermission("M011A017")
			    && Accessible.Na == ApplicationClient.ItemPermission("M032A003")
			    && Accessible.Na == ApplicationClient.ItemPermission("M032A004"))
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.InsufficientUserRightsToViewInventory),
					ResManager.DefaultMessageCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else {
				new AlreRenInventoryBrowser {
					Serials = new List<string>(),
					StoreId = ApplicationClient.Instance.UserDefaultStore,
					IsPasteBrancheIdVisible = false
				}.ShowDialog();
			}
		}

		/// <summary>
		/// The POS cart is blocked while Sales.MethodOfTaxCalculation is null. The message tells
		/// the user that configuration changes apply at the next login.
		/// </summary>
		private static bool CheckCanOpenRegisterMethodOfTaxCalculation()
		{
			var methodOfTaxCalculation = Config.GetConfigurationParameter("Sales.MethodOfTaxCalculation");
			if (methodOfTaxCalculation == null)
			{
				MessageBox.Show("You cannot access the POS Cart until Methods of Tax Calculation are configured on the store. Please contact your administrator to configure Methods of Tax Calculation. Changes will take affect on the next login.", 
					"Method of Tax Calculation Is Not Configured", 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error);
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Opens the web POS in an external browser when WEBPOSRESTRICT is installed and activated
		/// and its per-store isActive value is exactly the string "true". Otherwise the
		/// ShowCashRegister action is fired. The tax-method check runs first in both cases.
		/// </summary>
		public void ShowCashRegister()
		{	
			if (!CheckCanOpenRegisterMethodOfTaxCalculation())
			{
				return;
			}

			if (ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("WEBPOSRESTRICT")
				&& ApplicationClient.Instance.workingWithExternalServices.GetByStore("WEBPOSRESTRICT", "isActive", ApplicationClient.GetCurrentStoreIdentity()) == "true")
			{
				// The browser's executable comes from the default value of its shell open command
				// under the LocalMachine StartMenuInternet key. Any failure to read it or start it
				// shows the browser-missing dialog.
				using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"Software\Clients\StartMenuInternet\Google Chrome"))
				{
					try
					{
						Process.Start(regKey.OpenSubKey(@"shell\open\command").GetValue("").ToString(), ServiceHelper.ReturnWebConfigParameter("WebPOSHost"));
					}
					catch (Exception)
					{
						var chromeNotExistsError = new ChromeNotExistsError();
						chromeNotExistsError.ShowDialog(ApplicationClient.ApplicationMainForm);
					}
				}
			}
			else
			{
				ActionManager.Instance.FireAction("ShowCashRegister");
			}
		}
		
		/// <summary>
		/// Returns true without asking only when the server reports the agreement accepted and the
		/// local flag file also says true. Otherwise the dialog is shown and a Yes is saved to the
		/// file. A blank agreement link returns false. An unsuccessful response or any exception
		/// shows the API-unavailable message and returns false.
		/// </summary>
		private bool IsLicenseAgreementAccepted()
		{
			try
			{
				var userLastEulaResponse = TransportFacade.GetEmployeeManager().ServiceOperation(o =>
						o.GetUserEulaStatus(ApplicationClient.Instance.UserId, ApplicationClient.Instance.CarrierQUAVONIXId));
				if (userLastEulaResponse.IsSuccess)
				{
					if (string.IsNullOrWhiteSpace(userLastEulaResponse.Data.Link))
					{
						MessageBox.Show("Error: License agreement text is missing.\nPlease, contact support to continue.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}

					// For example, server acceptance with no flag file on this machine still shows
					// the agreement dialog again.
					if (userLastEulaResponse.Data.Accepted && IsLicenseAgreementLocalAccepted())
					{
						return true;
					}

					bool eulaAccepted = AskUserToAcceptLicenseAgreement(userLastEulaResponse.Data);
					if (eulaAccepted)
					{
						SaveLicenseAgreementAcceptance();
					}

					return eulaAccepted;
				}

				// An unsuccessful response is thrown into the catch below, so it gets the same
				// message as a failed call.
				throw new Exception();
			}
			catch
			{
				MessageBox.Show("Error: User API is not available. Please, contact support or try again later.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

				return false;
			}
		}

		/// <summary>
		/// Reads the flag file beside the entry assembly. An unknown directory, a missing file or
		/// content that does not parse as a bool all count as not accepted. bool.TryParse ignores
		/// case and surrounding whitespace, so " true " counts as accepted.
		/// </summary>
		private bool IsLicenseAgreementLocalAccepted()
		{
			var directoryName = Path.GetDirectoryName(Assembly.GetEntryAssembly()?.Location);
			if (directoryName != null)
			{
				var path = Path.Combine(directoryName, TermsAndConditionsFileName);
				if (File.Exists(path))
				{
					if (bool.TryParse(File.ReadAllText(path), out bool result))
					{
						return result;
					}

					return false;
				}
			}

			return false;
		}

		/// <summary>
		/// Writes "True", which IsLicenseAgreementLocalAccepted parses back, and overwrites any
		/// existing file.
		/// </summary>
		private void SaveLicenseAgreementAcceptance()
		{
			var txtPath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), TermsAndConditionsFileName);
			File.WriteAllText(txtPath, true.ToString());
		}

		/// <summary>
		/// Only DialogResult.Yes counts as acceptance. Any other way of closing the form is treated
		/// as refusal.
		/// </summary>
		private bool AskUserToAcceptLicenseAgreement(UserLastEulaDto userLastEula)
		{
			var termsAndConditionsForm = new TermsAndConditionsForm(userLastEula);
			return termsAndConditionsForm.ShowDialog() == DialogResult.Yes;
		}

		public void ShowESNConverter()
		{
			var form = new ESNConverter(ApplicationClient.Instance);
			form.Show();
		}

		public void ShowAboutWirelessWork()
		{
			var form = new AboutScreenWeb();
			form.ShowDialog(ApplicationClient.ApplicationMainForm);
		}

		/// <summary>
		/// Detaches itself before running, so each subscription fires once. It then shows the main
		/// form and its running line.
		/// </summary>
		private void lockScreen_Closed(object sender, EventArgs e)
		{
			((Form)sender).Closed -= lockScreen_Closed;
			ApplicationClient.ApplicationMainForm.Show();
			((IStatusView)ApplicationClient.ApplicationMainForm).ShowRuningLine(true);
		}

		/// <summary>
		/// Trailing slashes are trimmed so the path joins with a single slash. A base ending in "/"
		/// still yields base/Manage/SetupEmailEmbedded.
		/// </summary>
		public void ShowChangeEmail()
		{
			string frontAddress = WirelessSystemDomain.CurrentWirelessDomain.SessionManager
				.GetPublicSSoUrl().TrimEnd('/');
			string url = $"{frontAddress}/Manage/SetupEmailEmbedded";
			ChangeEmailForm form = new ChangeEmailForm { Url = url };
			form.ShowDialog(ApplicationClient.ApplicationMainForm);
		}

		/// <summary>
		/// Returns true when an upgrade dialog or the download-link error was shown, and false
		/// otherwise. Versions compare numerically, so 2.10.0 is newer than 2.9.5. With
		/// forceUpdate, no question is asked and the dialog is TopMost. Without it, the user is
		/// asked first, and a "no updates" message appears when the server version is not newer.
		/// </summary>
		public static bool CheckUpdates(bool forceUpdate = false, Form parentForm = null)
		{
			string serviceClientVersion = CompanyInfoService.Instance.GetClientVersion();
			// A blank server version ends the check with false and no message, even in the manual
			// mode.
			if (string.IsNullOrWhiteSpace(serviceClientVersion))
			{
				return false;
			}

			Version serviceVersion = new Version(serviceClientVersion);
			Version currentVersion = new Version(Config.VersionRelease);

			bool serviceDataIsNewer = serviceVersion > currentVersion;
			if (serviceDataIsNewer)
			{
				if (forceUpdate ||
				    DialogResult.Yes ==
				    MessageBox.Show(ResManager.GetString(ResourceMessage.NewApplicationVersionIsAvailable),
					    ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					string downloadUrl = CompanyInfoService.Instance.GetDownloadUrl();
					if (downloadUrl == null)
					{
						MessageBox.Show("Unable to get link for downloading new version! Please try again...");
						// Returns true although no upgrade dialog opened, so Login still stops
						// here.
						return true;
					}

					// Whether the upgrade is allowed comes from ApplicationUpgrade.Allowed, with
					// false as the fallback value.
					var upgradeAllowed = StringHelpers.ParseBool(
						Convert.ToString(Config.GetConfigurationParameter("ApplicationUpgrade.Allowed")), false);

					ApplicationUpgradeManagerWeb upgManager = new ApplicationUpgradeManagerWeb(currentVersion, serviceVersion, downloadUrl,upgradeAllowed);
					if (forceUpdate)
					{
						upgManager.TopMost = true;
					}

					// Without a parent, the upgrade dialog is owned by the main form.
					if (parentForm == null)
					{
						parentForm = ApplicationClient.ApplicationMainForm;
					}

					upgManager.ShowDialog(parentForm);
					return true;
				}
			}
			else if (!forceUpdate)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.ThereAreNoUpdatesAvailableNow), ResManager.DefaultMessageCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			return false;
		}

		/// <summary>
		/// Kept across calls. ShowSupportChat creates a new chat only when this is null or already
		/// disposed.
		/// </summary>
		private static SupportChatScreen _chat;
		/// <summary>
		/// An existing chat is activated and set to Normal size instead of being opened again.
		/// </summary>
		public void ShowSupportChat()
		{
			if (_chat != null && !_chat.IsDisposed)
			{
				_chat.Activate();
				_chat.WindowState = FormWindowState.Normal;
				return;
			}

			_chat = new SupportChatScreen();
			_chat.Show(ApplicationClient.ApplicationMainForm);
		}
		public void QUAVONIXHelpCenter()
		{
			OpenHelpCenter(actionName: null);
		}

		/// <summary>
		/// Offline, it always opens the local Zoho page through ZohoHelpCenter. Online with
		/// ZOHO_CONFIG active, the action name picks a help-page setting, and HardwareSetupPage and
		/// CompensationUrl also clear useLocalHardware. Unknown or null actions keep the url
		/// argument, which is empty when none was passed. Without Zoho the Zendesk mapping is used,
		/// and only the hardware and printer pages enable its local fallback.
		/// </summary>
		public static void OpenHelpCenter(string actionName = null, string url = null)
		{
			if (ApplicationClient.Instance.cltCommunicationManager.CurrentLoginState == LoginState.OffLine)
			{
				ZohoHelpCenter(null, false);
				return;
			}

			url = url ?? string.Empty;

			bool zohoUsesLocalHardware = ApplicationClient.Instance.workingWithExternalServices
				.isServiceInstalledAndActivated("ZOHO_CONFIG");

			if (zohoUsesLocalHardware)
			{
				var useLocalHardware = true;
				switch (actionName)
				{
					case "HardwareSetupPage":
						useLocalHardware = false;
						url = ServiceHelper.ReturnWebConfigParameter("ZohoHardwareSetupHelpPage");
						break;
					case "CompensationUrl":
						url = ServiceHelper.ReturnWebConfigParameter("ZohoCompensationServiceHelpPage");
						useLocalHardware = false;
						break;
					case "DiscountManagerHelpPage":
						url = ServiceHelper.ReturnWebConfigParameter("ZohoDiscountManagerHelpPage");
						break;
					case "PrinterConfigPage":
						url = ServiceHelper.ReturnWebConfigParameter("ZohoPrinterConfigHelpPage");
						break;
				}

				ZohoHelpCenter(url, useLocalHardware);

				return;
			}

			bool zendeskLocalHardware = false;

			switch (actionName)
			{
				case "HardwareSetupPage":
					zendeskLocalHardware = true;
					url = ServiceHelper.ReturnWebConfigParameter("ZDHardwareSetupPage");
					break;
				case "CompensationUrl":
					url = ServiceHelper.ReturnWebConfigParameter("ZohoCompensationUrl");
					break;
				case "DiscountManagerHelpPage":
					url = ServiceHelper.ReturnWebConfigParameter("ZDDiscountManagerHelpPage");
					break;
				case "PrinterConfigPage":
					url = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("ZENDESK_CONFIG", "URL.PrinterConfig");
					zendeskLocalHardware = true;
					break;
			}

			ZendeskHelpCenter(url, zendeskLocalHardware);
		}

		/// <summary>
		/// Offline, it launches the local setup URL from app settings. Online, url is used as a
		/// format string with {0} as the postfix and {1} as the link department. For example,
		/// kb/{0}/{1} with en and sales gives kb/en/sales. The base URL plus that path is
		/// URL-encoded into the serviceurl parameter of the portal sign-in link.
		/// </summary>
		private static void ZohoHelpCenter(string url, bool usedMdiParent)
		{
			string launchUrl;

			if (ApplicationClient.Instance.cltCommunicationManager.CurrentLoginState == LoginState.OffLine)
			{
				launchUrl = ConfigurationManager.AppSettings["LocalZohoHardwareSetupUrl"];
			}
			else
			{
				var zohoBaseUrl = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("ZOHO_CONFIG","HelpCenterURL");
				var zohoPostfix = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("ZOHO_CONFIG", "Postfix");
				var zohoLinkDepartment = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("ZOHO_CONFIG", "LinkDepartment");
				var zohoPortalId = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("ZOHO_CONFIG", "PORTAL_ID");

				url = string.Format(url, zohoPostfix, zohoLinkDepartment);

				launchUrl = $"https://accounts.zohoportal.com/accounts/signin?_sh=false&portal={zohoPortalId}" +
				            $"&client_portal=true&servicename=ZohoSupport&service_language=en" +
				            $"&serviceurl={HttpUtility.UrlEncode(zohoBaseUrl + url)}";
			}

			Process.Start(launchUrl);
		}
		
		/// <summary>
		/// Skipped when HelpCenterURL equals "unavailable". Otherwise a trailing slash is trimmed
		/// and a JWT sign-in URL is built, with the page URL-encoded into return_to when given. If
		/// the service is unavailable or no token comes back, the local setup page opens only when
		/// useLocalHardware is true. In every other case nothing opens.
		/// </summary>
		private static void ZendeskHelpCenter(string zendeskPage, bool useLocalHardware)
		{
			const string zendeskHelpCenter = "HelpCenterURL";
			var zendeskHelpCenterUrl = ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("ZENDESK_CONFIG", zendeskHelpCenter);

			if (zendeskHelpCenterUrl != "unavailable")
			{
				zendeskHelpCenterUrl = zendeskHelpCenterUrl.TrimEnd('/');

				var tokenInfo = GetZenDeskToken();
				if (tokenInfo?.Token != null)
				{
					var url = $"{zendeskHelpCenterUrl}/access/jwt?jwt={tokenInfo.Token}";
					if (!string.IsNullOrWhiteSpace(zendeskPage))
					{
						// return_to is appended URL-encoded.
						url += $"&return_to={HttpUtility.UrlEncode(zendeskPage)}";
					}

					Process.Start(url);

					return;
				}
			}
			
			if (useLocalHardware)
			{
				Process.Start(ConfigurationManager.AppSettings["LocalZDHardwareSetupUrl"]);
			}
		}

		/// <summary>
		/// Refreshes the session token first, then requests the help-center token through the same
		/// identity client.
		/// </summary>
		private static ZenDeskTokenResponse GetZenDeskToken()
		{
			var identityService = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<MelreVex.Wireless.Contract.Security.IIdentityService>();
			identityService.ServiceOperation(o => o.RequeshNewToken());

			return identityService.ServiceOperation(o => o.GetZenDeskToken());
		}
	}
}
