/*
 * Creates a new customer list by opening the filter wizard with ID -1, then refreshes the grid and
 * moves to its last row once loading ends. The refresh loads on a worker thread, so the service
 * listens for the page's service status changes and acts when "Refresh" reports Enable again.
 */
using System;
using ValnoLia.Client.CRM.FilterScreen;
using ValnoLia.CRM.Contract;
using ValnoLia.Documents.UI;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;

namespace ValnoLia.Client.CRM.MainScreen
{
    internal class NewFilterService : CustomerListServiceBase
    {
		protected override void OnInitialized()
        {
            // Needs no selected row, unlike the other list services; it is disabled only when
            // IsPermitted returns false.
            if (!IsPermitted())
            {
                Status = ServiceStatuses.Disable;
            }
        }
        public override void Invoke()
        {
            var crm = new CRMComponent();

            if (crm.OpenFilterWizard(-1))
            {
                try
                {
                    // Subscribed before the refresh is invoked, so the Enable status that Refresh
                    // sets after loading cannot be missed.
                    Page.Services.ServiceStatusChanged += Services_ServiceStatusChanged;
                    Page.Services["Refresh"].Invoke();
                }
                catch(Exception ex)
                {
                    WorkspaceCore.HandleException(ex);
                }
            }
        }

        private void Services_ServiceStatusChanged(object sender, EventArgs e)
        {
            var service = sender as ServiceBase;

            if (service == null)
                return;

            if (service.Key == "Refresh" && service.Status == ServiceStatuses.Enable)
            {
                // Unsubscribes at the first match, so later refreshes do not jump to the last row
                // again.
                Page.Services.ServiceStatusChanged -= Services_ServiceStatusChanged;
                // Lets pending UI messages run before the grid moves to its last row.
                Application.DoEvents();
                Page.Grid.PerformAction(UltraGridAction.LastRowInGrid);
            }

        }
    }
}
