/*
 * Shows a read-only activity log for one commission payment request in two grids, payment states
 * and payments, both bound by the designer to a single dataset. The constructor stores the request
 * and attaches the form to the main application window. On Load, the request goes to the
 * commission reconciliation service, timestamps are converted, and the result is merged into that
 * dataset. Filtering and a selected first row are turned on only for grids that received rows.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using MelreVex.Wireless.Client;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Contract.ComissionReconciliation;
using ValnoLia.Contract.ComissionReconciliation.PaymentManagement;

namespace ValnoLia.Client.ComissionReconciliation.PaymentManagement
{
    public partial class ViewActivityLogScreen : FormBase
    {
        /// <summary>
        /// Held from construction and sent unchanged to ActivityLogGetInfo when the form loads.
        /// </summary>
        private readonly ViewActivityLogRequestSchema request;

        public ViewActivityLogScreen(ViewActivityLogRequestSchema schema)
        {
            this.InitializeComponent();

			// The MDI parent and icon are taken from the running application only outside the
			// designer.
			if (!DesignMode)
			{
                MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
                Icon = WirelessClient.ApplicationClient.ApplicationMainForm.Icon;
            }
            ValnoLia.Documents.UI.Coordinator.FormBase.SetGridStyle(dgPayments);
            ValnoLia.Documents.UI.Coordinator.FormBase.SetGridStyle(dgStatus);
            request = schema;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ViewActivityLogScreen_Load(object sender, EventArgs e)
        {
            // This check sits before the try block, so a missing service client escapes the Load
            // handler instead of being logged.
            var svc = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IComissionReconciliationService>();
            if (null == svc)
            {
                throw new NotImplementedException("Can't find any realization of the comission reconciliation filter service");
            }
            dsActivityLog.Clear();
            try
            {
                var data = svc.ServiceOperation(o => o.ActivityLogGetInfo(request), null);
                foreach (var row in data.ActivationPaymentStatesHistory)
                {
                    // CreatedTS is a string, so it is parsed, shifted to local time and written
                    // back in the current culture's format; an unparsable value throws into the
                    // catch before Merge, leaving both grids empty.
                    row.CreatedTS = DateTime.Parse(row.CreatedTS).ToLocalTime().ToString();
                }
                foreach (var row in data.ActivationPaymentHistory)
                {
                    row.CreatedTS = DateTime.Parse(row.CreatedTS).ToLocalTime().ToString();
                }
                // Marks the rewritten timestamps as unchanged so the merged rows do not carry a
                // Modified state.
                data.AcceptChanges();
                dsActivityLog.Merge(data);
                // Row counts are read after Merge because the grid reflects the bound dataset; an
                // empty grid gets no filter row.
                dgPayments.DisplayLayout.Override.AllowRowFiltering = dgPayments.Rows.Count > 0 ? DefaultableBoolean.True : DefaultableBoolean.False;
				dgPayments.DisplayLayout.Override.FilterUIType = dgPayments.Rows.Count > 0 ? FilterUIType.FilterRow : FilterUIType.Default;
				if (0 < dgPayments.Rows.Count)
				{
					dgPayments.Rows[0].Activated = true;
					dgPayments.Rows[0].Selected = true;
				}
                dgStatus.DisplayLayout.Override.AllowRowFiltering = dgStatus.Rows.Count > 0 ? DefaultableBoolean.True : DefaultableBoolean.False;
                dgStatus.DisplayLayout.Override.FilterUIType = dgStatus.Rows.Count > 0 ? FilterUIType.FilterRow : FilterUIType.Default;
                if (0 < dgStatus.Rows.Count)
                {
                    dgStatus.Rows[0].Activated = true;
                    dgStatus.Rows[0].Selected = true;
                }                
            }
            catch (Exception generalException)
            {
				// Failures are logged and reported, and the form stays open.
				WirelessClient.ApplicationClient.WriteExceptionToLog(generalException);
				MessageBox.Show(this, "The activity log could not be loaded: " + generalException.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
