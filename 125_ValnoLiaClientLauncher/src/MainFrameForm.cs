/*
 * Hosts the client's main MDI window and its entry point. Main reads the remoting and updater
 * configuration, builds this form and runs the message loop; the constructor composes optional
 * extensions before the designer code builds the toolbars, status bar and tray icon. Load then
 * fills the menus and toolbar from embedded XML and hooks action, remote-call and running-line
 * events. Shown starts two timers in sequence to trigger login, and logon/logoff flips menu and
 * status-bar state. The animation counter is shared between queue and remote-call events, and the
 * idle timer works with the message filter to lock the session after inactivity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using MelreVex.BUGReport;
using MelreVex.BUGReport.EventHandlers;
using MelreVex.BUGReport.LogWriters;
using MelreVex.BUGReport.Wireless.General;
using MelreVex.Configuration.Core.UIP;
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;
using ValnoLia.Contract.Extensions.Client;
using MelreVex.UI.Scaling;
using MelreVex.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Forms;
using wireless.configuration.uip.Sales;
using MelreVex.Wireless.Security.Client;
using MelreVex.Wireless.UIP.Locations;
using MelreVex.Wireless.UIP.Reports;
using MelreVex.Wireless.Windows.Controls;
using cfg.core;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.ApplicationBlocks.ApplicationUpdater;
using wireless.configuration;
using wireless.configuration.uip;
using wireless.exchange.Configuration;
using WirelessClient;
using WirelessClient.Properties;
using ValnoLia.Client.Widgets.Core;

namespace ValnoLia.Client.Launcher
{
	/// <summary>
	/// Acts as the status view and tray notification manager for the client, and as an application
	/// message filter while idle tracking is on.
	/// </summary>
	public class MainFrameForm : WirelessBaseForm, IStatusView, INotifyManager, IMessageFilter
	{
		#region  Constants 

		public const string RunningLineToolBarName = "Running Line Bar";

		/// <summary>
		/// Standard Win32 message and system-command identifiers, used by the idle filter and by
		/// the close-to-tray handling in DefWndProc.
		/// </summary>
		private const int WM_PAINT = 0x000F;
		private const int WM_SYSCOMMAND = 0x0112;
		private const int WM_TIMER = 0x0113;
		/// <summary>
		/// The yyyyMMdd token in this path is replaced with today's date by FirstChanceHandler,
		/// which gives one log file per day.
		/// </summary>
		private const string EXCEPTIONS_LOG_PATH = @"C:\QuavonixLogs\Exceptions_yyyyMMdd.txt";
		private int SC_CLOSE = 0xF060;
		#endregion

		#region  Variables 

		public UltraToolbarsManager WWToolbarsManager;
		public UltraStatusBar statusBar;

		private readonly AppStylistRuntime appStylistRuntime;
		/// <summary>
		/// Set when the running line still has the same text but its toolbar is hidden, meaning the
		/// user closed it; it keeps the line hidden until the text changes.
		/// </summary>
		private bool IfUserHideRunningLine;
		private UltraToolbarsDockArea _ApplicationClient_Toolbars_Dock_Area_Bottom;
		private UltraToolbarsDockArea _ApplicationClient_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _ApplicationClient_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _ApplicationClient_Toolbars_Dock_Area_Top;
		private ProgressBar _animbar;
		/// <summary>
		/// Only assigned when the extension assembly is found; it keeps the composed extension
		/// parts alive for the life of the form.
		/// </summary>
		private CompositionContainer _container;
		/// <summary>
		/// Cached on the first ShowRuningLine call so the commission schedule menu can be re-added
		/// by key after it has been removed.
		/// </summary>
		private PopupMenuTool _grpCarrierCommissionSchedule;
		/// <summary>
		/// Maps each formatted exception text to the event id it was first logged with, so repeats
		/// are written as the id alone.
		/// </summary>
		private static Dictionary<string, int> _exceptions = new Dictionary<string, int>();
		/// <summary>
		/// Guards against re-entry: writing the log can itself raise first-chance exceptions, which
		/// would otherwise call the handler recursively.
		/// </summary>
		private static bool _startHandleException;
		private AnimationProgress anim;
		/// <summary>
		/// Count of outstanding work shown by the marquee bar; remote calls add and remove one
		/// each, and the request queue adds at most one while it is non-empty.
		/// </summary>
		private volatile int animcounter;
		private object animcounterLock = new object();
		private ImageButton buttonLogout;
		private System.ComponentModel.IContainer components;
		private ToolStripMenuItem exitMenuItem;
		/// <summary>
		/// Tick count at the last Application.Idle; the message filter resets it to 0 on user
		/// activity, and lockWindow only locks while it is non-zero.
		/// </summary>
		private int _enteredIdleTicks;
		private System.Windows.Forms.Timer _idleTimer;
		private System.Windows.Forms.Timer _loginTimer;
		private NotifyIcon _notifyIcon;
		private ToolStripMenuItem _openWsMenuItem;
		/// <summary>
		/// Last window state that was not Minimized, used to restore the window from the tray.
		/// </summary>
		private FormWindowState _previousState;
		private RunningLineControl _runningLineControl1;
		private ToolTip _toolTip1;

		private Control _widgetBar;

		#endregion


		public MainFrameForm()
		{
			// Must run before anything reads Extension or MainToolbarExtension; when the extension
			// assembly is missing both stay null and every menu item and toolbar button is
			// allowed.
			this.Compose ();

			InitializeComponent();

			this.Icon = WhiteLabels.Images.Icon;

			_notifyIcon.Text = WhiteLabels.Messages.WIRELESS_STANDARD;
			_openWsMenuItem.Text = string.Format("Open {0}",WhiteLabels.Messages.WIRELESS_STANDARD);
			ApplicationClient.ApplicationMainForm = this;
			
			Config.Pictograms.LoadFromResourceAssembly("ValnoLia.Client.Resources");
			Config.SetMainToolBarManager(WWToolbarsManager);
			
            // Toolbars[1] is the main toolbar, because the designer code adds the menu, main
            // toolbar and running-line toolbar in that order.
            WWToolbarsManager.ImageSizeLarge = new Size(48, 48);
            WWToolbarsManager.Toolbars[1].Settings.HotTrackAppearance.BackColor = Color.FromArgb(120, 206, 251);
            WWToolbarsManager.Toolbars[1].Settings.HotTrackAppearance.BackColor2 = Color.FromArgb(0, 41, 69);
            WWToolbarsManager.Toolbars[1].Settings.HotTrackAppearance.BackGradientStyle = GradientStyle.GlassAsBackColor2;
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
			UpdateStyles();
			buttonLogout.Click += new EventHandler(buttonLogout_Click);
			// The stylist runtime is added to the component container, so it is disposed with the
			// form.
			appStylistRuntime = new AppStylistRuntime(this.components);
            appStylistRuntime.StyleLibraryName = @"Styles\ValnoLia.Client.PhoneChooser.isl";
		    StyleManager.Load(appStylistRuntime.StyleLibraryName);

		}

		[Import]
		private IActivationModuleExtension Extension{ get; set;}

		[Import]
		private IMainToolbarExtension MainToolbarExtension { get; set; }

		/// <summary>
		/// Called through ConfigurationEnvironment.EnvironmentChanged after configuration changes;
		/// it reloads settings and, when logged in, re-applies the commission menu and running-line
		/// rules.
		/// </summary>
		public static void ConfigurationEnvirounmentChanged()
		{
			Config.reset_configuration_env();
			if ( ApplicationClient.Instance.cltCommunicationManager.CurrentLoginState == LoginState.LogIn )
			{
				((MainFrameForm)ApplicationClient.ApplicationMainForm).ShowRuningLine(true);
			}
	        SystemEventHandler.Config.ClientID = Config.PORT.ToString();
		}

		public static bool IsConnected()
		{
			return ApplicationClient.Instance.cltCommunicationManager.CurrentLoginState == LoginState.LogIn;
		}

		public static bool ItemPermission(string signature)
		{
			return wscommon.Accessible.accepted == ApplicationClient.ItemPermission(signature);
		}

		/// <summary>
		/// Appends each first-chance exception to the daily log with an id. For example, the first
		/// distinct exception gets id 0 and is written in full, the next distinct one gets id 1,
		/// and a repeat of the first is written as its id with empty text. After 100000 distinct
		/// entries, new ones are written in full with id 0 and not stored.
		/// </summary>
		private static void FirstChanceHandler(object source, FirstChanceExceptionEventArgs e)
		{
			if (!_startHandleException)
			{
				_startHandleException = true;
				try
				{
					string s = EXCEPTIONS_LOG_PATH;
					s = s.Replace("yyyyMMdd", DateTime.Now.ToString(@"yyyyMMdd"));
					StreamWriter writer = new StreamWriter(s, true);
					using (writer)
					{
						// The key includes the app domain name, the message and the current stack
						// trace, so the same message thrown from different call paths counts as a
						// different entry.
						string st = string.Format ("{0}: {1} {2}",AppDomain.CurrentDomain.FriendlyName, e.Exception.Message, new System.Diagnostics.StackTrace());
						int EventId;
						EventId = 0;
						if (_exceptions.ContainsKey(st))
						{
							EventId = _exceptions[st];
							st = string.Empty;
						}
						else if (_exceptions.Count < 100000)
						{
							EventId = _exceptions.Count;
							_exceptions.Add(st, _exceptions.Count);
						}
						// Fields are separated by "//" and records end with ";;", which is the
						// layout LoadDicExceptions splits on.
						writer.WriteLine("[{0}]//{1}//{2};;", DateTime.Now, EventId, st);

					}
				}
				finally
				{
					_startHandleException = false;
				}
			}
		}

        /// <summary>
        /// Rebuilds the id dictionary from a log. Only records that split into exactly three
        /// non-empty fields are loaded, so repeat records, whose text is empty, are skipped.
        /// </summary>
        private static void LoadDicExceptions()
		{
			if (File.Exists(EXCEPTIONS_LOG_PATH))
			{
				using (StreamReader sr = new StreamReader(EXCEPTIONS_LOG_PATH))
				{
					string s = sr.ReadToEnd();
					var words = s.Split(new string[]{";;"}, StringSplitOptions.RemoveEmptyEntries);
					string[] lines;
					foreach (string text in words)
					{
						lines = text.Split(new string[] {"//"}, StringSplitOptions.RemoveEmptyEntries);
						if (lines.Length == 3)
						{
							_exceptions.Add(lines[2], int.Parse(lines[1]));
						}
					}
				}
			}
		}

		[
			STAThread
		]
		public static void Main(string[] args)
		{
			Config.ClearWc_CoreExeLog();
			// Passing BUG_ON as the first argument turns on display of all bugs.
			if (args.Length>0 && args[0] == "BUG_ON")
			{
				Config.SHOW_ALL_BUG = true;
			}
			// The splash is pumped once with DoEvents so it paints before the slow configuration
			// steps; Load hides it.
			SplashScreen.ShowSplashScreen();
			Application.DoEvents();
			try
			{
				// Remoting configuration is read from a file named after the running domain plus
				// ".config"; if this fails, the user sees an error and Main returns before any
				// form is created.
				RemotingConfiguration.Configure( AppDomain.CurrentDomain.FriendlyName + ".config" );
				foreach (IChannel chanel in ChannelServices.RegisteredChannels)
				{
					// Only the first registered channel's name is recorded.
					Config.CHANEL_TYPE = chanel.ChannelName;
					break;
				}

				//get release version
				try
				{
				    var version = UpdaterConfiguration.Instance.Version;
					Config.VersionRelease = version.Split('.')[0] + "." + version.Split('.')[1] + "." + version.Split('.')[2] + "." + version.Split('.')[3];
				}
				catch (Exception exception)
				{
					ApplicationClient.WriteExceptionToLog(exception);
					Config.VersionRelease = Application.ProductVersion;
				}
				try
				{
					ConfigurationExplorerConfig.Configure(AppDomain.CurrentDomain.FriendlyName + ".config");
				}
				catch (Exception exception)
				{
					ApplicationClient.WriteExceptionToLog(exception);
				}

			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog ( ex );

				MessageBox.Show(ResManager.GetString(ResourceMessage.ConfigurationFileNotFound), "Wireless Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			///init BugReport
			if (Config.BUGReportEnabled)
			{
				// Bug reporting needs Config.VersionRelease, so it is set up only after the
				// version has been resolved.
				BugReportInitialize();
			}

			ApplicationClient.dataset = new WW.Common.Data.WirelessDataSet();
			MainFrameForm mainFrameForm = new MainFrameForm();
			ApplicationClient.ApplicationMainForm = mainFrameForm;
			ApplicationClient.ApplicationMainForm.Icon = WhiteLabels.Images.Icon;

			// Unhandled UI-thread exceptions are logged, and shown only when the domain allows it.
			Application.ThreadException += new ThreadExceptionEventHandler ( Application_ThreadException );

			// Create the locker.
			UnlockGridMsgFilter.Instance.GetHashCode();
			Application.Run(mainFrameForm);
            try
            {
                // Ends the process as soon as the message loop returns, which stops any threads
                // still running; any failure of the kill is ignored.
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
            catch
            {
                
            }
		}

		/// <summary>
		/// Hides the logout button panel; OnLogon shows it again.
		/// </summary>
		public void OnLogoff()
		{
			this.statusBar.Panels["pnlLogoutButtonContainer"].Visible = false;
		}

		public void OnLogon()
		{
			this.statusBar.Panels["pnlLogoutButtonContainer"].Visible = true;
			CheckToolbars();
		}

		/// <summary>
		/// Adjusts the main menu to the logged-on user and configuration. It can run on a non-UI
		/// thread, so removals are marshalled with BeginInvoke.
		/// </summary>
		private void CheckToolbars()
		{
            const string QATMOPostpaidProductCatalogKey = "grpQATMOPostpaidProductCatalog";
			ToolsCollection toolsCollection = ((PopupMenuTool)((UltraToolbarBase)this.WWToolbarsManager.Toolbars["mainMenu"]).Tools["miManagers"]).Tools["grpProductAndServices"].Tools;
            // The product catalog item is removed for every user except the super user; names are
            // compared trimmed and upper-cased.
            if (toolsCollection.Exists(QATMOPostpaidProductCatalogKey) && wscommon.ApplicationConstants.SUPER_USER.Trim().ToUpper() != ApplicationClient.Instance.UserName.Trim().ToUpper())
            {
                if (InvokeRequired)
                {
                    RemoveAtDelegate removeAtDelegate = new RemoveAtDelegate(toolsCollection.RemoveAt);
                    // The index is read on the calling thread and the RemoveAt runs later on the
                    // UI thread.
                    BeginInvoke(removeAtDelegate, new object[] { toolsCollection[QATMOPostpaidProductCatalogKey].Index });
                }
                else
                {
                    toolsCollection.RemoveAt(toolsCollection[QATMOPostpaidProductCatalogKey].Index);
                }
            }
                
			if (!ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("OnLineHelp") || !ApplicationClient.Instance.workingWithExternalServices.isServiceActivated("OnLineHelp"))
			{
				ToolsCollection toolsCollection1 = ((PopupMenuTool)((UltraToolbarBase)this.WWToolbarsManager.Toolbars["mainMenu"]).Tools["miHelp"]).Tools;
				toolsCollection1.Remove(toolsCollection1.ToolbarsManager.Tools["miOnLineHelp"]);
			}
			// When online reports are disabled, report tools are copied into the Customers,
			// Employees and Inventory menus. Each copy is made only if missing, so repeated logons
			// add no duplicates. The Reports menu is then hidden.
			if (Config.GetConfigurationParameter("Administration.OLRDisabled") != null &&  (bool)Config.GetConfigurationParameter("Administration.OLRDisabled"))
			{
				ToolsCollection toolsCollection1 = ((PopupMenuTool)((UltraToolbarBase)this.WWToolbarsManager.Toolbars["mainMenu"]).Tools["miManagers"]).Tools;
				ToolsCollection toolsCollection2 =
					((PopupMenuTool)((UltraToolbarBase)this.WWToolbarsManager.Toolbars["mainMenu"]).Tools["miReports"]).Tools;
				if (!((PopupMenuTool)toolsCollection1.ToolbarsManager.Tools["grpCustomers"]).Tools.Exists
					(toolsCollection2.ToolbarsManager.Tools["FDFCBCD8-8A14-4268-B410-85745E3D7215"].ToolbarsManager.Tools["miCustomerStatements"].Key))
					((PopupMenuTool)toolsCollection1.ToolbarsManager.Tools["grpCustomers"]).Tools.AddTool
						(toolsCollection2.ToolbarsManager.Tools["FDFCBCD8-8A14-4268-B410-85745E3D7215"].ToolbarsManager.Tools["miCustomerStatements"].Key);
				if (!((PopupMenuTool)toolsCollection1.ToolbarsManager.Tools["grpEmployees"]).Tools.Exists
					(toolsCollection2.ToolbarsManager.Tools["miCompanyAndFinancial"].ToolbarsManager.Tools["miSubDealerPayOutReport"].Key))
					((PopupMenuTool)toolsCollection1.ToolbarsManager.Tools["grpEmployees"]).Tools.AddTool
						(toolsCollection2.ToolbarsManager.Tools["miCompanyAndFinancial"].ToolbarsManager.Tools["miSubDealerPayOutReport"].Key);
				if (!((PopupMenuTool)toolsCollection1.ToolbarsManager.Tools["grpCustomers"]).Tools.Exists
					(toolsCollection2.ToolbarsManager.Tools["miReportMarketing"].ToolbarsManager.Tools["miMailMergeWizard"].Key))
					((PopupMenuTool)toolsCollection1.ToolbarsManager.Tools["grpCustomers"]).Tools.AddTool
						(toolsCollection2.ToolbarsManager.Tools["miReportMarketing"].ToolbarsManager.Tools["miMailMergeWizard"].Key);
				if (!((PopupMenuTool)toolsCollection1.ToolbarsManager.Tools["grpCustomers"]).Tools.Exists
					(toolsCollection2.ToolbarsManager.Tools["miReportMarketing"].ToolbarsManager.Tools["miEmailListGenerator"].Key))
					((PopupMenuTool)toolsCollection1.ToolbarsManager.Tools["grpCustomers"]).Tools.AddTool
						(toolsCollection2.ToolbarsManager.Tools["miReportMarketing"].ToolbarsManager.Tools["miEmailListGenerator"].Key);

				//Inventory
				ToolsCollection collection = ((PopupMenuTool)((UltraToolbarBase)WWToolbarsManager.Toolbars["mainMenu"]).Tools["miInventory"]).Tools;
				if (!collection.Exists(toolsCollection2.ToolbarsManager.Tools[@"7646D77B-E567-4D4D-B650-C3ED032649AB"].ToolbarsManager.Tools["miBarCodeLabels"].Key)) {
					collection.AddTool(toolsCollection2.ToolbarsManager.Tools[@"7646D77B-E567-4D4D-B650-C3ED032649AB"].ToolbarsManager.Tools["miBarCodeLabels"].Key);
				}

				// Dynamic report items with a component type get an instance of that type built so
				// it can fill the popup menu through OnPopupMenu.
				foreach (ToolBase t in ((PopupMenuTool)((UltraToolbarBase)this.WWToolbarsManager.Toolbars["mainMenu"]).Tools["miReports"]).Tools)
				{
					if (t.SharedProps.Tag is DinamicWirelessMenuItem && ((DinamicWirelessMenuItem)t.SharedProps.Tag).ControlComponentType != null)
					{
						Type type = Type.GetType(((DinamicWirelessMenuItem) t.SharedProps.Tag).ControlComponentType, true, true);
						if (type != null)
						{
							IMenuCreator iMenuCreator = Activator.CreateInstance (type) as IMenuCreator;
							if (iMenuCreator != null)
							{
								iMenuCreator.OnPopupMenu(t);
							}
						} else {
							break;
						}
					}
				}

				((UltraToolbarBase)this.WWToolbarsManager.Toolbars["mainMenu"]).Tools["miReports"].SharedProps.Visible = false;
				return;
			}
			
			((UltraToolbarBase)this.WWToolbarsManager.Toolbars["mainMenu"]).Tools["miReports"].SharedProps.Visible = true;
		}

		/// <summary>
		/// Replaces the value part of a status panel while keeping its leading padding. For
		/// example, with panel text of 15 spaces plus "User:" and value "User: admin", the loop
		/// stops at i = 15, 14 spaces are kept and " admin" is appended. Only the part between the
		/// first and second colon of the value is used. A value without a colon, or a panel text
		/// with no leading space, throws, and the exception is swallowed, leaving the panel
		/// unchanged.
		/// </summary>
		public void SetStatus(StatusPanelName statusPanel, object value)
		{
			try
			{
				String panel = statusPanel.ToString();
				UltraStatusPanel panelStatus = statusBar.Panels[panel];
				String text = panelStatus.Text;
				int i = 0;
				for (i = 0; i < text.Length; ++i)
                {
                    if (!char.IsWhiteSpace(text, i)) break;
                } 
				text = text.Substring(0, i - 1);
				String newText = text + Convert.ToString(value).Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)[1];
				panelStatus.Text = newText;
				
			}
			catch
			{

			}
		}

        /// <summary>
        /// Shown modally with no MDI parent, owned by the main form; it is wired to
        /// SalePreferencesPage in Load.
        /// </summary>
        public void ShowLogoForm(int departmentIdentity)
        {
            var logoDialog = new CompanyLogo(departmentIdentity)
                                 {
                                     MdiParent = null
                                 };
            logoDialog.ShowDialog(ApplicationClient.ApplicationMainForm);
        }

		/// <summary>
		/// Applies the commission-menu rule, switches idle tracking on or off, and then shows or
		/// hides the running line according to configuration.
		/// </summary>
		public void ShowRuningLine(bool show)
		{          
            ToolsCollection toolsCollection = ((PopupMenuTool)((UltraToolbarBase)WWToolbarsManager.Toolbars["mainMenu"]).Tools["miCommissions"]).Tools;
			if (_grpCarrierCommissionSchedule == null)
			{
				_grpCarrierCommissionSchedule = (PopupMenuTool)toolsCollection["grpCarrierCommissionSchedule"];
			}

			// If commission management from file is off, the schedule group is removed; otherwise
			// the cached tool is added back by key when it is absent.
			if ((bool)Config.GetConfigurationParameter("Administration.IsCommissionManagementFromFile") == false)
			{
			    if (toolsCollection.Exists("grpCarrierCommissionSchedule"))
			    {
			        if (InvokeRequired)
			        {
			            RemoveAtDelegate removeAtDelegate = new RemoveAtDelegate(toolsCollection.RemoveAt);
                        BeginInvoke(removeAtDelegate, new object[] { toolsCollection["grpCarrierCommissionSchedule"].Index });
			        }
			        else
			        {
			            toolsCollection.RemoveAt(toolsCollection["grpCarrierCommissionSchedule"].Index);
			        }
			    }
			}
			else
			{
				if (toolsCollection.Exists("grpCarrierCommissionSchedule")==false){
					toolsCollection.AddTool(_grpCarrierCommissionSchedule.Key);
				}
			}
		
			// Invoke runs the idle setup on the UI thread, because the message filter and
			// Application.Idle belong to the UI thread's message loop.
			Invoke(show ? new MethodInvoker(startIdleProcessing) : new MethodInvoker(stopIdleProcessing));

            // When the running line is disabled in configuration, it is hidden, cleared and its
            // toolbar removed. Errors here are ignored, and nothing further runs.
            if ((bool)Config.GetConfigurationParameter(string.Format("{0}.{1}", typeof(RunnerLine).Name, "IsShowRunningLine")) == false)
            {
                try
                {
                    HideRunningLine();
                    _runningLineControl1.Stop();
                    _runningLineControl1.Text = string.Empty;
                    IfUserHideRunningLine = false;

                    if (WWToolbarsManager.Toolbars.Exists(RunningLineToolBarName))
                    {
                        WWToolbarsManager.Toolbars.Remove(WWToolbarsManager.Toolbars[RunningLineToolBarName]);
                    }
                }
                catch 
                {}
                return;
            }

		    if (show)
		    {
		        // Showing asks the source to reload, and the new text arrives later through
		        // RunningLineTextChanged.
		        General.ForseReload();
		    }
            else
            {
                _runningLineControl1.Text = string.Empty;
                _runningLineControl1.Stop();
                HideRunningLine();
            }
		}

		/// <summary>
		/// Any message other than timer, paint and the one custom id counts as user activity: it
		/// clears the idle mark and stops the lock timer. Returning false lets every message
		/// continue to its window.
		/// </summary>
		bool IMessageFilter.PreFilterMessage(ref Message m)
		{
			// To add some performance, I use constant values here
			// To find names and values search for: WM_[A-Z]+ + value
			if (m.Msg != WM_TIMER && m.Msg != 0xc1ad && m.Msg != WM_PAINT)
			{
				_enteredIdleTicks = 0;
				_idleTimer.Stop();
			}
			return false;
		}

		void INotifyManager.SetMessageText(String text, String caption, ToolTipIcon icon)
		{
			// The balloon is requested with a 1000 ms timeout.
			_notifyIcon.ShowBalloonTip(1000, caption, text, icon);
		}

		void INotifyManager.SetMessageText(String text, ToolTipIcon icon)
		{
			_notifyIcon.ShowBalloonTip(1000, ResManager.DefaultMessageCaption, text, icon);
		}

		void INotifyManager.SetShowIcon(bool show)
		{
			if (show)
			{
				_notifyIcon.Icon = Icon;
			}
			else
			{
				// A notify icon with no image is not shown in the tray, so clearing it hides the
				// icon.
				_notifyIcon.Icon = null;
			}
		}

		/// <summary>
		/// Every message is passed to the grid unlock filter first. A close system command is
		/// turned into minimize-to-tray when CloseToTray is set; all other messages go to the
		/// default handling.
		/// </summary>
		protected override void DefWndProc(ref Message m)
		{
			((IMessageFilter)UnlockGridMsgFilter.Instance).PreFilterMessage(ref m);
			if (WM_SYSCOMMAND == (int)m.Msg && (int)(IntPtr)m.WParam == this.SC_CLOSE && ((bool)(Config.GetConfigurationParameter("Additional.CloseToTray"))))
			{
				this.WindowState = FormWindowState.Minimized;
				ShowInTaskbar = false;
				_notifyIcon.Icon = Icon;
			}
			else
			{
				base.DefWndProc(ref m);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// anim is created in Load.
				anim.Dispose();
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			ApplicationClient.WriteExceptionToLog(e.Exception);
			if (WirelessSystemDomain.IsShowException)
			{
				SystemErrorDialog.ShowException(e.Exception);
			}
		}

		/// <summary>
		/// Fills the bug-report config with application name, client port, product version and
		/// release version. It adds the wireless exception handler and registers a file log writer
		/// in the user's documents folder, named after the app domain.
		/// </summary>
		private static void BugReportInitialize()
		{
			SystemEventHandler.Config.ApplicationName = WhiteLabels.Messages.WIRELESS_STANDARD;
            SystemEventHandler.Config.ClientID = Config.PORT.ToString();
            SystemEventHandler.Config.ProductName = WhiteLabels.Messages.WIRELESS_STANDARD;
			SystemEventHandler.Config.ProductVersion = Application.ProductVersion;
			SystemEventHandler.Config.SetCustomParameter("The industrial version", Config.VersionRelease);

			/// Setup Custom handlers
			ExceptionProcessor exceptionProcessor = new ExceptionProcessor();
			exceptionProcessor.CustomHandlers.Add(new WirelessExceptionHandler());

			SystemEventHandler.GetInstance().Processors.Add(exceptionProcessor);

			/// Setup Logwriters
			FileLogWriter flw = new FileLogWriter();
			flw.FileName = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ValnoLia"), string.Format("{0}.log", AppDomain.CurrentDomain.FriendlyName));

            WebServiceLogWriter wslw = new WebServiceLogWriter();
			WebServiceLogWriter.WebServiceUrl = "www.vendor.example";

			SystemEventHandler.GetInstance().LogWriters.Add(flw);
		}

		/// <summary>
		/// Reads an embedded resource as text by its full manifest name; an unknown name yields a
		/// null stream, and the reader constructor throws.
		/// </summary>
		private static string GetFileFromResource(string fileName)
		{
			using (Stream helpStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(fileName))
			using (StreamReader helpStreamReader = new StreamReader(helpStream))
			{
				return helpStreamReader.ReadToEnd();
			}
		}

		/// <summary>
		/// On each idle, the lock timer is started if locking is enabled and it is not already
		/// running. For example, a LockInterval of 300 seconds gives a 300000 ms interval; zero or
		/// negative values leave the timer stopped. The idle tick count is then stamped so
		/// lockWindow knows the app went idle.
		/// </summary>
		private void Application_Idle(object sender, EventArgs e)
		{
			if (!_idleTimer.Enabled && (bool)Config.GetConfigurationParameter("Administration.IsLockSystem"))
			{
				var interval = (int)Config.GetConfigurationParameter("Administration.LockInterval");
				if (0 < interval)
				{
					_idleTimer.Interval = (int)TimeSpan.FromSeconds(interval).TotalMilliseconds;
					_idleTimer.Start();
				}
			}
			_enteredIdleTicks = Environment.TickCount;
		}

		/// <summary>
		/// Loads the extension assembly by its full name when the DLL exists in the working
		/// directory, and composes this form as a part so its Import properties are filled.
		/// </summary>
		private void Compose()
		{
			//New extensions
			if (File.Exists(@"Client.Extensions.dll"))
			{
				AssemblyCatalog catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
				CompositionBatch batch = new CompositionBatch ();
				AttributedModelServices.AddPart(batch, this);
                _container = new CompositionContainer(catalog);
                _container.Compose(batch);
			}
		}

		/// <summary>
		/// Raised off the UI thread, so the reload is posted with BeginInvoke.
		/// </summary>
		private void General_RunningLineTextChanged(object sender, RunningLineTextChangedEventArgs e)
		{
			BeginInvoke(new ReloadRunningLineMessagesDelegate(ReloadRunningLineMessages), e.RunningLineText);
		}

		/// <summary>
		/// False when the running-line toolbar has been removed or is hidden.
		/// </summary>
		private bool GetRunnningLineVisibleState()
		{
			return WWToolbarsManager.Toolbars.Exists(RunningLineToolBarName) && WWToolbarsManager.Toolbars[RunningLineToolBarName].Visible;
		}

		/// <summary>
		/// Loads the widget helper by assembly-qualified type name at run time; if the assembly is
		/// missing, GetType returns null and CreateInstance throws, which InitializeDockPanel
		/// catches.
		/// </summary>
		private static IWidgetHelper GetWidgetHelper()
		{
			Type type = System.Type.GetType("ValnoLia.Client.Widgets.Core.WidgetHelper,ValnoLia.Client.Widgets.Core");
			object obj = Activator.CreateInstance(type);

			IWidgetHelper widgetHelper = obj as IWidgetHelper;

			return widgetHelper;
		}

		/// <summary>
		/// Turns queue length changes into the shared counter. A non-empty queue raises the counter
		/// from 0 to 1 only, and an empty queue lowers it by one, never below 0. The bar is then
		/// updated synchronously on the UI thread, and DoEvents lets the marquee repaint during
		/// long work.
		/// </summary>
		private void Global_LengthChanged(object sender, System.EventArgs e)
		{
			lock (animcounterLock)
			{
				if (RequestQuery.Global.Length > 0)
				{
					if (animcounter == 0)
					{
						animcounter++;
					}
				}
				else
				{
					animcounter--;
					if (animcounter < 0) animcounter = 0;
				}
			}
			Invoke(new MethodInvoker(() =>
				{
					_animbar.Style = animcounter > 0 ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
					_animbar.Visible = animcounter > 0;
					Application.DoEvents();Application.DoEvents();Application.DoEvents();
				}));
		}

		private void HideRunningLine()
		{
			if (WWToolbarsManager.Toolbars.Exists(RunningLineToolBarName))
			{
				WWToolbarsManager.Toolbars[RunningLineToolBarName].Visible = false;
			}

		}

		/// <summary>
		/// Designer-built layout with three toolbars, four dock areas, a status bar of seven
		/// panels, login and idle timers, and a tray icon with an Open/Exit menu. The running-line
		/// toolbar starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("mainMenu");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("mainToolBar");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(RunningLineToolBarName);
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("RunningLineControlContainerTool");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("RunningLineControlContainerTool");
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8004 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8005 = new Infragistics.Win.Appearance();
		    Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel80002 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.Appearance appearance8009 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel8 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel10 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel6 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainFrameForm));
            this._runningLineControl1 = new MelreVex.Wireless.Windows.Controls.RunningLineControl();
            this._toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._ApplicationClient_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.WWToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ApplicationClient_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ApplicationClient_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ApplicationClient_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this._loginTimer = new System.Windows.Forms.Timer(this.components);
            this._idleTimer = new System.Windows.Forms.Timer(this.components);
            this._openWsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripSeparator toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonLogout = new MelreVex.Wireless.Client.ImageButton();
            System.Windows.Forms.ContextMenuStrip contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.WWToolbarsManager)).BeginInit();
            contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonLogout
            // 
            this.buttonLogout.Location = new System.Drawing.Point(974, 1);
            this.buttonLogout.Name = "buttonLogout";
            this.buttonLogout.DownImage = global::ValnoLia.Client.Launcher.Properties.Resources.Logout_Pressed;
            this.buttonLogout.HoverImage = global::ValnoLia.Client.Launcher.Properties.Resources.Logout_Hover;
            this.buttonLogout.NormalImage = global::ValnoLia.Client.Launcher.Properties.Resources.Logout_Normal;
            this.buttonLogout.Size = new System.Drawing.Size(53, 28);
            this.buttonLogout.TabIndex = 15;
            this.buttonLogout.TabStop = false;
            // 
            // _runningLineControl1
            // 
            this._runningLineControl1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._runningLineControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._runningLineControl1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._runningLineControl1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this._runningLineControl1.Interval = 150;
            this._runningLineControl1.Location = new System.Drawing.Point(0, 356);
            this._runningLineControl1.Name = "_runningLineControl1";
            this._runningLineControl1.Size = new System.Drawing.Size(976, 29);
            this._runningLineControl1.TabIndex = 9;
            this._toolTip1.SetToolTip(this._runningLineControl1, "Click on the line to stop/continue animate,\nDoublie click to reload messages.\n\n" +
                    "Messages are reloaded every minute.");
            this._runningLineControl1.Click += new System.EventHandler(this.runningLineControl1_Click);
            this._runningLineControl1.DoubleClick += new System.EventHandler(this.runningLineControl1_DoubleClick);
            // 
            // _ApplicationClient_Toolbars_Dock_Area_Top
            // 
            this._ApplicationClient_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ApplicationClient_Toolbars_Dock_Area_Top.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this._ApplicationClient_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ApplicationClient_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ApplicationClient_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ApplicationClient_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ApplicationClient_Toolbars_Dock_Area_Top.Name = "_ApplicationClient_Toolbars_Dock_Area_Top";
            this._ApplicationClient_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(976, 36);
            this._ApplicationClient_Toolbars_Dock_Area_Top.ToolbarsManager = this.WWToolbarsManager;
            // 
            // WWToolbarsManager
            // 
            this.WWToolbarsManager.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this.WWToolbarsManager.DockWithinContainer = this;
            this.WWToolbarsManager.LockToolbars = true;
            this.WWToolbarsManager.MdiMergeable = false;
            this.WWToolbarsManager.ShowFullMenusDelay = 500;
            this.WWToolbarsManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.Text = "Main Menu";
            ultraToolbar1.Settings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            ultraToolbar2.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.BeforeButtons;
            ultraToolbar2.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar2.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar2.Text = "Main Toolbar";
            ultraToolbar2.Settings.Appearance.ImageBackground = global::ValnoLia.Client.Launcher.Properties.Resources.BackBig;
            ultraToolbar2.Settings.Appearance.ForeColor = System.Drawing.Color.White;
            ultraToolbar2.Settings.Appearance.FontData.Name = "Arial";
            ultraToolbar2.Settings.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar2.Settings.Appearance.FontData.SizeInPoints = 9F;
            ultraToolbar2.Settings.PaddingBottom = 4;
            ultraToolbar2.Settings.PaddingTop = 4;
            ultraToolbar2.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.BeforeButtons;
            ultraToolbar3.DockedColumn = 0;
            ultraToolbar3.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            ultraToolbar3.DockedRow = 1;
            ultraToolbar3.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar3.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            appearance1.BorderColor = System.Drawing.SystemColors.ControlText;
            ultraToolbar3.Settings.Appearance = appearance1;
            ultraToolbar3.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar3.Text = RunningLineToolBarName;
            controlContainerTool1.CanSetWidth = true;
            controlContainerTool1.Control = this._runningLineControl1;
            ultraToolbar3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerTool1});
            ultraToolbar3.Visible = false;
            this.WWToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2,
            ultraToolbar3});
            this.WWToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.WWToolbarsManager.ToolbarSettings.Appearance.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            controlContainerTool2.CanSetWidth = true;
            controlContainerTool2.Control = this._runningLineControl1;
            controlContainerTool2.SharedProps.Caption = "RunningLineControlContainerTool";
            controlContainerTool2.VerticalDisplayStyle = Infragistics.Win.UltraWinToolbars.VerticalDisplayStyle.IconAndText;
            this.WWToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerTool2});
            this.WWToolbarsManager.UseLargeImagesOnToolbar = true;
            this.WWToolbarsManager.AfterToolCloseup += new Infragistics.Win.UltraWinToolbars.ToolDropdownEventHandler(this.WWToolbarsManager_AfterToolCloseup);
            this.WWToolbarsManager.PropertyChanged += new Infragistics.Win.PropertyChangedEventHandler(this.WWToolbarsManager_PropertyChanged);
            this.WWToolbarsManager.BeforeToolbarListDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventHandler(this.WWToolbarsManager_BeforeToolbarListDropdown);
            this.WWToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.WWToolbarsManager_ToolClick_1);
            this.WWToolbarsManager.BeforeDisplayMoreItemsDialog += new Infragistics.Win.UltraWinToolbars.CancelableToolEventHandler(this.WWToolbarsManager_BeforeDisplayMoreItemsDialog);
            this.WWToolbarsManager.AfterCustomizeDialogClosed += new System.EventHandler(this.WWToolbarsManager_AfterCustomizeDialogClosed);
            // 
            // _ApplicationClient_Toolbars_Dock_Area_Bottom
            // 
            this._ApplicationClient_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ApplicationClient_Toolbars_Dock_Area_Bottom.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this._ApplicationClient_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ApplicationClient_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ApplicationClient_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ApplicationClient_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 385);
            this._ApplicationClient_Toolbars_Dock_Area_Bottom.Name = "_ApplicationClient_Toolbars_Dock_Area_Bottom";
            this._ApplicationClient_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(976, 0);
            this._ApplicationClient_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.WWToolbarsManager;
            // 
            // _ApplicationClient_Toolbars_Dock_Area_Left
            // 
            this._ApplicationClient_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ApplicationClient_Toolbars_Dock_Area_Left.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this._ApplicationClient_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ApplicationClient_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ApplicationClient_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ApplicationClient_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 36);
            this._ApplicationClient_Toolbars_Dock_Area_Left.Name = "_ApplicationClient_Toolbars_Dock_Area_Left";
            this._ApplicationClient_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 349);
            this._ApplicationClient_Toolbars_Dock_Area_Left.ToolbarsManager = this.WWToolbarsManager;
            // 
            // _ApplicationClient_Toolbars_Dock_Area_Right
            // 
            this._ApplicationClient_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ApplicationClient_Toolbars_Dock_Area_Right.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this._ApplicationClient_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ApplicationClient_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ApplicationClient_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ApplicationClient_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(976, 36);
            this._ApplicationClient_Toolbars_Dock_Area_Right.Name = "_ApplicationClient_Toolbars_Dock_Area_Right";
            this._ApplicationClient_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 349);
            this._ApplicationClient_Toolbars_Dock_Area_Right.ToolbarsManager = this.WWToolbarsManager;
            // 
            // statusBar
            // 
            appearance8004.ImageBackground = global::ValnoLia.Client.Launcher.Properties.Resources.Status_back_3;
            appearance8004.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance8004.FontData.BoldAsString = "True";
            appearance8004.FontData.Name = "Arial";
            appearance8004.FontData.SizeInPoints = 8.6F;
            this.statusBar.Appearance = appearance8004;
            this.statusBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.statusBar.Controls.Add(this.buttonLogout);
            this.statusBar.Location = new System.Drawing.Point(0, 378);
            this.statusBar.Name = "statusBar";
            this.statusBar.Padding = new Infragistics.Win.UltraWinStatusBar.UIElementMargins(0, 0, 0, 0);
            appearance8005.ForeColor = System.Drawing.Color.Gray;
            ultraStatusPanel1.Appearance = appearance8005;
            ultraStatusPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraStatusPanel1.Key = "pnlConnection";
            ultraStatusPanel1.Text = "                         Connection:";
            ultraStatusPanel1.Width = 250;
            appearance2.ForeColor = System.Drawing.Color.Gray;
            ultraStatusPanel80002.Appearance = appearance2;
            ultraStatusPanel80002.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraStatusPanel80002.Key = "pnlStore";
            ultraStatusPanel80002.Text = "                 Store:";
            ultraStatusPanel80002.Width = 225;
            ultraStatusPanel80002.WrapText = Infragistics.Win.DefaultableBoolean.False;
            appearance3.ForeColor = System.Drawing.Color.Gray;
            ultraStatusPanel4.Appearance = appearance3;
            ultraStatusPanel4.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraStatusPanel4.Key = "pnlUser";
            ultraStatusPanel4.Text = "               User:";
            ultraStatusPanel4.Width = 230;
            ultraStatusPanel4.WrapText = Infragistics.Win.DefaultableBoolean.False;
            appearance8009.ForeColor = System.Drawing.Color.White;
            ultraStatusPanel8.Appearance = appearance8009;
            ultraStatusPanel8.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraStatusPanel8.Key = "pnlVersion";
            ultraStatusPanel8.Text = "V.";
            ultraStatusPanel8.Width = 120;
            ultraStatusPanel10.Key = "pnlDataTransfer";
            ultraStatusPanel10.Padding = new System.Drawing.Size(0, 0);
            appearance5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            appearance5.TextVAlignAsString = "Middle";
            ultraStatusPanel10.ProgressBarInfo.Appearance = appearance5;
            appearance6.TextVAlignAsString = "Middle";
            ultraStatusPanel10.Width = 120;
            ultraStatusPanel6.Key = "pnlTaskManager";
            ultraStatusPanel6.Padding = new System.Drawing.Size(0, 0);
            ultraStatusPanel6.Width = 120;
            ultraStatusPanel2.Control = this.buttonLogout;
            ultraStatusPanel2.Key = "pnlLogoutButtonContainer";
            ultraStatusPanel2.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Control;
            ultraStatusPanel2.Width = 143;
            this.statusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel80002,
            ultraStatusPanel4,
            ultraStatusPanel8,
            ultraStatusPanel10,
            ultraStatusPanel6,
            ultraStatusPanel2});
            this.statusBar.Size = new System.Drawing.Size(1041, 31);
            this.statusBar.TabIndex = 7;
            this.statusBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.statusBar.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.XP;
            // 
            // _loginTimer
            // 
            this._loginTimer.Interval = 500;
            this._loginTimer.Tick += new System.EventHandler(this.loginTimer_Tick);
            // 
            // _idleTimer
            // 
            this._idleTimer.Interval = 20000;
            this._idleTimer.Tick += new System.EventHandler(this.idleTimer_Tick);
            // 
            // _openWsMenuItem
            // 
            this._openWsMenuItem.Font = new System.Drawing.Font(this._openWsMenuItem.Font, System.Drawing.FontStyle.Bold);
            this._openWsMenuItem.Name = "openWSMenuItem";
            this._openWsMenuItem.Text = "Open Wireless Standard";
            this._openWsMenuItem.Click += new System.EventHandler(this.openWirelessStandard);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Text = "Exit";
            this.exitMenuItem.Click += new System.EventHandler(this.exitWirelessStandard);
            // 
            // contextMenuStrip
            // 
            contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._openWsMenuItem,
            toolStripSeparator,
            this.exitMenuItem});
            contextMenuStrip.Name = "notifyMenu";
            // 
            // _notifyIcon
            // 
            this._notifyIcon.Text = "Wireless Standard";
            this._notifyIcon.ContextMenuStrip = contextMenuStrip;
            this._notifyIcon.Visible = true;
            this._notifyIcon.DoubleClick += new System.EventHandler(this.openWirelessStandard);
            // 
            // MainFrameForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(976, 409);
            this.Controls.Add(this._runningLineControl1);
            this.Controls.Add(this._ApplicationClient_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ApplicationClient_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ApplicationClient_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ApplicationClient_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.statusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ShowInTaskbar = false;
            this.IsMdiContainer = true;
            this.Name = "MainFrameForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wireless Standard - Store Management System";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Resize += new System.EventHandler(this.MainFrameForm_Resize);
            this.Move += new System.EventHandler(this.MainFrameForm_Move);
            this.Closing += new CancelEventHandler(MainFrameForm_Closing);
            this.Load += new System.EventHandler(this.MainFrameForm_Load);
            this.Shown += new System.EventHandler(this.MainFrameForm_Shown);
            this.Closed += new System.EventHandler(this.MainFrameForm_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.WWToolbarsManager)).EndInit();
            contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Asks for exit confirmation; answering No cancels the close, and any other answer fires
        /// the logoff action before the form closes.
        /// </summary>
        private void MainFrameForm_Closing(object sender, CancelEventArgs e)
	    {
            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.SureExit), ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            if (result == System.Windows.Forms.DialogResult.No)
            {
                e.Cancel = true;
                return;
            }

            ActionManager.Instance.FireAction("logoff");
	    }

		/// <summary>
		/// Adds the widget bar when the widget assembly is available; any failure is swallowed and
		/// the form runs without it.
		/// </summary>
		private void InitializeDockPanel()
		{
			try
			{
				IWidgetHelper helper = GetWidgetHelper();

				_widgetBar = helper.CreateMainFrameWidgetBar();

				helper.InitializeComponent(this, components, _widgetBar);

				helper.EnableDocking(false);
			}
			catch
			{
				return;
			}
		}

		/// <summary>
		/// Shows or hides every tool whose tag is the changed action id. Dynamic and favorites
		/// tools are skipped because their tags are not action ids. The loop runs over a copied
		/// array of the tools.
		/// </summary>
		private void Instance_ActionAccesingChanged(ActionInfo actionInfo)
		{
			var keyedsubobjectbases = new Infragistics.Shared.IKeyedSubObject[WWToolbarsManager.Tools.Count];
			WWToolbarsManager.Tools.CopyTo(keyedsubobjectbases, 0);
			foreach (var item in keyedsubobjectbases)
			{
				var toolBase = item as ToolBase;
				if (!(toolBase.SharedProps.Tag is DinamicWirelessMenuItem)
					&& !(toolBase.SharedProps.Tag is MelreVex.Wireless.Client.ReportFavorites.FavoritesMenuItem)
					&& ((string)toolBase.SharedProps.Tag) == actionInfo.ActionID)
				{
					toolBase.SharedProps.Visible = actionInfo.IsAccessAllowed;
				}
			}
		}

		/// <summary>
		/// Same tag match as the access handler, but it toggles Enabled and iterates the live tool
		/// collection.
		/// </summary>
		private void Instance_ActionEnabledChanged(object sender, ActionEnabledChangedEventArgs e)
		{
			foreach (var item in WWToolbarsManager.Tools)
			{
				var toolBase = item as ToolBase;
				if (!(toolBase.SharedProps.Tag is DinamicWirelessMenuItem)
					&& !(toolBase.SharedProps.Tag is MelreVex.Wireless.Client.ReportFavorites.FavoritesMenuItem)
					&& ((string)toolBase.SharedProps.Tag) == e.ActionID)
				{
					toolBase.SharedProps.Enabled = e.IsEnable;
				}
			}
		}

		/// <summary>
		/// Renames every tool bound to the action id.
		/// </summary>
		private void Instance_ActionTitleChanged(ActionInfo actionInfo, string Title)
		{
			var keyedsubobjectbases = new Infragistics.Shared.IKeyedSubObject[WWToolbarsManager.Tools.Count];
			WWToolbarsManager.Tools.CopyTo(keyedsubobjectbases, 0);
			foreach (var item in keyedsubobjectbases)
			{
				var toolBase = item as ToolBase;
				if (!(toolBase.SharedProps.Tag is DinamicWirelessMenuItem)
					&& !(toolBase.SharedProps.Tag is MelreVex.Wireless.Client.ReportFavorites.FavoritesMenuItem)
					&& ((string)toolBase.SharedProps.Tag) == actionInfo.ActionID)
				{
					toolBase.SharedProps.Caption = Title;
				}
			}
		}

		/// <summary>
		/// Builds the UI from embedded resources in a fixed order. Actions are loaded before menu
		/// and toolbar items so those items can refer to them. The menu is localized and built, and
		/// DocumentPreInitilizeModule fires before the toolbar is built. Events and environment
		/// hooks are wired last, after which the splash is hidden.
		/// </summary>
		private void MainFrameForm_Load(object sender, EventArgs e)
		{
			Application.EnableVisualStyles();

			_initializeModules();
            RemoteBroker.GetServerServiceDelegate = new RemoteBroker.GetServerServiceHandler(TransportFacade.GetWirelessSvcClient<IServerConfigurationManager>);
			ActionManager.Instance.InitializeFrom(GetFileFromResource("ValnoLia.Client.Launcher.UserActions.xml"));

			XmlDocument xmld = new XmlDocument(); ;
			xmld.LoadXml(GetFileFromResource("ValnoLia.Client.Launcher.Menu.xml"));
			XmlNodeList items = xmld.SelectNodes("//Menu/MenuItem|//Menu/FavoritesMenuItem");
			// Items of the activation module are kept only if the extension reports activation
			// enabled. This is passed into CreateFromXml and is also applied to each top-level
			// item.
			var filter = new Func<WirelessMenuItem, bool>((item) =>
			{
				if (Extension != null && "activation".Equals(item.Module))
				{
				    return Extension.IsActivationEnabled;
				}
                return true;
			});

			var menuList = new System.Collections.ArrayList();
			foreach (XmlNode node in items)
			{
				var item = WirelessMenuItem.CreateFromXml(node, filter);
				if (filter(item))
				{
					menuList.Add(item);
				}
			}
			
			foreach (WirelessMenuItem item in menuList)
			{
				item.Title = GetLocalizedString(item.Title);
				localizeMenu(item);
				ToolBase newItem = MenuItemConverter.CreateFromWirelessMenuItem(WWToolbarsManager, item);
				((UltraToolbarBase)WWToolbarsManager.Toolbars["mainMenu"]).Tools.AddTool(newItem.Key);
			}

			WWToolbarsManager.Appearance.BackColor = Color.FromArgb(170, 170, 170);
			WWToolbarsManager.MenuSettings.ToolAppearance.BackColor = Color.White;
			WWToolbarsManager.ToolbarSettings.Appearance.ForeColor = Color.White;
			WWToolbarsManager.ToolbarSettings.Appearance.BorderColor = Color.White;

			WWToolbarsManager.ToolbarSettings.Appearance.FontData.Name = @"Arial";

            ActionManager.Instance.FireAction("DocumentPreInitilizeModule");

			XmlDocument xmldToolBar = new XmlDocument();
			xmldToolBar.LoadXml(GetFileFromResource("ValnoLia.Client.Launcher.ToolBar.xml"));
			XmlNodeList toolBarnodes = xmldToolBar.SelectNodes("//Toolbar/ToolButton");
			System.Collections.ArrayList toolbarMenuList = new System.Collections.ArrayList();
			foreach (XmlNode node in toolBarnodes)
			{
				WirelessToolBarButton item = WirelessToolBarButton.CreateFromXml(node);
				// A button is kept when there is no toolbar extension, or when the extension's
				// IsFilteredOut returns false for its id.
				if (MainToolbarExtension == null || !MainToolbarExtension.IsFilteredOut(item.ToolBarButtonID))
				{
					toolbarMenuList.Add(item);
				}
			}

			foreach (WirelessToolBarButton item in toolbarMenuList)
			{
				item.Title = GetLocalizedString(item.Title);
				ButtonTool ultraMenuTool = ToolBarItemConverter.CreateFromWirelessToolBarButton(WWToolbarsManager, item);
				((UltraToolbarBase)WWToolbarsManager.Toolbars["mainToolBar"]).Tools.AddTool(ultraMenuTool.Key);
			}

			ActionManager.Instance.ActionEnabledChanged += new ActionEnabledChangedHandler(Instance_ActionEnabledChanged);
			ActionManager.Instance.ActionAccesingChanged += new ActionAccesingChangedHandler(Instance_ActionAccesingChanged);
			ActionManager.Instance.ActionTitleChanged += new ActionTitleChangedHandler(Instance_ActionTitleChanged);

			ApplicationClient.Instance.workingWithExternalServices = new WorkingWithExternalServices(ApplicationClient.dataset);

			ApplicationClient.Instance.ConnectionState = ConnectionStateType.NoConnected;

    		// The Window menu's contents are replaced by a single MDI window list tool.
    		var mdiWindowMenuTool = new MdiWindowListTool("miMDIWindowList");
			WWToolbarsManager.Tools.Add(mdiWindowMenuTool);
			((PopupMenuTool)((UltraToolbarBase)WWToolbarsManager.Toolbars["mainMenu"]).Tools["miWindow"]).Tools.Clear();
            ((PopupMenuTool)((UltraToolbarBase)WWToolbarsManager.Toolbars["mainMenu"]).Tools["miWindow"]).Tools.AddTool("miMDIWindowList");

			ApplicationClient.Instance.cltCommunicationManager.CurrentLoginState = LoginState.LogOut;

            // anim is sized to the data-transfer panel width, while that panel displays the
            // marquee bar assigned below.
            anim = new AnimationProgress { Size = new Size(statusBar.Panels["pnlDataTransfer"].Width, 20), Started = false };

		    _animbar = new ProgressBar {Style = ProgressBarStyle.Marquee, ForeColor = Color.FromArgb(85, 120, 179), Visible = false};
            this.statusBar.Panels["pnlDataTransfer"].Control = _animbar;

			this.statusBar.Panels["pnlDataTransfer"].Style = PanelStyle.Control;
			this.statusBar.Panels["pnlDataTransfer"].Visible = true;
			this.statusBar.Panels["pnlVersion"].Text = string.Format("V. {0}", Config.VersionRelease);
			RequestQuery.Global.LengthChanged += Global_LengthChanged;

            WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OnBeforeRemoteCall += SessionManager_OnBeforeRemoteCall;
            WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OnAfterRemoteCall += SessionManager_OnAfterRemoteCall;

            ConfigurationEnvironment.IsConnected = IsConnected;
            ConfigurationEnvironment.IsAccessAllowed = ItemPermission;
            ConfigurationEnvironment.EnvironmentChanged = ConfigurationEnvirounmentChanged;

            SalePreferencesPage._showLocationLogo = new ShowLocationLogoDelegate(this.ShowLogoForm);
			SplashScreen.HideSplashScreen();

			General.RunningLineTextChanged += new RunningLineTextChangedHandler(General_RunningLineTextChanged);
			General.Start();

			if ((bool)Config.GetConfigurationParameter("Additional.ShowIconInTray"))
			{
				_notifyIcon.Icon = Icon;
			}

			buttonLogout.DownImage = global::ValnoLia.Client.Launcher.Properties.Resources.Logout_Pressed;
			buttonLogout.HoverImage = global::ValnoLia.Client.Launcher.Properties.Resources.Logout_Hover;
			buttonLogout.NormalImage = global::ValnoLia.Client.Launcher.Properties.Resources.Logout_Normal;
			statusBar.Appearance.ImageBackground = global::ValnoLia.Client.Launcher.Properties.Resources.Status_back_3;
			// Called directly once so the bar matches the current queue length before any change
			// event arrives.
			Global_LengthChanged(null, null);

			InitializeDockPanel();
            ScalingUtil.ScaleControlFont(this.statusBar);
		}

	    private void SessionManager_OnBeforeRemoteCall(object sender, System.EventArgs e)
        {
            UpdateRemoteCallCount(1);
        }

        private void SessionManager_OnAfterRemoteCall(object sender, System.EventArgs e)
        {
            UpdateRemoteCallCount(-1);
        }

        /// <summary>
        /// Adds delta under the lock and then updates the bar on the UI thread. For example, two
        /// overlapping calls raise the counter to 2, and the bar stays visible until both complete.
        /// Invoke blocks the calling thread until the UI thread has run the update.
        /// </summary>
        private void UpdateRemoteCallCount(int delta)
        {
            lock (this.animcounterLock)
            {
                this.animcounter += delta;
            }
            this.Invoke(
                new MethodInvoker(
                    () =>
                        {
                            var busy = this.animcounter > 0;
                            if (this._animbar.Visible != busy)
                            {
                                this._animbar.Style = busy ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
                                this._animbar.Visible = busy;
                            }
                        }));
        }

		/// <summary>
		/// While not minimized, the current state is remembered for restore. When minimized and
		/// MinimizeToTray is set, the taskbar button is hidden and the tray icon shown.
		/// </summary>
		private void MainFrameForm_Move(object sender, EventArgs e)
		{
			if (FormWindowState.Minimized != WindowState)
			{
				_previousState = WindowState;
			}
		    else if (Visible)
		    {
                ShowInTaskbar = !((bool)Config.GetConfigurationParameter("Additional.MinimizeToTray"));
                if (!ShowInTaskbar)
                {
                    _notifyIcon.Icon = Icon;
                }
		    }
		}

		private void MainFrameForm_Resize(object sender, EventArgs e)
		{
			// The running line follows the form width minus 40 pixels, for example 936 for a
			// 976-pixel form.
			_runningLineControl1.Width = Width - 40;
			if (FormWindowState.Minimized != WindowState)
			{
				_previousState = WindowState;
			}
		}

		/// <summary>
		/// Login starts in two steps: 1500 ms after the form is shown, the taskbar button appears
		/// and the 500 ms login timer is enabled, and its tick starts login.
		/// </summary>
		private void MainFrameForm_Shown(object sender, EventArgs e)
		{
            System.Windows.Forms.Timer showOnTaskBar = new System.Windows.Forms.Timer { Interval = 1500, Enabled = false };
		    showOnTaskBar.Tick += (tickSender, tickArgs) =>
		                              {
		                                  showOnTaskBar.Stop();
		                                  ShowInTaskbar = true;
		                                  _loginTimer.Enabled = true;
		                              };
            showOnTaskBar.Start();
		}

		/// <summary>
		/// Runs on the UI thread via BeginInvoke. If the text is unchanged and the toolbar is
		/// hidden, the user had closed it and it stays hidden. New text is flashed, after which
		/// speed and tooltip are re-applied and scrolling restarts.
		/// </summary>
		private void ReloadRunningLineMessages(string newMessage)
		{
			lock (_runningLineControl1)
			{
               if ((bool)Config.GetConfigurationParameter(string.Format("{0}.{1}", typeof(RunnerLine).Name, "IsShowRunningLine")) == false)
                {
                    IfUserHideRunningLine = false;
                     _runningLineControl1.Text = string.Empty;
                     HideRunningLine();
                    return;
                }

				IfUserHideRunningLine = _runningLineControl1.Text != string.Empty && _runningLineControl1.Text == newMessage && !GetRunnningLineVisibleState();

                if (newMessage.CompareTo(_runningLineControl1.Text) != 0)
                {
                    _runningLineControl1.Text = newMessage;
                    _runningLineControl1.Flash();
                }
                else
                {
                    _runningLineControl1.Text = newMessage;
                }

			    ShowRunningLineToolBar();

                var runningLineSpeed = (int)Config.GetConfigurationParameter("RunnerLine.RunnerLineSpeed");

                _runningLineControl1.ScrollSpeed = runningLineSpeed;
                ResetTooltip();
				_runningLineControl1.Start();
			}
		}

		/// <summary>
		/// Setting the tooltip to its own current text re-applies it with the new delay settings.
		/// </summary>
		private void ResetTooltip()
		{
			_toolTip1.ShowAlways = true;
			_toolTip1.ReshowDelay = 500; //value in milliseconds
			_toolTip1.InitialDelay = 500; //value in milliseconds (500ms is default)
			_toolTip1.SetToolTip(_runningLineControl1, _toolTip1.GetToolTip(_runningLineControl1));
		}

		/// <summary>
		/// Shows the existing toolbar only if the line has text and the user has not hidden it; if
		/// the toolbar was removed, a new one is built around the same control under a fresh tool
		/// key.
		/// </summary>
		private void ShowRunningLineToolBar()
		{
			if (WWToolbarsManager.Toolbars.Exists(RunningLineToolBarName))
			{
                WWToolbarsManager.Toolbars[RunningLineToolBarName].Visible = (IfUserHideRunningLine == false && (_runningLineControl1.Text != string.Empty));
			}
			else
			{
				UltraToolbar ultraToolbar3 = WWToolbarsManager.Toolbars.AddToolbar(RunningLineToolBarName);
				ControlContainerTool controlContainerTool1 = new ControlContainerTool(Guid.NewGuid().ToString());
				controlContainerTool1.Control = _runningLineControl1;
				WWToolbarsManager.Tools.Add(controlContainerTool1);
				ultraToolbar3.Tools.AddTool(controlContainerTool1.Key);
				ultraToolbar3.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
				ultraToolbar3.Visible = (IfUserHideRunningLine == false && (_runningLineControl1.Text != string.Empty));
			}
		}

		private void ShowSplashScreen()
		{
		}

		private void WWToolbarsManager_AfterCustomizeDialogClosed(object sender, EventArgs e)
		{
			if (WWToolbarsManager.Toolbars.Exists(RunningLineToolBarName))
			{
				// Remembers the user's choice from the customize dialog so later reloads respect
				// it.
				IfUserHideRunningLine = !WWToolbarsManager.Toolbars[RunningLineToolBarName].Visible;
			}
		}

		private void WWToolbarsManager_AfterToolCloseup(object sender, ToolDropdownEventArgs e)
		{

		}

		private void WWToolbarsManager_BeforeDisplayMoreItemsDialog(object sender, CancelableToolEventArgs e)
		{

		}

		private void WWToolbarsManager_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
		{

		}

		private void WWToolbarsManager_PropertyChanged(object sender, Infragistics.Win.PropertyChangedEventArgs e)
		{

		}

		/// <summary>
		/// Dispatches by tag type: online report rows and help topics for dynamic items, saved
		/// favorites, and otherwise the tag is used as an action id.
		/// </summary>
		private void WWToolbarsManager_ToolClick_1(object sender, ToolClickEventArgs e)
		{
			var tag = e.Tool.SharedProps.Tag;

			if (tag is DinamicWirelessMenuItem) 
			{
				DinamicWirelessMenuItem dynnamicWirelessMenuItem = (tag as DinamicWirelessMenuItem);
				 if (dynnamicWirelessMenuItem.Tag is OnlineReportRow)
				{
                    OnlineReportMenuCreator.Fire(dynnamicWirelessMenuItem.Tag);
				}
                else if (dynnamicWirelessMenuItem.Tag is String)
				{
					OnLineHelpMenuCreator.Fire(dynnamicWirelessMenuItem.Tag as string);
				}
			}
			else if (tag is MelreVex.Wireless.Client.ReportFavorites.FavoritesMenuItem) 
			{
				ReportFavoritesMenuCreator.Fire((tag as MelreVex.Wireless.Client.ReportFavorites.FavoritesMenuItem));
			}
			else
			{
				ActionManager.Instance.FireAction((string) tag);
			}
		}

		private void _initializeModules()
		{
		}

		/// <summary>
		/// Registers a remote business service; failures go to the bug-report processor and return
		/// false.
		/// </summary>
		private bool _initilizeService(Type serviceType, string serviceUrl)
		{
			try
			{
				WirelessSystemDomain.CurrentWirelessDomain.SessionManager.BusinessServices.Services.Add(RemoteServiceDescriptor.Create(serviceType, serviceUrl));
				return true;
			}
			catch (Exception ex)
			{
				SystemEventHandler.GetInstance().DoProcess(ex);
			}
			return false;
		}

		private void MainFrameForm_Closed(object sender, EventArgs e)
		{
			// Stops the running-line message source started in Load.
			General.Stop();
		}

		/// <summary>
		/// Runs a full collection, waits for finalizers, and collects again so objects freed by
		/// finalizers are also reclaimed.
		/// </summary>
		private void btnGC_Click_1(object sender, EventArgs e)
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
		}

		private void buttonLogout_Click(object sender, EventArgs e)
		{
			ActionManager.Instance.FireAction("logoff");
		}

		private void exitWirelessStandard(object sender, EventArgs e)
		{
			Close();
		}

		private void idleTimer_Tick(object sender, EventArgs e)
		{
			lockWindow();
		}

		/// <summary>
		/// Localizes titles recursively, skipping dynamic and favorites items and items without a
		/// title, whose children are left untouched. The about-item key maps to the white-label
		/// text instead of a resource lookup.
		/// </summary>
		private void localizeMenu(WirelessMenuItem menuItem)
		{
			foreach (WirelessMenuItem item in menuItem.MenuItems)
			{
				if (!((item as DinamicWirelessMenuItem) != null
					|| (item as MelreVex.Wireless.Client.ReportFavorites.FavoritesMenuItem) != null)
					&& !string.IsNullOrEmpty(item.Title))
				{
				    if ("AboutWirelessStandardItem" == item.Title) 
				    {
				        item.Title = WhiteLabels.Messages.AboutWirelessStandardItem;
				    }
				    else 
				    {
				        item.Title = GetLocalizedString(item.Title);
				    }
				    localizeMenu(item);
				}
			}
		}

		/// <summary>
		/// Locks only if the app has gone idle since the last activity and locking is still
		/// enabled; the timer is stopped first so the lock fires once per idle period.
		/// </summary>
		private void lockWindow()
		{
			if (_enteredIdleTicks != 0)
			{
				_idleTimer.Stop();
				if ((bool)Config.GetConfigurationParameter("Administration.IsLockSystem"))
				{
					ActionManager.Instance.FireAction("lock");
				}
			}
		}

		/// <summary>
		/// Disables the timer so login is fired only once, maximizes the main window and fires the
		/// login action.
		/// </summary>
		private void loginTimer_Tick()
		{
			_loginTimer.Enabled = false;
			ApplicationClient.ApplicationMainForm.WindowState = FormWindowState.Maximized;
			ActionManager.Instance.FireAction("login");
		}

		private void loginTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				// The work is posted with BeginInvoke rather than done inside the tick; errors
				// from posting are ignored.
				this.BeginInvoke(new ThreadStart(loginTimer_Tick));
			}
			catch
			{

			}

		}

		/// <summary>
		/// Restores the window from the tray to its last non-minimized state. The tray icon is
		/// cleared only if it was shown for tray mode and ShowIconInTray is off.
		/// </summary>
		private void openWirelessStandard(object sender, EventArgs e)
		{
			if (FormWindowState.Minimized == WindowState)
			{
				WindowState = _previousState;
				if (!ShowInTaskbar && !((bool)Config.GetConfigurationParameter("Additional.ShowIconInTray")))
				{
					_notifyIcon.Icon = null;
				}
				ShowInTaskbar = true;
			}

			Activate();
			Select();

		}

		private void runningLineControl1_Click(object sender, EventArgs e)
		{
            // Toggling the animation is allowed only when a store is selected, that is, when the
            // current store identity is not -1.
            if (ApplicationClient.GetCurrentStoreIdentity() != -1)
            {
                _runningLineControl1.StartStop();
                ResetTooltip();
            }
		}

		private void runningLineControl1_DoubleClick(object sender, EventArgs e)
		{
			General.ForseReload();
		}

		private void startIdleProcessing()
		{
			// Removes any earlier registration first, so the filter and the idle handler are never
			// attached twice.
			stopIdleProcessing();
			Application.AddMessageFilter(this);
			Application.Idle += new EventHandler(Application_Idle);
		}

		private void stopIdleProcessing()
		{
			Application.RemoveMessageFilter(this);
			Application.Idle -= new EventHandler(Application_Idle);
			_idleTimer.Stop();
		}


		/// <summary>
		/// Uses the same rule as the filter in Load: activation-module items need the extension to
		/// report activation enabled.
		/// </summary>
		private bool IsMenuItemAllowed(WirelessMenuItem item)
		{
			if (Extension != null && "activation".Equals(item.Module))
			{
				if (!Extension.IsActivationEnabled)
				{
					return false;
				}
			}
			return true;
		}

		private struct servicedata
		{
			public readonly Type ServiceTypeName;
			public readonly string ServiceUrl;

			public servicedata(Type typeName, string serviceurl)
			{
				ServiceTypeName = typeName;
				ServiceUrl = serviceurl;
			}
		}

		#region Delegates

		private delegate void ReloadRunningLineMessagesDelegate(string runningLineText);

		/// <summary>
		/// Lets ToolsCollection.RemoveAt be posted to the UI thread with BeginInvoke.
		/// </summary>
		private delegate void RemoveAtDelegate(int index);

		#endregion Delegates
	}
}
