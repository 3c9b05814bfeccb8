/*
 * Opens the application's screens, reports and dialogs, one public method per entry point, and the
 * class keeps no state of its own. Most methods build a form, passing ApplicationClient.Instance
 * where the form takes the client, and call Show so the form runs modelessly. Any exception from
 * building or showing the form goes to WorkspaceCore.HandleException instead of reaching the
 * caller. The work-center entries each create a WorkCenterForm from a pair of integers, several of
 * them through ShowInventoryWorkCenterInternal. Two entries check something before opening
 * anything: the purchase-order entry reads an external-service setting, and the document finder
 * checks a permission.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using MelreVex.Wireless.Client;

using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Documents.UI.Components.Document.Products;
using ValnoLia.Documents.UI.Components.Document.ReturnToVendor;
using ValnoLia.Documents.UI.Components.WorkCenter;
using ValnoLia.Documents.UI.Forms;
using ValnoLia.Documents.UI.Components.Document.PO;
using ValnoLia.Documents.Processes.PurchaseOrder;
using WirelessClient;
using ValnoLia.BinRuleManager.Contract;
using ValnoLia.Documents.UI.Components.Document.Sale;


namespace ValnoLia.Documents.UI
{
    /// <summary>
    /// Mixes static and instance methods, so the instance entries need an object of this class
    /// while the static ones are called on the type; neither kind reads any instance data.
    /// </summary>
    class ClientActivator
    {
        public static void BarCodeLabels()
        {
            try
            {
                // The label screen takes the shared client instance; because Show does not block,
                // this method returns as soon as the window opens.
                ProductLabelsScreen productLabelScreen = new ProductLabelsScreen(
                    ApplicationClient.Instance);
                productLabelScreen.Show();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
        /// <summary>
        /// Builds the form directly with the pair (1, 1), the same arguments the purchase-order
        /// fallback passes through ShowInventoryWorkCenterInternal.
        /// </summary>
        public void ShowInventoryWorkCenter()
        {
            try
            {
                WorkCenterForm workCenterForm = new WorkCenterForm(1, 1);
                workCenterForm.Show();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
        /// <summary>
        /// Passes (2, 11) as the work-center and process arguments; it is the only entry in this
        /// class whose first value is not 1.
        /// </summary>
        public void ShowCommissionWorkCenter()
        {
            try
            {
                WorkCenterForm form = new WorkCenterForm(2, 11);
                form.Show();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        public void ShowInventoryWorkCenterPurchaseOrder()
        {
            // All three tests must pass, and they short-circuit, so the property is read only when
            // the service is installed and activated. If the property is "True" or "true", the
            // action fires. If it is "false", or a value like "yes" that TryParse rejects, or the
            // service is missing, the code falls back to the work-center form.
            if (ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("WEB_BACKOFFICE") && Boolean.TryParse(ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("WEB_BACKOFFICE", "WEB_PO"), out bool value) && value)
            {
                // The action name is handed to ActionManager, which decides what opens; no
                // WorkCenterForm is created on this path.
                ActionManager.Instance.FireAction("ShowPOApp");
            }
            else
            {
                // Fallback path, which opens the same work-center form as ShowInventoryWorkCenter.
                ShowInventoryWorkCenterInternal(1, 1);
            }
        }
        public void ShowInventoryWorkCenterReturnToVendor()
        {
            ShowInventoryWorkCenterInternal(1, 3);
        }
        /// <summary>
        /// The form is created by type through TaskManager rather than built and shown here. There
        /// is no local try/catch, so an exception from CreateForm reaches the caller.
        /// </summary>
        public void ShowRMAReconciliation()
        {
            TaskManager.Instance.CreateForm(typeof(RMAReconciliationScreen));
        }
        public void ShowInventoryWorkCenterStoreTransfer()
        {
            ShowInventoryWorkCenterInternal(1, 8);
        }
        public void ShowInventoryWorkCenterInventoryAdjustment()
        {
            ShowInventoryWorkCenterInternal(1, 6);
        }
        /// <summary>
        /// Shared by the inventory entries. A failure while building or showing the form is
        /// reported through HandleException, so callers never see it.
        /// </summary>
        public void ShowInventoryWorkCenterInternal(int workCenterId, int processId)
        {
            try
            {
                WorkCenterForm workCenterForm =
                    new WorkCenterForm(workCenterId, processId);
                workCenterForm.Show();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
        public static void ShowDocumentEditor()
        {
            try
            {
                WirelessDocumentSimpleForm documentformSimple = new WirelessDocumentSimpleForm();
                documentformSimple.Show();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
        public static void ShowDocumentFinder()
        {
            try
            {
                // Any permission state other than Enabled counts as denied, and the user sees the
                // access-denied message instead of the finder.
                if (ApplicationClient.ItemPermission("M029") != wscommon.Accessible.Enabled)
                {
                    MelreVex.Wireless.Client.MessageBoxEx.ShowAccessDeniedException();
                    // Returning here means no form is constructed when access is denied.
                    return;
                }
                ValnoLia.Documents.UI.Components.DocFinder.DocFinderForm df = new ValnoLia.Documents.UI.Components.DocFinder.DocFinderForm();

                df.Show();
            }
            catch (Exception e)
            {
                WorkspaceCore.HandleException(e);
            }
        }
        public static void ProbiReport()
        {
            try
            {
                // The report is chosen by a fixed GUID passed to ShowReport, while the other
                // report entries construct their own form types.
                DocumentReport.ShowReport(new Guid("{132CB1E3-7EF2-4DF3-A6A7-AC075EFEEF27}"));
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
        public static void InventoryOverviewReport()
        {
            try
            {
                InventoryOverviewReport form = new InventoryOverviewReport(ApplicationClient.Instance);
                form.Show();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
        public static void SerialItemTrackingReport()
        {
            try
            {
                SerialItemTrackingReport form = new SerialItemTrackingReport(ApplicationClient.Instance);
                form.Show();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
        public static void SalesTransactionReport()
        {
            try
            {
                SalesTransactionReport form = new SalesTransactionReport(ApplicationClient.Instance);
                form.Show();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
        public static void SalesTransactionDetailReport()
        {
            try
            {
                SalesTransactionDetailReport form = new SalesTransactionDetailReport(ApplicationClient.Instance);
                form.Show();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
        public static void CashRegisterReconciliationReport()
        {
            try
            {
                CashRegisterReconciliationReport form = new CashRegisterReconciliationReport(ApplicationClient.Instance);
                form.Show();
            }
            catch(Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
        public static void CashRegisterTransactionReport()
        {
            try
            {
                CashRegisterTransactionReport form = new CashRegisterTransactionReport(ApplicationClient.Instance);
                form.Show();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
        public static void CreditCardTransactionHistoryReport()
        {
            try
            {
                CreditCardTransactionHistoryReport form = new CreditCardTransactionHistoryReport(ApplicationClient.Instance);
                form.Show();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
        public static void ShowReturnChooserForm()
        {
            try
            {
                object documentReturned;
                // ShowDialog blocks, with the workspace MDI parent as owner, and hands back the
                // chosen object through the out parameter; nothing further happens unless the
                // result is OK.
                if (RegularFormFactory.ShowDialog(typeof(CustomerReceiptChooserDocument), out documentReturned, WorkspaceCore.MdiParent) == DialogResult.OK)
                {
                    MessageBox.Show("OK");
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
        /// <summary>
        /// Only writes a trace line when the workspace MDI parent already exists; when it is null,
        /// the method does nothing.
        /// </summary>
        public static void PreInitialize()
        {
            if (WorkspaceCore.MdiParent != null)
                Trace.WriteLine("Workspace already initilized");
        }
        public static void SubDealerPayOutReport()
        {
            try
            {
                SubDealerCommissionPayOut form = new SubDealerCommissionPayOut(ApplicationClient.Instance);
                form.Show();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
    }
}
