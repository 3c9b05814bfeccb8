using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Client.JalneLor.WebBrowser;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Client.JalneLor
{
	/// <summary>
	/// The JalneLor web site, opened for one scanned MEID. Its services log in, take the data the
	/// site hands back, navigate and log out on closing; the toolbar mirrors their statuses.
	/// </summary>
	internal partial class WebBrowserScreen : FormBase
	{
		#region Fields

		private ServiceCollection _services;
		private readonly WebBrowserSiteDocument _document = new WebBrowserSiteDocument();

		#endregion

		#region Constructors

		public WebBrowserScreen(string meid)
		{
			InitializeComponent();
			_document.MEID = meid;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Receives the activation data the site hands back.
		/// </summary>
		public IJalneLor Handler { get; set; }

		/// <summary>
		/// The MEID the site is opened for.
		/// </summary>
		public WebBrowserSiteDocument Document
		{
			get { return _document; }
		}

		public System.Windows.Forms.WebBrowser WebBrowser
		{
			get { return webBrowser; }
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Initialize is invoked only after every service is registered, so it navigates with all
		/// of them listening to the browser.
		/// </summary>
		private void InitializeServices()
		{
			_services = new ServiceCollection(this);
			_services.ServiceStatusChanged += new EventHandler(services_ServiceStatusChanged);
			_services.Add("Initialize", new InitializeService());
			_services.Add("ProcessData", new ProcessDataService());
			_services.Add("GoBack", new GoBackService());
			_services.Add("GoForward", new GoForwardService());
			_services.Add("Refresh", new RefreshService());
			_services.Add("StopLoading", new StopLoadingService());
			_services.Add("BusyProgress", new BusyProgressService());
			_services.Add("Logout", new LogoutService());

			UpdateTools();

			_services["Initialize"].Invoke();
		}

		/// <summary>
		/// Mirrors the status of every service onto its tool.
		/// </summary>
		private void UpdateTools()
		{
			foreach (ServiceBase service in _services.Values)
			{
				ServiceHelper.ToolbarHandlerServiceStatusChanged(toolbarsManager, service);
			}
		}

		#endregion

		#region Event handling

		private void WebBrowserScreen_Load(object sender, EventArgs e)
		{
			InitializeServices();
		}

		private void services_ServiceStatusChanged(object sender, EventArgs e)
		{
			ServiceHelper.ToolbarHandlerServiceStatusChanged(toolbarsManager, sender as ServiceBase);
		}

		/// <summary>
		/// Refresh has no status of its own (it follows the loaded document), so the tools are
		/// brought up to date whenever a page has loaded.
		/// </summary>
		private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			UpdateTools();
		}

		private void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			ServiceHelper.ToolbarHelperInvokeService(_services, e.Tool.Key);
		}

		#endregion
	}
}
