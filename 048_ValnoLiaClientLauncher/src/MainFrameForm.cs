/*
 * Starts and runs the desktop client and its main MDI window. Main sets up Chromium, remoting,
 * version, configuration, branding and bug reporting, then builds the form and runs its message
 * loop; after the loop ends it shuts Chromium down and kills its own process. On load the form
 * builds its menus and toolbar from embedded XML, filters them through optional MEF imports, and
 * sends each tool click to the action manager by the string tag the tool carries. On logon, menu
 * items are shown or hidden by permission and by which external services are active, and status
 * panels are filled in. Timers drive the delayed first login, idle log-off (fed by a message
 * filter and Application.Idle) and a daily timed log-off. A counter shared by remote-call events
 * and request-queue events switches a marquee progress bar in the status bar.
 */
#define TRACE

using System;
using System.Configuration;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using ValnoLia.Client.Widgets.Core;
using ValnoLia.Documents.UI.Service;
using CefSharp;
using CefSharp.WinForms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.ApplicationBlocks.ApplicationUpdater;
using Newtonsoft.Json;
using ValnoLia.Client.Branding;
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;
using ValnoLia.Contract.Extensions.Client;
using ValnoLia.Client.Launcher.Properties;
using ValnoLia.Service.Contract;
using MelreVex.Configuration.Core.UIP;
using MelreVex.Wireless.Windows.Controls;
using MelreVex.BUGReport;
using MelreVex.BUGReport.EventHandlers;
using MelreVex.BUGReport.LogWriters;
using MelreVex.BUGReport.Wireless.General;
using MelreVex.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Forms;
using MelreVex.Wireless.Client.Properties;
using MelreVex.Wireless.Security.Client;
using MelreVex.Wireless.Service.Facade.Interfaces;
using MelreVex.Wireless.UIP.Locations;
using MelreVex.Wireless.UIP.Reports;
using WirelessClient;
using wireless.configuration;
using wireless.configuration.uip;
using wireless.configuration.uip.Sales;
using wireless.exchange;
using wireless.exchange.Configuration;
using wscommon;
using WW.Common.Data;
using ToolTip = System.Windows.Forms.ToolTip;
using ImageButton = MelreVex.Wireless.Client.Sales.ImageButton;
using ConnectionStateType = MelreVex.Wireless.Client.ConnectionStateType;
using ReportFavorites = MelreVex.Wireless.Client.ReportFavorites;
using Timer = System.Windows.Forms.Timer;
using MelreVex.UI.Scaling;

namespace ValnoLia.Client.Launcher
{
    /// <summary>
    /// Main window of the client. As IStatusView it fills the status bar on logon and logoff. As
    /// INotifyManager it shows tray balloons. As IMessageFilter it watches input so the idle
    /// log-off timer can be reset.
    /// </summary>
    public class MainFrameForm : WirelessBaseForm, IStatusView, INotifyManager, IMessageFilter
    {
        /// <summary>
        /// Key of the bottom toolbar that hosts the scrolling message control. InitializeComponent
        /// creates it, ShowRuningLine may remove it, and ShowRunningLineToolBar re-creates it under
        /// this key.
        /// </summary>
        public const string RunningLineToolBarName = "Running Line Bar";
        #region class variables
        /// <summary>
        /// Published through ApplicationClient and Config in the constructor, so other code can add
        /// tools to the same manager this form docks.
        /// </summary>
        public UltraToolbarsManager WWToolbarsManager;
        /// <summary>
        /// Maps an exception's "domain: message stack" text to a sequential id, so a repeated
        /// first-chance exception is logged by id alone. OnFirstChanceHandler stops adding entries
        /// at 100000.
        /// </summary>
        private static readonly Dictionary<string, int> _exceptions = new Dictionary<string, int>();

        private ToolStripMenuItem exitMenuItem;
        /// <summary>
        /// Last window state other than Minimized; openWirelessStandard restores it when the window
        /// comes back from the tray.
        /// </summary>
        private FormWindowState _previousState;
        private readonly Infragistics.Win.AppStyling.Runtime.AppStylistRuntime appStylistRuntime;

        /// <summary>
        /// WParam value of WM_SYSCOMMAND that DefWndProc tests to turn a close into
        /// minimize-to-tray.
        /// </summary>
        private readonly int SC_CLOSE = 0xF060;
        private const int WM_PAINT = 0x000F;
        private const int WM_SYSCOMMAND = 0x0112;
        private const int WM_TIMER = 0x0113;
        /// <summary>
        /// Environment.TickCount recorded when the message loop last went idle, and set back to 0
        /// by keyboard or mouse input in PreFilterMessage. lockWindow logs off only while it is
        /// non-zero.
        /// </summary>
        private int _enteredIdleTicks;
        /// <summary>
        /// Idle log-off timer. Application_Idle sets its interval from configuration in seconds;
        /// the 20000 ms set in InitializeComponent applies only until then.
        /// </summary>
        private Timer _idleTimer;
        /// <summary>
        /// Fires 500 ms after MainFrameForm_Shown enables it; its tick disables it and fires the
        /// login action once.
        /// </summary>
        private Timer _loginTimer;
        /// <summary>
        /// Ticks every 300000 ms (5 minutes) while idle processing is on; each tick checks whether
        /// the configured daily log-off time has been reached.
        /// </summary>
        private Timer _autoLogoffTimer;
        private NotifyIcon _notifyIcon;
        private ToolStripMenuItem _openWsMenuItem;
        private RunningLineControl _runningLineControl1;
        private ToolTip _toolTip1;
        public UltraStatusBar statusBar;
        private UltraToolbarsDockArea _ApplicationClient_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _ApplicationClient_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ApplicationClient_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ApplicationClient_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Marquee bar placed in the pnlDataTransfer status panel by MainFrameForm_Load; shown
        /// while animcounter is above zero.
        /// </summary>
        private ProgressBar _animbar;
        /// <summary>
        /// Set only when Client.Extensions.dll exists next to the executable; otherwise the
        /// [Import] properties stay null.
        /// </summary>
        private CompositionContainer _container;
        /// <summary>
        /// Commission-schedule submenu, captured the first time ShowRuningLine runs, so it can be
        /// added back by key after it has been removed from the commissions menu.
        /// </summary>
        private PopupMenuTool _grpCarrierCommissionSchedule;
        /// <summary>
        /// Created in MainFrameForm_Load and disposed in Dispose, apart from the components
        /// container.
        /// </summary>
        private AnimationProgress anim;
        private IContainer components;

        #region dock panel
#pragma warning disable 169, 414
        /// <summary>
        /// Widget bar built by the widget helper in InitializeDockPanel.
        /// </summary>
        private Control _widgetBar;
        /// <summary>
        /// True when the user has hidden the running-line toolbar. While true,
        /// ShowRunningLineToolBar keeps the toolbar hidden even when there is text to show.
        /// </summary>
        private bool IfUserHideRunningLine;
#pragma warning restore 169, 414
        /// <summary>
        /// "ValnoLia" folder under the user's Documents. It holds the bug-report log file and
        /// chromium.log.
        /// </summary>
        private static readonly string LogPath =
            Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                "ValnoLia");

        /// <summary>
        /// Base folder of the Chromium cache. SetupChromium adds a new GUID subfolder on every
        /// start, so each run gets its own cache directory.
        /// </summary>
        private static readonly string CacheFolderPath =
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
            "\\WirelessStandard\\Integration";

        #endregion

        #endregion

        #region ctor
        /// <summary>
        /// Compose runs first so that the MEF imports are already set when MainFrameForm_Load reads
        /// them. InitializeComponent then creates the controls that the following lines rebrand.
        /// </summary>
        public MainFrameForm()
        {
            Compose();
            InitializeComponent();

            // Icon, tray tooltip and tray menu caption come from the brand model.
            // InitializeComponent already used BrandModel, so it must be loaded before the form is
            // constructed.
            Icon = BrandingManager.Instance.GetIcon(BrandingManager.BrandModel.ApplicationIcon);
            _notifyIcon.Text = BrandingManager.BrandModel.ApplicationName;
            _openWsMenuItem.Text = "Open " + BrandingManager.BrandModel.ApplicationName;

            // Exposes this form and its toolbar manager through static ApplicationClient members;
            // Main assigns the form again after construction.
            ApplicationClient.ApplicationMainForm = this;
            ApplicationClient.UltraToolbarsManager = WWToolbarsManager;

            Config.Pictograms.LoadFromResourceAssembly("ValnoLia.Client.Resources");
            Config.SetMainToolBarManager(WWToolbarsManager);


            // Toolbars[1] is "mainToolBar", the second toolbar added in InitializeComponent. Large
            // 48x48 images suit its image-above-text buttons.
            WWToolbarsManager.ImageSizeLarge = new Size(48, 48);
            WWToolbarsManager.Toolbars[1].Settings.HotTrackAppearance.BackColor = System.Drawing.Color.FromArgb(120, 206, 251);
            WWToolbarsManager.Toolbars[1].Settings.HotTrackAppearance.BackColor2 = System.Drawing.Color.FromArgb(0, 41, 69);
            WWToolbarsManager.Toolbars[1].Settings.HotTrackAppearance.BackGradientStyle = GradientStyle.GlassTop20;

            // Double buffering keeps the MDI frame from flickering while it repaints.
            SetStyle(ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();

            // The stylist runtime is added to components, so it is disposed with the form. The
            // style library is loaded from a path relative to the working directory.
            appStylistRuntime = new AppStylistRuntime(components);
            appStylistRuntime.StyleLibraryName = "Styles\\ValnoLia.Client.PhoneChooser.isl";
            StyleManager.Load(appStylistRuntime.StyleLibraryName);
        }
        #endregion



        /// <summary>
        /// Filled in by MEF only when Compose finds the extension assembly. A plain [Import] needs
        /// exactly one matching export in the catalog, otherwise composition fails. Callers check
        /// for null to cover the case where no composition ran.
        /// </summary>
        [Import]
        private IActivationModuleExtension Extension
        {
            get; set;
        }

        /// <summary>
        /// Optional toolbar filter from the extension assembly; MainFrameForm_Load keeps every
        /// button when it is null.
        /// </summary>
        [Import]
        private IMainToolbarExtension MainToolbarExtension
        {
            get; set;
        }

        #region public methods (common)
        /// <summary>
        /// Assigned to ConfigurationEnvironment.EnvironmentChanged in MainFrameForm_Load. It
        /// reloads the configuration environment. When logged in, it refreshes the commission menu
        /// and the running line through the main form. It then copies the current port into the bug
        /// reporter's client id.
        /// </summary>
        public static void ConfigurationEnvirounmentChanged()
        {
            Config.reset_configuration_env();

            if (ApplicationClient.Instance.cltCommunicationManager.CurrentLoginState == LoginState.Success)
            {
                if (ApplicationClient.ApplicationMainForm is MainFrameForm mf)
                {
                    mf.ShowRuningLine(true);
                }
            }

            SystemEventHandler.Config.ClientID = Config.PORT.ToString();
        }

        /// <summary>
        /// Handed to ConfigurationEnvironment.IsConnected; it means connected only when the last
        /// login succeeded.
        /// </summary>
        public static bool IsConnected()
        {
            return ApplicationClient.Instance.cltCommunicationManager.CurrentLoginState == LoginState.Success;
        }

        /// <summary>
        /// Handed to ConfigurationEnvironment.IsAccessAllowed. Any access level other than Normal
        /// counts as denied here.
        /// </summary>
        public static bool ItemPermission(string signature)
        {
            return ApplicationClient.ItemPermission(signature) == Accessible.Normal;
        }

        /// <summary>
        /// Guards against re-entry. The handler's own file I/O can raise first-chance exceptions,
        /// and without this flag each of them would call the handler again.
        /// </summary>
        private static bool _startOnFirstChanceHandler;

        /// <summary>
        /// Appends one record "[time]//id//trace;;" per first-chance exception to the file named by
        /// the ExceptionsLogPath app setting, with "yyyyMMdd" in that path replaced by today's
        /// date. A trace seen before is written with its id and an empty trace text. The finally
        /// block clears the guard even when writing fails.
        /// </summary>
        private static void OnFirstChanceHandler(object source, FirstChanceExceptionEventArgs e)
        {
            if (_startOnFirstChanceHandler)
            {
                return;
            }

            _startOnFirstChanceHandler = true;

            try
            {
                var pathLogOfException = ConfigurationManager.AppSettings["ExceptionsLogPath"];

                // An absent or empty setting skips logging entirely; the using statement is the
                // body of this if.
                if(!string.IsNullOrEmpty(pathLogOfException))
                using (var sw = new StreamWriter(pathLogOfException.Replace("yyyyMMdd", DateTime.Now.ToString("yyyyMMdd")), true))
                {
                    var exeptionTrace = string.Format("{0}: {1} {2}", AppDomain.CurrentDomain.FriendlyName, e.Exception.Message, new StackTrace());

                    int id = 0;

                    // Repeat case. For example, the first occurrence is written as "//0//<text>;;"
                    // and a later identical one as "//0//;;".
                    if (_exceptions.ContainsKey(exeptionTrace))
                    {
                        id = _exceptions[exeptionTrace];
                        exeptionTrace = string.Empty;
                    }
                    else if (_exceptions.Count < 100000)
                    {
                        // The id is the count before the insert, so ids run 0, 1, 2 in order of
                        // first appearance.
                        id = _exceptions.Count;
                        _exceptions.Add(exeptionTrace, _exceptions.Count);
                    }

                    sw.WriteLine("[{0}]" + "//" + "{1}" + "//" + "{2}" + ";;", DateTime.Now, id, exeptionTrace);
                }
            }
            finally
            {
                _startOnFirstChanceHandler = false;
            }
        }

        /// <summary>
        /// Rebuilds the trace-to-id map from a log in the format OnFirstChanceHandler writes. It
        /// reads the setting's path as it stands, without the date substitution. Records are split
        /// on ";;" and then on "//". Only records with exactly three parts are taken: repeat
        /// records have an empty trace, which RemoveEmptyEntries drops, so they are skipped.
        /// </summary>
        private static void LoadDicExceptions()
        {
            var pathLogOfException = ConfigurationManager.AppSettings["ExceptionsLogPath"];

            if (File.Exists(pathLogOfException))
            {
                using (StreamReader sr = new StreamReader(pathLogOfException))
                {

                    var log = sr.ReadToEnd();

                    var items = log.Split(new string[] { ";;" }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (var item in items)
                    {
                        var itm = item.Split(new string[] { "//" }, StringSplitOptions.RemoveEmptyEntries);

                        if (itm.Length == 3)
                        {
                            _exceptions.Add(itm[2], Int32.Parse(itm[1]));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An ExceptionObject that is not an Exception reaches LogException as null.
        /// </summary>
        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Config.LogException(e.ExceptionObject as Exception);
        }

        /// <summary>
        /// Startup order matters. Part registration and Chromium come first, then logging hooks,
        /// branding, the splash screen, remoting and configuration, then bug reporting, and finally
        /// the dataset and form that MainFrameForm_Load depends on.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            // If Chromium cannot start, the error goes to cef_error.log and the process exits with
            // 0 before any UI appears.
            // The parts load each other's types by their former assembly names.
            PartAssemblies.Register();

            // Returning 0 here means the Windows Forms message loop never starts.
            if (!SetupChromium())
            {
                return 0;
            }

            Config.ClearWc_CoreExeLog();

            // Logs exceptions that escape every thread, in addition to the UI-thread handler added
            // below.
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;

            // A first argument of exactly "BUG_ON" sets Config.SHOW_ALL_BUG for the whole run.
            if (args.Length > 0 && args[0] == "BUG_ON")
            {
                Config.SHOW_ALL_BUG = true;
            }

            // A branding failure is logged and startup continues; the null check below guards only
            // this one assignment.
            try
            {
                BrandingManager.Instance.Init();
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }

            if (BrandingManager.BrandModel != null)
            {
                SystemEventHandler.Config.ApplicationName = BrandingManager.BrandModel.ApplicationName;
            }

            // DoEvents lets the splash screen paint before the remoting and configuration work
            // below blocks the thread.
            SplashScreen.ShowSplashScreen();

            Application.DoEvents();

            try
            {
                // Remoting is configured from "<process friendly name>.config" with ensureSecurity
                // off. An exception here or in the channel step falls through to the outer catch,
                // which ends the run.
                RemotingConfiguration.Configure(AppDomain.CurrentDomain.FriendlyName + ".config", false);

                // Only the first registered channel's name is kept; the loop breaks after one
                // pass, and with no channels CHANEL_TYPE is left unchanged.
                var chanels = ChannelServices.RegisteredChannels;

                for (int i = 0; i < chanels.Length; ++i)
                {
                    Config.CHANEL_TYPE = chanels[i].ChannelName;
                    break;
                }

                try
                {
                    if (File.Exists("Updater.cfg"))
                    {
                        var version = UpdaterConfiguration.Instance.Version;
                        Config.VersionRelease = version.Split('.')[0] + "." + version.Split('.')[1] + "." + version.Split('.')[2] + "." + version.Split('.')[3];
                    }
                    else
                    {
                        Config.VersionRelease = Application.ProductVersion;
                    }
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                    Config.VersionRelease = Application.ProductVersion;
                }

                // Configuration errors are only logged. The client can start with a partly loaded
                // configuration, and this inner catch keeps them from reaching the outer handler
                // that would end startup.
                try
                {
                    ConfigurationExplorerConfig.Configure(AppDomain.CurrentDomain.FriendlyName + ".config");
                    // The terminal's own settings (its server, company, tray icon) from its file.
                    cfg.core.ConfigurationContext.SetupConfigurationContext();
                    Config.reset_configuration_env();
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
            catch (Exception ex)
            {
                // Remoting failures end here: the user sees a localized error, and Main returns 0
                // without building the form.
                ApplicationClient.WriteExceptionToLog(ex);
                MessageBox.Show(ResManager.GetString(ResourceMessage.UnableStartApplication), @"Wireless Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
            if (Config.BUGReportEnabled)
            {
                BugReportInitialize();
            }

            // Created before the form because MainFrameForm_Load hands ApplicationClient.dataset
            // to WorkingWithExternalServices.
            ApplicationClient.dataset = new WirelessDataSet();

            var mainForm = new MainFrameForm();

            ApplicationClient.ApplicationMainForm = mainForm;
            ApplicationClient.ApplicationMainForm.Icon = BrandingManager.Instance.GetIcon(BrandingManager.BrandModel.ApplicationIcon);
            Application.ThreadException += Application_ThreadException;

            // Reading Instance creates the grid message-filter singleton before the loop starts;
            // DefWndProc forwards every window message to it.
            var withDisposable = UnlockGridMsgFilter.Instance;

            MainFrameFormBootstrapper.Bootstrap();

            // Blocks until the main form closes.
            Application.Run(mainForm);

            // SetupChromium turns off CefSharp's automatic shutdown on exit, so Chromium is shut
            // down here, after the message loop ends.
            if (Cef.IsInitialized != null && Cef.IsInitialized.Value)
            {
                Cef.Shutdown();
            }

            try
            {
                // Killing the process ends any threads still running after shutdown; Main returns
                // 1 only if Kill throws.
                Process.GetCurrentProcess().Kill();
            }
            catch
            {
                //ignored
            }
            return 1;
        }

        #endregion

        #region public methods (IStatusView)

        /// <summary>
        /// Hides the logout and help buttons and puts placeholder texts into the five data panels
        /// through SetStatus.
        /// </summary>
        public void OnLogoff()
        {
            statusBar.Panels["pnlLogoutButtonContainer"].Visible = false;
            statusBar.Panels["pnlHelpButtonContainer"].Visible = false;

            SetStatus(StatusPanelName.Connection, Resource.ConnectionFailedWords);
            SetStatus(StatusPanelName.User, Resource.User2Word);
            SetStatus(StatusPanelName.Store, Resource.Store2Word);
            SetStatus(StatusPanelName.StoreId, Resource.StoreId2Word);
            SetStatus(StatusPanelName.ClientId, Resource.ClientIdEmpty);
        }

        /// <summary>
        /// CheckToolbars runs first, so menus match the new user's rights and services before the
        /// status panels are filled.
        /// </summary>
        public void OnLogon()
        {
            statusBar.Panels["pnlLogoutButtonContainer"].Visible = true;

            CheckToolbars();
            SetStoreStatus();
            SetStatus(StatusPanelName.ClientId, Resource.ClientId + ApplicationClient.Instance.ClientIdentity);
            SetStatus(StatusPanelName.User, Resource.UserWord + @": " + ApplicationClient.Instance.cltCommunicationManager.UserName);
            SetStatus(StatusPanelName.Connection, Resource.ConnectionSuccessfulWords);
        }

        /// <summary>
        /// Enables or disables each top-level tool of the main menu bar; items inside the popups
        /// follow their parent menus.
        /// </summary>
        public void EnableMenuItems(bool enabled)
        {
            var toolbar = WWToolbarsManager.Toolbars["mainMenu"];

            if (toolbar != null)
            {
                using (var enumerator = toolbar.Tools.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        enumerator.Current.SharedProps.Enabled = enabled;
                    }
                }
            }
        }

        /// <summary>
        /// Store name and store id come from the permission manager's default store.
        /// </summary>
        public void SetStoreStatus()
        {
            SetStatus(StatusPanelName.Store,
                Resource.StoreWord + @": " + ApplicationClient.Instance.MyPermissionManager.DefaultStoreName);

            SetStatus(StatusPanelName.StoreId,
                string.Format("{0}: {1}", Resource.StoreIdWord, ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE));
        }

        /// <summary>
        /// Hides toolbars depending on user rights and chosen Wireless Client configuration
        /// </summary>
        private void CheckToolbars()
        {
            // Holds the parsed ShowChat flag. It controls the help button here and, at the end of
            // this method, the support-chat menu item.
            bool helpCenterIconVisible;
            bool btnsVisible;
            // The help button shows only when the property parses as boolean true; a missing or
            // unparsable value hides it.
            statusBar.Panels["pnlHelpButtonContainer"].Visible =
                bool.TryParse(ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("ZOHO_CONFIG", "ShowChat"), out helpCenterIconVisible) && helpCenterIconVisible;

            // CheckToolbars runs on each logon, so a failure adding the About button is logged and
            // the remaining checks still run.
            try
            {
                var aboutItem = new ButtonTool("btnAbout");
                WWToolbarsManager.Tools.Add(aboutItem);
                WWToolbarsManager.Toolbars[0].Tools.Add(aboutItem);
                aboutItem.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                aboutItem.SharedProps.Caption = "About";
                aboutItem.SharedProps.Tag = "ShowAboutWirelessWork";
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }

            // The && binds tighter than ||. The commissions menu shows when the compensation
            // service is not activated, or when its ShowAddDeleteCommButtons flag parses as true,
            // or when the user is the super user.
            try
            {
                ((PopupMenuTool)WWToolbarsManager.Toolbars["mainMenu"].Tools["miCommissions"]).SharedProps.Visible =
                    !ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("COMPENSATION_SERVICE") ||
                    bool.TryParse(ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("COMPENSATION_SERVICE", "ShowAddDeleteCommButtons"), out btnsVisible) && btnsVisible ||
                    ApplicationClient.Instance.UserName == ApplicationConstants.SUPER_USER;
            }
            catch(Exception e)
            {
                ApplicationClient.WriteExceptionToLog(e);
            }
                
            var salesTools = ((PopupMenuTool)WWToolbarsManager.Toolbars["mainMenu"].Tools["miSales"]).Tools;
            // Store Closing is shown only while the StoreClosing service is installed and
            // activated; it is reset on each logon.
            if (!ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("StoreClosing"))
            {
                try
                {
                    salesTools.ToolbarsManager.Tools["miStoreClosing"].SharedProps.Visible = false;
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
            else
            {
                try
                {
                    salesTools.ToolbarsManager.Tools["miStoreClosing"].SharedProps.Visible = true;
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }

            // For one specific carrier name from the carrier identifier service, the
            // training-center button gets a different caption.
            if (ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(ApplicationProtocol.SERVICE_CARRIERIDENTIFIER, "CarrierName") == "MetroPCS")
            {
                WWToolbarsManager.Toolbars[1].Tools["tbTrainingCenter"].SharedProps.Caption = "Metro U\n ";
            }

            ((PopupMenuTool)((PopupMenuTool)WWToolbarsManager.Toolbars["mainMenu"].Tools["miManagers"]).Tools["grpMyCompany"]).Tools["miMyStores"].SharedProps.Visible = false;
            // My Stores is hidden first and shown again only for the super user when the location
            // manager service is active.
            if (ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("LOCATIONMANAGER_APP") &&
                        ApplicationClient.Instance.UserName == ApplicationConstants.SUPER_USER)
            {
                ((PopupMenuTool)((PopupMenuTool)WWToolbarsManager.Toolbars["mainMenu"].Tools["miManagers"]).Tools["grpMyCompany"]).Tools["miMyStores"].SharedProps.Visible = true;
            }

            // The Reports menu is rebuilt on every logon. It is cleared, then filled from the
            // reporting API when the user has that report permission, and Old Reports is appended
            // last.
            var reportsTools = ((PopupMenuTool)WWToolbarsManager.Toolbars["mainMenu"].Tools["miReports"]).Tools;

            reportsTools.Clear();

            // Any access level other than NotAccessible lets the menu be fetched from the
            // reporting service.
            if (ApplicationClient.ItemPermission("M016A001F001F001") != Accessible.NotAccessible)
            {
                // The response is a JSON string describing report folders, or null when the call
                // gives no result.
                var response = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IExternalApiService>()
                   .ServiceOperation(o => o.GetListOfWsrReports(), null);
               

                // Placeholder item that tells the user the reporting API could not be reached. It
                // is added below only when the response is null.
                var errorMessage = new ButtonTool("warning");
                errorMessage.SharedProps.Caption = "Reporting API is inaccessible. Please, Open Report manually";

                // On success the folders become submenus through CreateMenuItems. A warning item
                // left from an earlier logon is then removed.
                if (response != null)
                {
                    try
                    {
                        var jsonMenu = JsonConvert.DeserializeObject<List<global::Service.Facade.Interfaces.Business.Entities.WsrReportsMenu>>(response);
                        CreateMenuItems(reportsTools, jsonMenu);

                        if (((PopupMenuTool)reportsTools.ToolbarsManager.Tools["miReports"]).Tools.Exists(errorMessage.Key))
                        {
                            ((PopupMenuTool)reportsTools.ToolbarsManager.Tools["miReports"]).Tools.Remove(errorMessage);
                        }

                    }
                    catch (Exception e) //'warning' case, returned Excception string, not valid serialized Json
                    {
                        // Exception type, message, stack trace and any Data entries are sent as
                        // indented JSON through TrackClientError. The menu is left with whatever
                        // was built before the failure.
                        Dictionary<string, string> data = new Dictionary<string, string>()
                        {
                            {"Type", e.GetType().ToString()},
                            {"Message", e.Message},
                            {"StackTrace", e.StackTrace}
                        };

                        foreach (DictionaryEntry pair in e.Data)
                        {
                            data.Add(pair.Key.ToString(), pair.Value.ToString());
                        }

                        var json = JsonConvert.SerializeObject(data, Newtonsoft.Json.Formatting.Indented);

                        WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IServiceFacade>().ServiceOperation(c => c.TrackClientError("AddWsReportListError", json));

                    }
                }
                else
                {
                    // The warning is added to the manager and then to the Reports menu, each only
                    // if not already there, so repeated logons do not duplicate it.
                    if (!reportsTools.ToolbarsManager.Tools.Exists(errorMessage.Key))
                    {
                        reportsTools.ToolbarsManager.Tools.Add(errorMessage);

                    }

                    if (!((PopupMenuTool)reportsTools.ToolbarsManager.Tools["miReports"]).Tools.Exists(errorMessage.Key))
                    {
                        ((PopupMenuTool)reportsTools.ToolbarsManager.Tools["miReports"]).Tools.Add(errorMessage);
                    }

                }
            }
            // Clear removed Old Reports from the menu, but the tool still exists in the manager,
            // so it is added back at the end.
            if (reportsTools.ToolbarsManager.Tools.Exists("miOldReports"))
            {
                reportsTools.Add(reportsTools.ToolbarsManager.Tools["miOldReports"]);
            }

            // A missing OLRDisabled parameter counts as not disabled, so Old Reports stays
            // visible.
            if ((Config.GetConfigurationParameter("Administration.OLRDisabled") != null) &&
                (bool)Config.GetConfigurationParameter("Administration.OLRDisabled"))
            {
                ((PopupMenuTool)WWToolbarsManager.Toolbars["mainMenu"].Tools["miReports"]).Tools["miOldReports"].SharedProps.Visible = false;
            }
            else
            {
                ((PopupMenuTool)WWToolbarsManager.Toolbars["mainMenu"].Tools["miReports"]).Tools["miOldReports"].SharedProps.Visible = true;
            }

            ((PopupMenuTool)WWToolbarsManager.Toolbars["mainMenu"]
                            .Tools["miManagers"])
                            .Tools["grpProductAndServices"]
                            .ToolbarsManager
                            .Tools["miDealerProcessingCharge"].SharedProps.Visible =
                                !(ApplicationClient.ItemPermission("M008F003") == Accessible.NotAccessible);

            // The support-chat menu item follows the same ShowChat flag as the help button; a
            // missing menu item is logged.
            try
            {
                ((PopupMenuTool)WWToolbarsManager.Toolbars["mainMenu"].Tools["miSupport"]).Tools["miSupportChat"].SharedProps.Visible = helpCenterIconVisible;
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }
        /// <summary>
        /// Builds nested popup menus from the report tree. A folder's key is parentId + its name,
        /// and a report button's key is its Id + Name. The recursive call passes the folder's name,
        /// not its full key, so "Sales" then "Daily" gives "SalesDaily", while a third level
        /// "Hourly" under it gets "DailyHourly".
        /// </summary>
        private static void CreateMenuItems(ToolsCollection ToolsCollection, List<global::Service.Facade.Interfaces.Business.Entities.WsrReportsMenu> reportsMenu, string parentId = "")
        {

            foreach (var folder in reportsMenu)
            {
                var subFolderId = parentId + folder.Name;

                var toolMenu = new PopupMenuTool(subFolderId);
                // An existing folder with this key is reused, so a later logon only adds the items
                // and subfolders that are missing.
                if (!ToolsCollection.Exists(toolMenu.Key))
                {
                    toolMenu.SharedProps.Caption = folder.Name;

                    toolMenu.SharedProps.DisplayStyle = ToolDisplayStyle.DefaultForToolType;
                    if (!ToolsCollection.ToolbarsManager.Tools.Exists(toolMenu.Key))
                    {
                        ToolsCollection.ToolbarsManager.Tools.Add(toolMenu);
                    }

                    ToolsCollection.Add(toolMenu);
                }

                // Each report button keeps its URL path in StatusText, which wsReports_toolClick
                // later opens. The click handler is attached only when the button is first
                // created.
                if (folder.Items.Length > 0)
                {
                    foreach (var mItem in folder.Items)
                    {
                        var wsReportMenuItem = new ButtonTool(mItem.Id + mItem.Name);
                        if (!((PopupMenuTool)ToolsCollection[subFolderId]).Tools.Exists(wsReportMenuItem.Key))
                        {
                            wsReportMenuItem.SharedProps.Caption = mItem.Name;
                            wsReportMenuItem.SharedProps.StatusText = mItem.UrlPath;
                            wsReportMenuItem.ToolClick += wsReports_toolClick;

                            // A tool must be in the manager's Tools collection before a menu can
                            // add it by key, so it is registered there first.
                            if (!ToolsCollection.ToolbarsManager.Tools.Exists(wsReportMenuItem.Key))
                            {
                                ToolsCollection.ToolbarsManager.Tools.Add(wsReportMenuItem);
                            }

                            ((PopupMenuTool)ToolsCollection[subFolderId]).Tools.AddTool(wsReportMenuItem.Key);
                        }
                    }
                }

                // Recursion adds subfolders to this folder's own popup tools.
                if (folder.Folders.Length > 0)
                {
                    CreateMenuItems(((PopupMenuTool)ToolsCollection[subFolderId]).Tools, folder.Folders.ToList(), folder.Name);
                }
            }
        }

        /// <summary>
        /// Panels whose text starts with whitespace are treated as indented labels. The method
        /// keeps one space fewer than the leading whitespace and appends the part of value after
        /// its first ':'. For example, panel "               User:" (15 spaces) with value "User:
        /// bob" becomes 14 spaces + " bob". Panels without leading whitespace take value as their
        /// whole text. Any failure, such as a value without ':' or a value that is not a string,
        /// leaves the panel unchanged.
        /// </summary>
        public void SetStatus(StatusPanelName statusPanel, object value)
        {
            try
            {
                var strngName = statusPanel.ToString();
                var statusPanel1 = statusBar.Panels[strngName];
                var spststrngName = statusPanel1.Text;

                int i = 0;
                // Finds the index of the first non-whitespace character; a panel of only spaces
                // leaves i at the text length.
                for (i = 0; i < spststrngName.Length; i++)
                {
                    if (!char.IsWhiteSpace(spststrngName, i))
                    {
                        break;
                    }
                }

                if (i > 0)
                {
                    spststrngName = spststrngName.Substring(0, i - 1);
                    statusPanel1.Text = spststrngName + Convert.ToString(value).Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)[1];
                }
                else
                {
                    statusPanel1.Text = (string)value;
                }
            }
            catch
            {
                //ignored
            }
        }

        /// <summary>
        /// Modal logo dialog owned by the main form; the using block disposes it once the dialog
        /// closes.
        /// </summary>
        public void ShowLogoForm(int departmentIdentity)
        {
            using (var logo = new CompanyLogo(departmentIdentity) { MdiParent = null })
            {
                logo.ShowDialog(ApplicationClient.ApplicationMainForm);
            }
        }

        /// <summary>
        /// Refreshes the commission menu and the running line from configuration. Calls from other
        /// threads are marshalled to the form's thread with a blocking Invoke, so the rest of the
        /// method runs on the UI thread.
        /// </summary>
        public void ShowRuningLine(bool show)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                                       {
                                           ShowRuningLine(show);
                                       }));
                return;
            }

            var commissionTools = ((PopupMenuTool)WWToolbarsManager.Toolbars["mainMenu"].Tools["miCommissions"]).Tools;

            // Cached once, while the group is still in the menu, so it can be re-added after a
            // later removal.
            if (_grpCarrierCommissionSchedule == null)
            {
                _grpCarrierCommissionSchedule = (PopupMenuTool)commissionTools["grpCarrierCommissionSchedule"];
            }

            // When commission management from file is off, the schedule group is removed; when it
            // is on and the group is missing, the cached tool is added back by key.
            if ((bool)Config.GetConfigurationParameter("Administration.IsCommissionManagementFromFile") == false)
            {
                if (commissionTools.Exists("grpCarrierCommissionSchedule"))
                {
                    if (InvokeRequired)
                    {
                        RemoveAtDelegate handler = commissionTools.RemoveAt;

                        BeginInvoke(handler, commissionTools["grpCarrierCommissionSchedule"].Index);
                    }
                    else
                    {
                        commissionTools.RemoveAt(commissionTools["grpCarrierCommissionSchedule"].Index);
                    }
                }
            }
            else if (!commissionTools.Exists("grpCarrierCommissionSchedule"))
            {
                commissionTools.AddTool(_grpCarrierCommissionSchedule.Key);
            }

            // With the running line turned off in configuration, scrolling stops and the text is
            // cleared. The toolbar is removed, and ShowRunningLineToolBar re-creates it when
            // messages are shown again.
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
                {
                    //ignored
                }
                return;
            }

            if (WWToolbarsManager.Toolbars.Exists(RunningLineToolBarName))
            {
                WWToolbarsManager.Toolbars[RunningLineToolBarName].Visible = true;
            }

            // A forced reload makes the observer raise RunningLineTextChanged, which updates and
            // shows the line through ReloadRunningLineMessages.
            if (show)
            {
                RunningLineObserver.General.ForseReload();
            }
            else
            {
                _runningLineControl1.Text = string.Empty;
                _runningLineControl1.Stop();
                HideRunningLine();
            }
        }

        #endregion

        #region implementation of IMessageFilter

        /// <summary>
        /// Returns false every time, so no message is swallowed; the filter only watches. Key
        /// presses, mouse moves and close messages on the form's thread reset the idle mark and
        /// stop the idle timer, and Application_Idle starts it again on the next idle.
        /// </summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            var timerMessages = new List<int>() {
                                                    0x100, //WM_KEYDOWN
                                                    0x101, //WM_KEYUP
                                                    0x00A0, //WM_NCMOUSEMOVE
                                                    0x0200, //WM_MOUSEMOVE
                                                    0x0010  //WM_CLOSE
                                                   };
            if (!InvokeRequired &&
                (m.Msg != WM_TIMER) &&                                   // extra timer tick
                (m.Msg != 49581) &&                                   // extra balloon tooltip displaying
                (m.Msg != WM_PAINT) &&                                                      // We need to skip all WM_PAINT messages
                (timerMessages.Contains(m.Msg)))
            {
                _enteredIdleTicks = 0;
                _idleTimer.Stop();
            }
            return false;
        }

        #endregion

        #region implementation of INotifyManager

        void INotifyManager.SetMessageText(string text, string caption, ToolTipIcon icon)
        {
            // The balloon is shown with a 1000 ms timeout; the second overload uses the default
            // message caption.
            _notifyIcon.ShowBalloonTip(1000, caption, text, icon);
        }

        void INotifyManager.SetMessageText(string text, ToolTipIcon icon)
        {
            _notifyIcon.ShowBalloonTip(
                1000,
                ResManager.DefaultMessageCaption, text, icon);
        }

        void INotifyManager.SetShowIcon(bool show)
        {
            // Setting the tray icon to null hides it; the form's own icon shows it.
            _notifyIcon.Icon = show ? Icon : null;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Every message is first passed to the grid unlock filter. A system close command with
        /// CloseToTray on minimizes the window to the tray instead, so MainFrameForm_Closing is not
        /// reached on that path.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {

            ((IMessageFilter)UnlockGridMsgFilter.Instance).PreFilterMessage(ref m);

            if ((m.Msg == WM_SYSCOMMAND) &&
                (m.WParam == (IntPtr)SC_CLOSE) &&
                (bool)Config.GetConfigurationParameter("Additional.CloseToTray"))
            {
                WindowState = FormWindowState.Minimized;
                ShowInTaskbar = false;

                _notifyIcon.Icon = Icon;
            }
            else
            {
                base.DefWndProc(ref m);
            }
        }

        /// <summary>
        /// anim is not in the components container, so it is disposed separately, before the
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                anim.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// UI-thread exceptions are always logged; the error dialog appears only when the domain
        /// asks for exceptions to be shown.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ApplicationClient.WriteExceptionToLog(e.Exception);
            if (WirelessSystemDomain.IsShowException)
            {
                SystemErrorDialog.ShowException(e.Exception);
            }
        }

        /// <summary>
        /// Configures the bug-report handler with product, version and client-id details. It adds
        /// an exception processor with the client's custom handler and registers a file log writer
        /// at &lt;LogPath&gt;/&lt;process friendly name&gt;.log.
        /// </summary>
        private static void BugReportInitialize()
        {
            SystemEventHandler.Config.ApplicationName = BrandingManager.BrandModel.ApplicationName;
            SystemEventHandler.Config.ClientID = Config.PORT.ToString();
            SystemEventHandler.Config.ProductName = WhiteLabels.Messages.WIRELESS_STANDARD;
            SystemEventHandler.Config.ProductVersion = Application.ProductVersion;
            SystemEventHandler.Config.SetCustomParameter("The industrial version", Config.VersionRelease);

            ExceptionProcessor exceptionProcessor = new ExceptionProcessor();


            exceptionProcessor.CustomHandlers.Add(new WirelessExceptionHandler());
            SystemEventHandler.GetInstance().Processors.Add(exceptionProcessor);

            FileLogWriter fileWriter = new FileLogWriter();
            fileWriter.FileName = Path.Combine(LogPath, string.Format("{0}.log", AppDomain.CurrentDomain.FriendlyName));

            WebServiceLogWriter webWriter = new WebServiceLogWriter();
            WebServiceLogWriter.WebServiceUrl = "www.vendor.example";

            SystemEventHandler.GetInstance().LogWriters.Add(fileWriter);
        }

        /// <summary>
        /// Reads a whole embedded resource as text by its manifest name, for example
        /// "ValnoLia.Client.Launcher.Menu.xml".
        /// </summary>
        private static string GetFileFromResource(string fileName)
        {
            using (Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(fileName))
            {
                using (StreamReader reader = new StreamReader(manifestResourceStream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            // Mono raises Idle, and runs the message filter below, for every thread's message loop
            // (a logon thread's message box too); the timers belong to this form's thread.
            if (InvokeRequired)
            {
                return;
            }
            // The idle timer is armed only when it is not already running. The interval is read in
            // seconds, so 600 becomes 600000 ms; a value of 0 or below leaves the timer off.
            if (!_idleTimer.Enabled)
            {
                // Logged off, the company's settings read null: no idle log-off then.
                if (Convert.ToBoolean(Config.GetConfigurationParameter("Administration.IsLogOffSystem", 0)))
                {
                    var intervalForLock = Convert.ToInt32(Config.GetConfigurationParameter("Administration.LogOffInterval", 0));
                    if (0 < intervalForLock)
                    {
                        _idleTimer.Interval =
                            (int)TimeSpan.FromSeconds(intervalForLock).TotalMilliseconds;
                        _idleTimer.Start();
                    }
                }
            }

            // The daily log-off check is restarted whenever the loop goes idle after idle
            // processing has stopped it.
            if (_autoLogoffTimer.Enabled == false)
            {
                _autoLogoffTimer.Start();
            }

            // A non-zero mark lets lockWindow act when the idle timer fires. Input in
            // PreFilterMessage puts it back to 0.
            _enteredIdleTicks = Environment.TickCount;
        }

        /// <summary>
        /// Loads Client.Extensions by its full name and composes this form as a part, which fills
        /// the [Import] properties. Without the file, nothing is composed.
        /// </summary>
        private void Compose()
        {
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                var catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));

                var batch = new CompositionBatch();
                batch.AddPart(this);

                _container = new CompositionContainer(catalog);
                _container.Compose(batch);
            }
        }

        /// <summary>
        /// BeginInvoke posts the reload to the form's thread without waiting for it to finish.
        /// </summary>
        private void General_RunningLineTextChanged(object sender, RunningLineTextChangedEventArgs e)
        {
            BeginInvoke(new ReloadRunningLineMessagesDelegate(ReloadRunningLineMessages), e.RunningLineText);
        }
        /// <summary>
        /// True only when the running-line toolbar exists and is visible.
        /// </summary>
        private bool GetRunnningLineVisibleState()
        {
            return WWToolbarsManager.Toolbars.Exists(RunningLineToolBarName) &&
                WWToolbarsManager.Toolbars[RunningLineToolBarName].Visible;
        }

        /// <summary>
        /// Creates the widget helper by its assembly-qualified type name. If the type cannot be
        /// loaded, CreateInstance throws, and InitializeDockPanel catches the exception.
        /// </summary>
        private static IWidgetHelper GetWidgetHelper()
        {
            return Activator.CreateInstance(Type.GetType("ValnoLia.Client.Widgets.Core.WidgetHelper,ValnoLia.Client.Widgets.Core")) as IWidgetHelper;
        }
        private readonly object animcounterLock = new object();
        /// <summary>
        /// Shares animcounter with UpdateRemoteCallCount. A non-empty request queue raises the
        /// count from 0 to 1, and an empty queue lowers it by one, never below 0. For example, with
        /// two remote calls in flight (2), the queue emptying leaves 1, so the bar stays. The UI
        /// update runs synchronously on the form's thread, and the DoEvents calls pump messages so
        /// the marquee repaints at once.
        /// </summary>
        private void Global_LengthChanged(object sender, EventArgs e)
        {
            lock (animcounterLock)
            {
                if (RequestQuery.Global.Length > 0)
                {
                    if (animcounter == 0)
                        animcounter++;
                }
                else
                {
                    animcounter--;
                    if (animcounter < 0)
                        animcounter = 0;
                }
            }

            this.Invoke((MethodInvoker)(() =>
            {
                _animbar.Style = animcounter > 0 ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
                _animbar.Visible = (animcounter > 0);
                Application.DoEvents();
                Application.DoEvents();
                Application.DoEvents();
            }));
        }

        private void HideRunningLine()
        {
            if (WWToolbarsManager.Toolbars.Exists(RunningLineToolBarName))
                WWToolbarsManager.Toolbars[RunningLineToolBarName].Visible = false;
        }

        /// <summary>
        /// Builds the three toolbars: the main menu bar in row 0, the main toolbar in row 1, and
        /// the hidden running-line bar docked at the bottom. It also builds the status bar, tray
        /// icon and menu, and timers. The form starts minimized and off the taskbar. The leading
        /// spaces in the status panel texts are what SetStatus keeps as indentation.
        /// BrandingManager.BrandModel must already be loaded here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var toolbar = new UltraToolbar("mainMenu")
                              {
                                  DockedColumn = 0,
                                  DockedRow = 0,
                                  IsMainMenuBar = true,
                                  Text = "Main Menu"
                              };
            var mainToolBar = new UltraToolbar("mainToolBar")
                              {
                                  DockedColumn = 0,
                                  DockedRow = 1,
                                  Text = "Main Toolbar"
                              };
            var runningLineToolBar = new UltraToolbar(RunningLineToolBarName)
                              {
                                  DockedColumn = 0,
                                  DockedPosition = DockedPosition.Bottom,
                                  DockedRow = 1,
                                  Text = RunningLineToolBarName
                              };
            var runningLineToolBarContainer = new ControlContainerTool("RunningLineControlContainerTool");
            var runningLineControlContainerTool = new ControlContainerTool("RunningLineControlContainerTool");
            var manager = new ResourceManager(typeof(MainFrameForm));

            statusBar = new UltraStatusBar();
            _runningLineControl1 = new RunningLineControl();
            _toolTip1 = new ToolTip(components);
            _ApplicationClient_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            WWToolbarsManager = new UltraToolbarsManager(components);
            _ApplicationClient_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            _ApplicationClient_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            _ApplicationClient_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            var buttonLogout = new ImageButton
            {
                Location = new System.Drawing.Point(1, 1),
                Name = "buttonLogout",
                DownImage = Resources.Logout_Pressed,
                HoverImage = Resources.Logout_Hover,
                NormalImage = Resources.Logout_Normal,
                Size = new System.Drawing.Size(53, 28),
                TabIndex = 15,
                TabStop = false
            };
            buttonLogout.Click += buttonLogout_Click;
            var buttonHelp = new ImageButton
            {
                Location = new System.Drawing.Point(1174, 1),
                Name = "buttonHelp",
                DownImage = Resources.Support_f_Pressed,
                HoverImage = Resources.Support_f_Hover,
                NormalImage = Resources.Support_f_Normal,
                Size = new System.Drawing.Size(72, 31),
                TabIndex = 16,
                TabStop = false,
                Visible = false
            };
            buttonHelp.Click += buttonHelp_Click;

            _loginTimer = new Timer(components) { Interval = 500 };
            _autoLogoffTimer = new Timer(components) { Interval = 300000 };
            _idleTimer = new Timer(components) { Interval = 20000 };
            _openWsMenuItem = new ToolStripMenuItem
            {
                Name = "openWSMenuItem",
                Text = "Open " + BrandingManager.BrandModel.ApplicationName
            };
            _openWsMenuItem.Font = new Font(_openWsMenuItem.Font, FontStyle.Bold);
            exitMenuItem = new ToolStripMenuItem
            {
                Name = "exitMenuItem",
                Text = "Exit"
            };
            var exitSeparator = new ToolStripSeparator();

            var notifyMenu = new ContextMenuStrip(components)
            {
                Items =
                {
                    _openWsMenuItem,
                    exitSeparator,
                    exitMenuItem
                },
                Name = "notifyMenu",
            };

            _notifyIcon = new NotifyIcon(components)
            {
                Text = BrandingManager.BrandModel.ApplicationName + "",
                ContextMenuStrip = notifyMenu,
                Visible = true
            };
            _notifyIcon.DoubleClick += openWirelessStandard;

            ((ISupportInitialize)WWToolbarsManager).BeginInit();
            notifyMenu.SuspendLayout();
            SuspendLayout();

            // _runningLineControl1

            _runningLineControl1.BorderStyle = BorderStyle.None;
            _runningLineControl1.Dock = DockStyle.Bottom;
            _runningLineControl1.Font = new Font(@"Verdana", 11f, FontStyle.Regular, GraphicsUnit.Point, 204);
            _runningLineControl1.ForeColor = SystemColors.HotTrack;
            _runningLineControl1.Interval = 150;
            _runningLineControl1.Location = new Point(0, 356);
            _runningLineControl1.Name = "_runningLineControl1";
            _runningLineControl1.Size = new Size(976, 29);
            _runningLineControl1.TabIndex = 9;
            _toolTip1.SetToolTip(_runningLineControl1, "Click on the line to stop/continue animate,\nDouble click to reload messages.\n\nMessages are reloaded every minute.");
            _runningLineControl1.Click += runningLineControl1_Click;
            _runningLineControl1.DoubleClick += runningLineControl1_DoubleClick;

            //_ApplicationClient_Toolbars_Dock_Area_Top
            _ApplicationClient_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            _ApplicationClient_Toolbars_Dock_Area_Top.AlphaBlendMode = AlphaBlendMode.Disabled;
            _ApplicationClient_Toolbars_Dock_Area_Top.BackColor = SystemColors.Control;
            _ApplicationClient_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            _ApplicationClient_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            _ApplicationClient_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
            _ApplicationClient_Toolbars_Dock_Area_Top.Name = "_ApplicationClient_Toolbars_Dock_Area_Top";
            _ApplicationClient_Toolbars_Dock_Area_Top.Size = new Size(976, 36);
            _ApplicationClient_Toolbars_Dock_Area_Top.ToolbarsManager = WWToolbarsManager;

            //WWToolbarsManager
            WWToolbarsManager.AlphaBlendMode = AlphaBlendMode.Disabled;
            WWToolbarsManager.DockWithinContainer = this;
            WWToolbarsManager.LockToolbars = true;
            WWToolbarsManager.MdiMergeable = false;
            WWToolbarsManager.ShowFullMenusDelay = 500;
            WWToolbarsManager.ShowQuickCustomizeButton = false;

            toolbar.Settings.BorderStyleDocked = UIElementBorderStyle.Solid;

            mainToolBar.Settings.CaptionPlacement = TextPlacement.BelowImage;
            mainToolBar.Settings.ToolDisplayStyle = ToolDisplayStyle.ImageAndText;
            mainToolBar.Settings.FillEntireRow = DefaultableBoolean.True;
            mainToolBar.Settings.Appearance.ImageBackground = Resources.BackBig;
            mainToolBar.Settings.Appearance.ForeColor = Color.White;
            mainToolBar.Settings.Appearance.FontData.Name = "Arial";
            mainToolBar.Settings.Appearance.FontData.Bold = DefaultableBoolean.True;
            mainToolBar.Settings.Appearance.FontData.SizeInPoints = 9f;
            mainToolBar.Settings.PaddingBottom = 4;
            mainToolBar.Settings.PaddingTop = 4;

            runningLineToolBar.Settings.AllowCustomize = DefaultableBoolean.False;
            runningLineToolBar.Settings.AllowDockLeft = DefaultableBoolean.False;
            runningLineToolBar.Settings.AllowDockRight = DefaultableBoolean.False;
            runningLineToolBar.Settings.Appearance = new Infragistics.Win.Appearance { BorderColor = SystemColors.ControlText };
            runningLineToolBar.Settings.FillEntireRow = DefaultableBoolean.True;
            runningLineToolBarContainer.CanSetWidth = true;
            runningLineToolBarContainer.Control = _runningLineControl1;
            runningLineToolBar.Tools.AddRange(new ToolBase[] { runningLineToolBarContainer });
            runningLineToolBar.Visible = false;

            WWToolbarsManager.Toolbars.AddRange(new[]
                                                    {
                                                        toolbar,
                                                        mainToolBar,
                                                        runningLineToolBar
                                                    });
            WWToolbarsManager.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;
            WWToolbarsManager.ToolbarSettings.Appearance.ForeColorDisabled = Color.FromArgb(64, 64, 64);

            runningLineControlContainerTool.CanSetWidth = true;
            runningLineControlContainerTool.Control = _runningLineControl1;
            runningLineControlContainerTool.SharedProps.Caption = "RunningLineControlContainerTool";
            runningLineControlContainerTool.VerticalDisplayStyle = VerticalDisplayStyle.Hide;
            WWToolbarsManager.Tools.AddRange(new ToolBase[] { runningLineControlContainerTool });
            WWToolbarsManager.UseLargeImagesOnToolbar = true;

            WWToolbarsManager.AfterToolCloseup += WWToolbarsManager_AfterToolCloseup;
            WWToolbarsManager.PropertyChanged += WWToolbarsManager_PropertyChanged;
            WWToolbarsManager.BeforeToolbarListDropdown += WWToolbarsManager_BeforeToolbarListDropdown;
            WWToolbarsManager.ToolClick += WWToolbarsManager_ToolClick_1;
            WWToolbarsManager.BeforeDisplayMoreItemsDialog += WWToolbarsManager_BeforeDisplayMoreItemsDialog;
            WWToolbarsManager.AfterCustomizeDialogClosed += WWToolbarsManager_AfterCustomizeDialogClosed;

            //_ApplicationClient_Toolbars_Dock_Area_Bottom
            _ApplicationClient_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            _ApplicationClient_Toolbars_Dock_Area_Bottom.AlphaBlendMode = AlphaBlendMode.Disabled;
            _ApplicationClient_Toolbars_Dock_Area_Bottom.BackColor = SystemColors.Control;
            _ApplicationClient_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            _ApplicationClient_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            _ApplicationClient_Toolbars_Dock_Area_Bottom.Location = new Point(0, 385);
            _ApplicationClient_Toolbars_Dock_Area_Bottom.Name = "_ApplicationClient_Toolbars_Dock_Area_Bottom";
            _ApplicationClient_Toolbars_Dock_Area_Bottom.Size = new Size(976, 0);
            _ApplicationClient_Toolbars_Dock_Area_Bottom.ToolbarsManager = WWToolbarsManager;

            //_ApplicationClient_Toolbars_Dock_Area_Left
            _ApplicationClient_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            _ApplicationClient_Toolbars_Dock_Area_Left.AlphaBlendMode = AlphaBlendMode.Disabled;
            _ApplicationClient_Toolbars_Dock_Area_Left.BackColor = SystemColors.Control;
            _ApplicationClient_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            _ApplicationClient_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            _ApplicationClient_Toolbars_Dock_Area_Left.Location = new Point(0, 36);
            _ApplicationClient_Toolbars_Dock_Area_Left.Name = "_ApplicationClient_Toolbars_Dock_Area_Left";
            _ApplicationClient_Toolbars_Dock_Area_Left.Size = new Size(0, 349);
            _ApplicationClient_Toolbars_Dock_Area_Left.ToolbarsManager = WWToolbarsManager;

            //_ApplicationClient_Toolbars_Dock_Area_Right
            _ApplicationClient_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            _ApplicationClient_Toolbars_Dock_Area_Right.AlphaBlendMode = AlphaBlendMode.Disabled;
            _ApplicationClient_Toolbars_Dock_Area_Right.BackColor = SystemColors.Control;
            _ApplicationClient_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            _ApplicationClient_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            _ApplicationClient_Toolbars_Dock_Area_Right.Location = new Point(976, 36);
            _ApplicationClient_Toolbars_Dock_Area_Right.Name = "_ApplicationClient_Toolbars_Dock_Area_Right";
            _ApplicationClient_Toolbars_Dock_Area_Right.Size = new Size(0, 349);
            _ApplicationClient_Toolbars_Dock_Area_Right.ToolbarsManager = WWToolbarsManager;

            //statusBar
            statusBar.Appearance.ImageBackground = Resources.Status_back_3;
            statusBar.Appearance.ImageBackgroundStyle = ImageBackgroundStyle.Tiled;
            statusBar.Appearance.FontData.BoldAsString = "True";
            statusBar.Appearance.FontData.Name = "Arial";
            statusBar.Appearance.FontData.SizeInPoints = 8.6f;
            statusBar.BorderStyle = UIElementBorderStyle.None;
            statusBar.Controls.Add(buttonLogout);
            statusBar.Controls.Add(buttonHelp);
            statusBar.Location = new Point(0, 378);
            statusBar.Name = "statusBar";
            statusBar.Padding = new UIElementMargins(0, 0, 0, 0);
            UltraStatusPanel statusPanel1 = new UltraStatusPanel
            {
                Appearance = { ForeColor = Color.Gray },
                BorderStyle = UIElementBorderStyle.None,
                Key = StatusPanelName.Connection.ToString(),
                Text = "                              Connection:",
                Width = 190
            };

            UltraStatusPanel statusPanel2 = new UltraStatusPanel
            {
                Appearance = { ForeColor = Color.Gray },
                BorderStyle = UIElementBorderStyle.None,
                Key = StatusPanelName.Store.ToString(),
                Text = "                 ",
                Width = 280,
                WrapText = DefaultableBoolean.False,
            };

            UltraStatusPanel statusPanel6 = new UltraStatusPanel
            {
                Appearance = { ForeColor = Color.Gray },
                BorderStyle = UIElementBorderStyle.None,
                Key = StatusPanelName.StoreId.ToString(),
                Text = "                         ",
                Width = 130,
                WrapText = DefaultableBoolean.False
            };

            UltraStatusPanel statusPanel3 = new UltraStatusPanel
            {
                Appearance = { ForeColor = Color.Gray },
                BorderStyle = UIElementBorderStyle.None,
                Key = StatusPanelName.User.ToString(),
                Text = "               User:",
                Width = 245,
                WrapText = DefaultableBoolean.False
            };

            UltraStatusPanel statusPanel4 = new UltraStatusPanel
            {
                Appearance = { ForeColor = Color.Gray },
                BorderStyle = UIElementBorderStyle.None,
                Key = StatusPanelName.ClientId.ToString(),
                Text = "                 Client ID:",
                Width = 175
            };

            UltraStatusPanel statusPanel5 = new UltraStatusPanel
            {
                Appearance = { ForeColor = Color.White },
                BorderStyle = UIElementBorderStyle.None,
                Key = StatusPanelName.Version.ToString(),
                Text = @"V.",
                Width = 80
            };

            //pnlDataTransfer
            UltraStatusPanel statusPanel7 = new UltraStatusPanel
            {
                Key = "pnlDataTransfer",
                Padding = new System.Drawing.Size(0, 0),
            };
            statusPanel7.ProgressBarInfo.Appearance.ForeColor = SystemColors.ControlDarkDark;
            statusPanel7.ProgressBarInfo.Appearance.TextVAlignAsString = "Middle";
            statusPanel7.Width = 120;
            //pnlTaskManager
            UltraStatusPanel statusPanel8 = new UltraStatusPanel
            {
                Key = "pnlTaskManager",
                Padding = new System.Drawing.Size(0, 0),
                Width = 70,
            };

            //pnlLogoutButtonContainer
            UltraStatusPanel statusPanel9 = new UltraStatusPanel
            {
                Control = buttonLogout,
                Key = "pnlLogoutButtonContainer",
                Style = PanelStyle.Control,
                Width = 143
            };

            //pnlSpace
            UltraStatusPanel statusPanel11 = new UltraStatusPanel
            {
                Key = "pnlSpace",
                Padding = new System.Drawing.Size(0, 0),
                Width = 20,
            };

            //pnlHelpButtonContainer
            UltraStatusPanel statusPanel10 = new UltraStatusPanel
            {
                Control = buttonHelp,
                Key = "pnlHelpButtonContainer",
                Style = PanelStyle.Control,
                Width = 111,
            };
            statusBar.Panels.AddRange(new[]
                                          {
                                              statusPanel1,
                                              statusPanel2,
                                              statusPanel6,
                                              statusPanel3,
                                              statusPanel4,
                                              statusPanel5,
                                              statusPanel10,
                                              statusPanel7,
                                              statusPanel8,
                                              statusPanel9,
                                              statusPanel11
                                          });
            statusBar.Size = new Size(1041, 31);
            statusBar.TabIndex = 7;
            statusBar.UseOsThemes = DefaultableBoolean.False;
            statusBar.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Standard;

            // _loginTimer
            _loginTimer.Tick += loginTimer_Tick;

            // _idleTimer
            _idleTimer.Tick += idleTimer_Tick;

            // _autoLogoffTimer
            _autoLogoffTimer.Tick += AutoLogOffTimer_Tick;

            // openWSMenuItem
            _openWsMenuItem.Click += openWirelessStandard;

            // exitMenuItem
            exitMenuItem.Click += exitWirelessStandard;

            AcceptButton = null; // Enter in a screen of the MDI area stays with that screen (the base's btnAccept took it)
            AutoScaleBaseSize = new Size(5, 13);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(976, 409);
            Controls.Add(_runningLineControl1);
            Controls.Add(_ApplicationClient_Toolbars_Dock_Area_Left);
            Controls.Add(_ApplicationClient_Toolbars_Dock_Area_Right);
            Controls.Add(_ApplicationClient_Toolbars_Dock_Area_Top);
            Controls.Add(_ApplicationClient_Toolbars_Dock_Area_Bottom);
            Controls.Add(statusBar);
            Icon = ((Icon)(manager.GetObject("$this.Icon")));
            ShowInTaskbar = false;
            IsMdiContainer = true;
            Name = "MainFrameForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = BrandingManager.BrandModel.ApplicationName + " - Store Management System";
            WindowState = FormWindowState.Minimized;
            Resize += MainFrameForm_Resize;
            Move += MainFrameForm_Move;
            Closing += MainFrameForm_Closing;
            Load += MainFrameForm_Load;
            Shown += MainFrameForm_Shown;
            Closed += MainFrameForm_Closed;
            ((ISupportInitialize)WWToolbarsManager).EndInit();
            notifyMenu.ResumeLayout(false);
            ResumeLayout(false);

        }

        /// <summary>
        /// Answering No cancels the close. Yes fires the logoff action before the form closes.
        /// </summary>
        private void MainFrameForm_Closing(object sender, CancelEventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to exit " + BrandingManager.BrandModel.ApplicationName + "?", BrandingManager.BrandModel.ApplicationName + " Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
            }
            else
            {
                ActionManager.Instance.FireAction("logoff");
            }
        }

        /// <summary>
        /// Any failure while building the widget bar is swallowed, so the form runs without it;
        /// docking is turned off afterwards.
        /// </summary>
        private void InitializeDockPanel()
        {

            try
            {
                var helper = GetWidgetHelper();

                _widgetBar = helper.CreateMainFrameWidgetBar();

                helper.InitializeComponent(this, components, _widgetBar);

                helper.EnableDocking(false);
            }
            catch
            {
                //ignored
            }
        }

        /// <summary>
        /// Tools are copied into an array before looping. The type checks skip dynamic and
        /// favorites tags, whose tags are objects rather than strings and would throw on the string
        /// cast. Every tool whose string tag equals the action id gets its visibility from
        /// IsAccessAllowed.
        /// </summary>
        private void Instance_ActionAccesingChanged(ActionInfo actionInfo)
        {
            var toolsArr = new IKeyedSubObject[WWToolbarsManager.Tools.Count];
            WWToolbarsManager.Tools.CopyTo(toolsArr, 0);
            foreach (var tool in toolsArr)
            {
                var iteratorTool = (ToolBase)tool;
                if ((!(iteratorTool.SharedProps.Tag is DinamicWirelessMenuItem)) &&
                    (!(iteratorTool.SharedProps.Tag is ReportFavorites.FavoritesMenuItem)) &&
                    (((string)iteratorTool.SharedProps.Tag) == actionInfo.ActionID))
                {
                    iteratorTool.SharedProps.Visible = actionInfo.IsAccessAllowed;
                }
            }
        }

        /// <summary>
        /// Same tag match as Instance_ActionAccesingChanged, but it sets Enabled from the event.
        /// </summary>
        private void Instance_ActionEnabledChanged(object sender, ActionEnabledChangedEventArgs e)
        {
            using (var enumerator = WWToolbarsManager.Tools.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var iteratorTool = enumerator.Current;
                    if (!(iteratorTool.SharedProps.Tag is DinamicWirelessMenuItem) &&
                        !(iteratorTool.SharedProps.Tag is ReportFavorites.FavoritesMenuItem) &&
                        (((string)iteratorTool.SharedProps.Tag) == e.ActionID))
                    {
                        iteratorTool.SharedProps.Enabled = e.IsEnable;
                    }
                }
            }
        }

        /// <summary>
        /// Same tag match; it sets each matching tool's caption to the new title.
        /// </summary>
        private void Instance_ActionTitleChanged(ActionInfo actionInfo, string Title)
        {
            var toolsArr = new IKeyedSubObject[WWToolbarsManager.Tools.Count];
            WWToolbarsManager.Tools.CopyTo(toolsArr, 0);
            foreach (var tool in toolsArr)
            {
                var iteratorTool = (ToolBase)tool;
                if ((!(iteratorTool.SharedProps.Tag is DinamicWirelessMenuItem)) &&
                    (!(iteratorTool.SharedProps.Tag is ReportFavorites.FavoritesMenuItem)) &&
                    (((string)iteratorTool.SharedProps.Tag) == actionInfo.ActionID))
                {
                    iteratorTool.SharedProps.Caption = Title;
                }
            }
        }

        /// <summary>
        /// Builds the UI from embedded resources in a fixed order: services, the action map, the
        /// filtered menu, the filtered toolbar, and then action-change subscriptions. Next come
        /// status-bar widgets, progress hooks, configuration callbacks and the running line. The
        /// splash screen is hidden partway through, once the menus exist.
        /// </summary>
        private void MainFrameForm_Load(object sender, EventArgs e)
        {
            Application.EnableVisualStyles();
            _initializeModules();

            // Remote configuration calls get their server service client through the transport
            // facade.
            RemoteBroker.GetServerServiceDelegate = new RemoteBroker.GetServerServiceHandler(TransportFacade.GetWirelessSvcClient<cfg.core.IServerConfigurationManager>);

            // Actions are loaded before any tool exists, because tool clicks and the action-change
            // handlers key on these action ids.
            ActionManager.Instance.InitializeFrom(GetFileFromResource("ValnoLia.Client.Launcher.UserActions.xml"));

            var doc = new XmlDocument();
            doc.LoadXml(GetFileFromResource("ValnoLia.Client.Launcher.Menu.xml"));
            // Top-level menu entries are MenuItem and FavoritesMenuItem nodes directly under Menu.
            var node = doc.SelectNodes("//Menu/MenuItem|//Menu/FavoritesMenuItem");

            var filteredMenuItems = new ArrayList();

            // Drops items of the "activation" module when an extension is present and reports
            // activation disabled. The filter is also handed to CreateFromXml and applied again to
            // each top-level item.
            var k = new Func<WirelessMenuItem, bool>(item =>
            {

                if (Extension != null && "activation".Equals(item.Module))
                {
                    if (!Extension.IsActivationEnabled) return false;
                }

                return true;
            });

            foreach (XmlNode node2 in node)
            {
                var item = WirelessMenuItem.CreateFromXml(node2, k);
                if (k(item)) filteredMenuItems.Add(item);
            }


            foreach (WirelessMenuItem item in filteredMenuItems)
            {
                item.Title = GetLocalizedString(item.Title);
                localizeMenu(item);
                // Each menu item becomes a tool registered in the manager and is then placed on
                // the main menu bar by its key.
                var menusListBarTool = MenuItemConverter.CreateFromWirelessMenuItem(WWToolbarsManager, item);
                WWToolbarsManager.Toolbars["mainMenu"].Tools.AddTool(menusListBarTool.Key);
            }

            WWToolbarsManager.Appearance.BackColor = System.Drawing.Color.FromArgb(170, 170, 170);
            WWToolbarsManager.MenuSettings.ToolAppearance.BackColor = System.Drawing.Color.White;
            WWToolbarsManager.ToolbarSettings.Appearance.ForeColor = System.Drawing.Color.White;
            WWToolbarsManager.ToolbarSettings.Appearance.BorderColor = System.Drawing.Color.White;
            WWToolbarsManager.ToolbarSettings.Appearance.FontData.Name = "Arial";

            ActionManager.Instance.FireAction("DocumentPreInitilizeModule");

            var loadDoc = new XmlDocument();
            loadDoc.LoadXml(GetFileFromResource("ValnoLia.Client.Launcher.ToolBar.xml"));
            var toolButton = loadDoc.SelectNodes("//Toolbar/ToolButton");
            var filteredToolBarButtons = new ArrayList();
            foreach (XmlNode node2 in toolButton)
            {
                var item = WirelessToolBarButton.CreateFromXml(node2);

                // A button is kept when there is no extension, or when the extension's
                // IsFilteredOut returns false for its id.
                if (MainToolbarExtension == null || !MainToolbarExtension.IsFilteredOut(item.ToolBarButtonID))
                    filteredToolBarButtons.Add(item);
            }

            foreach (WirelessToolBarButton w in filteredToolBarButtons)
            {

                w.Title = GetLocalizedString(w.Title);

                var mainToolBarTool = ToolBarItemConverter.CreateFromWirelessToolBarButton(WWToolbarsManager, w);
                WWToolbarsManager.Toolbars["mainToolBar"].Tools.AddTool(mainToolBarTool.Key);
            }

            // Subscribed after all tools exist, so later permission, enable and title changes
            // reach them.
            ActionManager.Instance.ActionEnabledChanged += Instance_ActionEnabledChanged;
            ActionManager.Instance.ActionAccesingChanged += Instance_ActionAccesingChanged;
            ActionManager.Instance.ActionTitleChanged += Instance_ActionTitleChanged;
            // CheckToolbars reads this object at logon; it is built here from the shared dataset.
            ApplicationClient.Instance.workingWithExternalServices = new WorkingWithExternalServices(ApplicationClient.dataset);
            ApplicationClient.Instance.ConnectionState = ConnectionStateType.Connecting;

            // The Window menu's contents are replaced by a single tool that lists the open MDI
            // child windows.
            var mdiWindowsList = new MdiWindowListTool("miMDIWindowList");
            WWToolbarsManager.Tools.Add(mdiWindowsList);
            ((PopupMenuTool)WWToolbarsManager.Toolbars["mainMenu"].Tools["miWindow"]).Tools.Clear();
            ((PopupMenuTool)WWToolbarsManager.Toolbars["mainMenu"].Tools["miWindow"]).Tools.AddTool("miMDIWindowList");

            ApplicationClient.Instance.cltCommunicationManager.CurrentLoginState = LoginState.BeginLogin;

            // The animation is sized to the data-transfer panel's width; the marquee bar takes
            // that panel as a control.
            anim = new AnimationProgress { Size = new Size(statusBar.Panels["pnlDataTransfer"].Width, 20), Started = false };
            _animbar = new ProgressBar { Style = ProgressBarStyle.Marquee, ForeColor = Color.FromArgb(85, 120, 179), Visible = false };
            statusBar.Panels["pnlDataTransfer"].Control = _animbar;
            statusBar.Panels["pnlDataTransfer"].Style = PanelStyle.Control;
            statusBar.Panels["pnlDataTransfer"].Visible = true;
            statusBar.Panels[StatusPanelName.Version.ToString()].Text = string.Format("V. {0}", Config.VersionRelease);

            // Request-queue and remote-call events both drive animcounter and the progress bar.
            RequestQuery.Global.LengthChanged += Global_LengthChanged;
            WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OnBeforeRemoteCall += SessionManager_OnBeforeRemoteCall;
            WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OnAfterRemoteCall += SessionManager_OnAfterRemoteCall;

            // init configuration environment
            ConfigurationEnvironment.IsConnected = IsConnected;
            ConfigurationEnvironment.IsAccessAllowed = ItemPermission;
            ConfigurationEnvironment.EnvironmentChanged = ConfigurationEnvirounmentChanged;

            // for logo
            SalePreferencesPage._showLocationLogo = new ShowLocationLogoDelegate(ShowLogoForm);
            SplashScreen.HideSplashScreen();
            RunningLineObserver.General.RunningLineTextChanged += General_RunningLineTextChanged;
            RunningLineObserver.General.Start();
            
            // With ShowIconInTray on, the tray icon is visible from the start, not only after
            // minimizing.
            if ((bool)Config.GetConfigurationParameter("Additional.ShowIconInTray"))
            {
                _notifyIcon.Icon = Icon;
            }

            // Called once with nulls to set the bar to match the queue's current length.
            Global_LengthChanged(null, null);

            InitializeDockPanel();
            ScalingUtil.ScaleControlFont(statusBar);
        }

        /// <summary>
        /// Number of outstanding remote calls plus the request-queue flag. It is changed under
        /// animcounterLock and read without the lock inside the UI callbacks.
        /// </summary>
        private volatile int animcounter;

        private void SessionManager_OnBeforeRemoteCall(object sender, EventArgs e)
        {
            UpdateRemoteCallCount(1);
        }

        private void SessionManager_OnAfterRemoteCall(object sender, EventArgs e)
        {
            UpdateRemoteCallCount(-1);
        }

        /// <summary>
        /// Adds +1 before and -1 after each remote call, then blocks on Invoke until the bar is
        /// updated on the form's thread. The style changes only when visibility flips. For example,
        /// overlapping calls give 0→1 (shown), 1→2, 2→1 (unchanged) and 1→0 (hidden).
        /// </summary>
        private void UpdateRemoteCallCount(int delta)
        {
            lock (animcounterLock)
            {
                animcounter += delta;
            }

            Invoke((MethodInvoker)(() =>
            {
                bool newAnimState = animcounter > 0;

                if (_animbar.Visible != newAnimState)
                {
                    _animbar.Style = newAnimState ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
                    _animbar.Visible = newAnimState;
                }
            }));
        }

        /// <summary>
        /// When not minimized, records the state to restore later. When minimized while visible,
        /// the taskbar button follows MinimizeToTray. Leaving the taskbar shows the tray icon so
        /// the window can still be reached.
        /// </summary>
        private void MainFrameForm_Move(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized != WindowState)
            {
                _previousState = WindowState;
            }
            else
            {
                if (Visible)
                {
                    ShowInTaskbar = !(bool)Config.GetConfigurationParameter("Additional.MinimizeToTray");

                    if (!ShowInTaskbar)
                    {
                        _notifyIcon.Icon = Icon;
                    }
                }
            }
        }

        private void MainFrameForm_Resize(object sender, EventArgs e)
        {
            _runningLineControl1.Width = Width - 40;

            if (FormWindowState.Minimized != WindowState)
                _previousState = WindowState;
        }

        /// <summary>
        /// A one-shot timer 1.5 s after the form first appears restores the taskbar button and
        /// enables the login timer. 500 ms later that timer maximizes the window and fires login.
        /// </summary>
        private void MainFrameForm_Shown(object sender, EventArgs e)
        {
            var showOnTaskBar = new Timer { Interval = 1500, Enabled = false };

            showOnTaskBar.Tick += delegate
            {
                showOnTaskBar.Stop();

                ShowInTaskbar = true;
                _loginTimer.Enabled = true;
            };

            showOnTaskBar.Start();
        }

        /// <summary>
        /// With the running line off in configuration, the text is cleared and the bar hidden.
        /// Otherwise the same non-empty text arriving while the bar is hidden is taken as the
        /// user's choice to keep it hidden. New text makes the control flash. Scroll speed comes
        /// from RunnerLine.RunnerLineSpeed, and scrolling restarts.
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
                }
                else
                {
                    IfUserHideRunningLine = (_runningLineControl1.Text != string.Empty
                                             && _runningLineControl1.Text == newMessage
                                             && !GetRunnningLineVisibleState());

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

                    var speed = (int)Config.GetConfigurationParameter("RunnerLine.RunnerLineSpeed");
                    _runningLineControl1.ScrollSpeed = speed;

                    ResetTooltip();
                    _runningLineControl1.Start();
                }
            }
        }

        /// <summary>
        /// Setting the same tooltip text again makes the new delay and ShowAlways settings take
        /// effect.
        /// </summary>
        private void ResetTooltip()
        {
            _toolTip1.ShowAlways = true;
            _toolTip1.ReshowDelay = 500;
            _toolTip1.InitialDelay = 500;
            _toolTip1.SetToolTip(_runningLineControl1, _toolTip1.GetToolTip(_runningLineControl1));
        }

        /// <summary>
        /// The bar is visible only when the user has not hidden it and there is text. When the bar
        /// was removed, it is re-created with a new container tool under a GUID key, because the
        /// first container's key may still be registered in the manager.
        /// </summary>
        private void ShowRunningLineToolBar()
        {
            if (WWToolbarsManager.Toolbars.Exists(RunningLineToolBarName))
            {
                WWToolbarsManager.Toolbars[RunningLineToolBarName].Visible =
                                !IfUserHideRunningLine && _runningLineControl1.Text != string.Empty;
            }
            else
            {
                var toolbar = WWToolbarsManager.Toolbars.AddToolbar(RunningLineToolBarName);

                var runningLineControlContainer = new ControlContainerTool(Guid.NewGuid().ToString())
                {
                    Control = _runningLineControl1
                };
                WWToolbarsManager.Tools.Add(runningLineControlContainer);
                toolbar.Tools.AddTool(runningLineControlContainer.Key);
                toolbar.DockedPosition = DockedPosition.Bottom;
                toolbar.Visible = !IfUserHideRunningLine && _runningLineControl1.Text != string.Empty;
            }
        }

        private void ShowSplashScreen()
        {
        }

        /// <summary>
        /// After customization, the running line's visibility is read back as the user's choice.
        /// </summary>
        private void WWToolbarsManager_AfterCustomizeDialogClosed(object sender, EventArgs e)
        {
            if (WWToolbarsManager.Toolbars.Exists(RunningLineToolBarName))
            {
                IfUserHideRunningLine = !WWToolbarsManager.Toolbars[RunningLineToolBarName].Visible;
            }
        }

        private void WWToolbarsManager_AfterToolCloseup(object sender, ToolDropdownEventArgs e)
        {
        }

        private void WWToolbarsManager_BeforeDisplayMoreItemsDialog(object sender, CancelableToolEventArgs e)
        {
        }

        private void WWToolbarsManager_BeforeToolbarListDropdown(object sender,
                                                                 BeforeToolbarListDropdownEventArgs e)
        {
        }

        private void WWToolbarsManager_PropertyChanged(object sender, Infragistics.Win.PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Dispatches on the tool's tag type. A dynamic item holding an online report row opens
        /// that report, and one holding a string opens help. A favorites item opens the favorite.
        /// Any other tag is cast to string and fired as an action id.
        /// </summary>
        private void WWToolbarsManager_ToolClick_1(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.SharedProps.Tag is DinamicWirelessMenuItem)
                switch (((DinamicWirelessMenuItem)e.Tool.SharedProps.Tag).Tag)
                {
                    case global::Service.Facade.Interfaces.OnlineReportDataset.OnlineReportRow tag:
                        OnlineReportMenuCreator.Fire(tag);
                        break;
                    case string tag:
                        OnLineHelpMenuCreator.Fire(tag);
                        break;
                }
            else if (e.Tool.SharedProps.Tag is ReportFavorites.FavoritesMenuItem)
                ReportFavoritesMenuCreator.Fire(e.Tool.SharedProps.Tag as ReportFavorites.FavoritesMenuItem);
            else
                ActionManager.Instance.FireAction((string)e.Tool.SharedProps.Tag);
        }

        /// <summary>
        /// Registers two remote business services with the session manager using URIs from
        /// configuration.
        /// </summary>
        private void _initializeModules()
        {
            _initilizeService(typeof(MelreVex.Wireless.Service.Facade.Interfaces.IEvbeLixService), Config.UriData.EvbeLixServiceUri);
            _initilizeService(typeof(MelreVex.Wireless.Service.Facade.Interfaces.IBillPaymentService), Config.UriData.BillPaymentServiceUri);
        }

        /// <summary>
        /// A registration failure goes to the bug-report handler and returns false.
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

        /// <summary>
        /// Stops the running-line observer so it raises no more events after the form has closed.
        /// </summary>
        private void MainFrameForm_Closed(object sender, EventArgs e)
        {
            RunningLineObserver.General.Stop();
        }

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
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ActionManager.Instance.FireAction("ShowSupportChat");
        }

        /// <summary>
        /// Close sends WM_CLOSE, not the system close command, so the tray Exit item still goes
        /// through the exit confirmation even with CloseToTray on.
        /// </summary>
        private void exitWirelessStandard(object sender, EventArgs e)
        {
            Close();
        }

        private void idleTimer_Tick(object sender, EventArgs e)
        {
            lockWindow();
        }

        /// <summary>
        /// Localizes titles recursively. The "AboutWirelessStandardItem" key becomes "About
        /// &lt;application name&gt;...". Dynamic items, favorites and items with empty titles are
        /// skipped together with their children.
        /// </summary>
        private void localizeMenu(WirelessMenuItem menuItem)
        {
            foreach (WirelessMenuItem item in menuItem.MenuItems)
            {
                if (!(item is DinamicWirelessMenuItem) &&
                    !(item is ReportFavorites.FavoritesMenuItem) &&
                    !string.IsNullOrEmpty(item.Title))
                {
                    if ("AboutWirelessStandardItem" == item.Title)
                    {
                        item.Title = "About " + BrandingManager.BrandModel.ApplicationName + @"...";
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
        /// Logs off only after the loop has been idle since the last input and IsLogOffSystem is
        /// on. Idle processing stops first, so the timers cannot fire again during logoff; the true
        /// argument goes with the logoff action.
        /// </summary>
        private void lockWindow()
        {
            if ((0 != _enteredIdleTicks) &&
                (bool)Config.GetConfigurationParameter("Administration.IsLogOffSystem"))
            {
                stopIdleProcessing();
                ActionManager.Instance.FireAction("logoff", new object[] { true });
            }
        }

        /// <summary>
        /// Disabling the timer first makes login run once. The window is maximized before the login
        /// action fires.
        /// </summary>
        private void loginTimer_Tick()
        {
            _loginTimer.Enabled = false;
            ApplicationClient.ApplicationMainForm.WindowState = FormWindowState.Maximized;
            ActionManager.Instance.FireAction("login");
        }

        /// <summary>
        /// The actual work is posted to the form's thread. Exceptions from BeginInvoke, such as
        /// when no window handle exists, are ignored.
        /// </summary>
        private void loginTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                BeginInvoke(new ThreadStart(loginTimer_Tick));
            }
            catch
            {
                //ignored
            }
        }

        /// <summary>
        /// Runs every 5 minutes. It converts UTC to US Eastern time, using the IANA zone id on Unix
        /// and the Windows id elsewhere, and logs off when the time of day is within 5 minutes of
        /// AutoLogOutTime. For example, "23:00" matches from 22:55 to 23:05. A missing or
        /// unparsable value skips the check.
        /// </summary>
        private void AutoLogOffTimer_Tick(object sender, EventArgs e)
        {
            var currentTime = DateTime.UtcNow;
            var timeZone = TimeZoneInfo.FindSystemTimeZoneById(Environment.OSVersion.Platform == PlatformID.Unix ? "America/New_York" : "Eastern Standard Time");
            var currentEstTime = TimeZoneInfo.ConvertTimeFromUtc(currentTime, timeZone);

            TimeSpan logOffEstTime;
            try
            {
                if (!TimeSpan.TryParse(ServiceHelper.ReturnWebConfigParameter("AutoLogOutTime"), out logOffEstTime))
                {
                    return;
                }
            }
            catch
            {
                return;
            }

            var rangeBeginTime = logOffEstTime.Add(TimeSpan.FromMinutes(5));
            var rangeEndTime = logOffEstTime.Add(TimeSpan.FromMinutes(-5));

            if (rangeEndTime <= currentEstTime.TimeOfDay && currentEstTime.TimeOfDay <= rangeBeginTime)
            {
                stopIdleProcessing();
                ActionManager.Instance.FireAction("logoff", new object[] { true });
            }
        }

        /// <summary>
        /// Restores the saved window state from the tray. The tray icon is hidden again when the
        /// window was off the taskbar and ShowIconInTray is off.
        /// </summary>
        private void openWirelessStandard(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == WindowState)
            {
                WindowState = _previousState;

                if ((!ShowInTaskbar) && (!(bool)Config.GetConfigurationParameter("Additional.ShowIconInTray")))
                {

                    _notifyIcon.Icon = null;
                }
                ShowInTaskbar = true;
            }

            Activate();
            Select();
        }

        /// <summary>
        /// Pausing and resuming the scroll works only while a store is selected (store identity
        /// other than -1).
        /// </summary>
        private void runningLineControl1_Click(object sender, EventArgs e)
        {
            if (ApplicationClient.GetCurrentStoreIdentity() != -1)
            {
                _runningLineControl1.StartStop();
                ResetTooltip();
            }
        }

        private void runningLineControl1_DoubleClick(object sender, EventArgs e)
        {
            RunningLineObserver.General.ForseReload();
        }

        /// <summary>
        /// Public entry that runs startIdleProcessing on the form's thread and waits for it to
        /// finish.
        /// </summary>
        public void StartIdleProcess()
        {
            Invoke(new MethodInvoker(startIdleProcessing));
        }

        /// <summary>
        /// Stops first, so the filter and the Idle handler are never registered twice; a double
        /// Idle subscription would run Application_Idle twice per idle.
        /// </summary>
        private void startIdleProcessing()
        {
            stopIdleProcessing();

            Application.AddMessageFilter(this);

            Application.Idle += Application_Idle;
        }

        /// <summary>
        /// Removes input watching and idle callbacks and stops both log-off timers.
        /// </summary>
        private void stopIdleProcessing()
        {
            Application.RemoveMessageFilter(this);

            Application.Idle -= Application_Idle;

            _idleTimer.Stop();
            _autoLogoffTimer.Stop();
        }

        /// <summary>
        /// Initializes Chromium once per process. Logs go to chromium.log under LogPath at warning
        /// level, with a cache folder unique to this run. Automatic shutdown is turned off because
        /// Main shuts Chromium down itself. Any exception is written to cef_error.log in the
        /// working directory, and false is returned.
        /// </summary>
        private static bool SetupChromium()
        {
            try
            {
                var cefSettings = new CefSettings
                {
                    LogSeverity = LogSeverity.Warning,
                    LogFile = Path.Combine(LogPath, "chromium.log"),
                    CachePath = Path.Combine(CacheFolderPath, Guid.NewGuid().ToString())
                };

                CefSharpSettings.ShutdownOnExit = false;

                cefSettings.CefCommandLineArgs["enable-features"] = "DeclarativeShadowDOM";

                if (Cef.IsInitialized == null || !Cef.IsInitialized.Value)
                {
                    Cef.Initialize(cefSettings);
                }

                CefSharpSettings.ConcurrentTaskExecution = true;

                return true;
            }
            catch (Exception ex)
            {
                File.WriteAllText("cef_error.log", ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Opens the report whose URL path CreateMenuItems stored in the tool's StatusText.
        /// </summary>
        private static void wsReports_toolClick(object sender, ToolClickEventArgs e)
        {
            new SalesProcessComponent().ShowWSReporting(e.Tool.SharedProps.StatusText);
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

        /// <summary>
        /// Matches ToolsCollection.RemoveAt so ShowRuningLine can post the removal with
        /// BeginInvoke.
        /// </summary>
        private delegate void RemoveAtDelegate(int index);

        private class WorldClockApiResponse
        {
            public DateTime CurrentDateTime { get; set; }
        }

        /// <summary>
        /// The local lambda named k in MainFrameForm_Load shadows this method, so menu loading uses
        /// the lambda; both keep the same activation rule.
        /// </summary>
        private bool k(WirelessMenuItem item)
        {
            if (Extension != null && "activation".Equals(item.Module))
            {
                if (!Extension.IsActivationEnabled) return false;
            }

            return true;
        }

        /// <summary>
        /// Lets General_RunningLineTextChanged post ReloadRunningLineMessages with the new text.
        /// </summary>
        private delegate void ReloadRunningLineMessagesDelegate(string runningLineText);

        #endregion
    }
}
