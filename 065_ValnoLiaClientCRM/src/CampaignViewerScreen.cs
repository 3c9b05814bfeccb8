/*
 * Shows campaign jobs from a CRMFilters dataset in a read-only grid, with toolbar buttons and a
 * right-click popup that dispatch through a ServiceCollection. On Load the grid helper and
 * services are created, "Refresh" and "Resume" are registered under the same keys the toolbar
 * tools use, and Refresh is invoked at once. A tool click looks up the service by the tool's key.
 * Hiding the loading overlay fills the record counter from the grid's row count, while showing it
 * clears the counter.
 */
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Windows.Forms;

namespace ValnoLia.Client.CRM
{
    /// <summary>
    /// The screen to view campaign jobs.
    /// </summary>
    internal partial class CampaignViewerScreen : ValnoLia.Documents.UI.Core.FormBase
    {
        #region Private Fields

        /// <summary>
        /// Stays null until the Load handler runs, so Services returns null before the form has
        /// loaded.
        /// </summary>
        private ServiceCollection _services;
        private ValnoLia.Documents.UI.Core.GridHelper _gridHelper;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the UltraGrid.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Infragistics.Win.UltraWinGrid.UltraGrid Grid => gridCampaigns;

        /// <summary>
        /// To show or hide list loading progress.
        /// </summary>
        public void ShowLoadProgress(bool show)
        {
            this.tableLayoutProgress.Visible = show;
        }

        /// <summary>
        /// The services collection.
        /// </summary>
        public ServiceCollection Services
        {
            get
            {
                return this._services;
            }
        }

        /// <summary>
        /// Creates a new instance of the <see
        /// cref="CampaignViewerScreen">CampaignViewerScreen</see> class.
        /// </summary>
        public CampaignViewerScreen()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Private Event Handlers

        private void CampaignViewerScreen_Load(object sender, EventArgs e)
        {
            this._gridHelper = new ValnoLia.Documents.UI.Core.GridHelper(this.gridCampaigns);
            this._services = new ServiceCollection(this);
            // Attached before any service is added, so each later status change is passed on to
            // the toolbar.
            this._services.ServiceStatusChanged += new System.EventHandler(this.Services_ServiceStatusChanged);
            // These keys must match the toolbar tool keys, because ToolClick passes the tool key
            // straight through as the service name.
            this.Services.Add("Refresh", new CampaignScreen.RefreshService());
            this.Services.Add("Resume", new CampaignScreen.ResumeService());
            this.Services["Refresh"].Invoke();
        }

        private void Services_ServiceStatusChanged(object sender, EventArgs e)
        {
            var service = sender as ServiceBase;
            if (service == null) return;

            ServiceHelper.ToolbarHandlerServiceStatusChanged(
                this.toolbarsManager,
                service);
        }

        private void toolbarsManager_ToolClick(
            object sender,
            Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Only button tools dispatch; other tool kinds are ignored.
            if ((e.Tool as Infragistics.Win.UltraWinToolbars.ButtonTool) == null)
                return;

            string key = e.Tool.Key;

            ServiceHelper.ToolbarHelperInvokeService(this._services, key);
        }

        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The row under the pointer is selected before the popup opens, so its Refresh
                // entry acts beside the clicked row.
                this._gridHelper.SelectRowUnderCursor(e.Location);

                PopupMenuTool popupmenu = this.toolbarsManager.Tools["PopupMenu"] 
                    as PopupMenuTool;

                popupmenu.ShowPopup();
            }
        }

        private void tableLayoutProgress_VisibleChanged(object sender, EventArgs e)
        {
            // While the overlay is visible the counter is blank; once hidden, the grid's row count
            // is formatted with both the singular and plural localized words.
            var counterText = 
                tableLayoutProgress.Visible 
                    ? string.Empty
                    : RecordsCounterHelper.GetFormattedString(
                        this.gridCampaigns.Rows.Count,
                        this.GetLocalizedString("Campaign"),
                        this.GetLocalizedString("Campaigns"));

            this.labelCounter.Text = counterText;
        }
        #endregion
    }
}
