/*
 * Opens the dispute manager screen for commission payments, but only after the shown permission
 * check passes. Otherwise it returns without any action.
 */
using System.Windows.Forms;
using ValnoLia.Client.ComissionReconciliation.PaymentManagement;

namespace ValnoLia.Client.ComissionReconciliation
{
   public class ComissionReconciliationComponent
    {
       public void ShowCommissionPaymentManager()
       {
           if (!WirelessClient.ApplicationClient.CheckPermission("M014A007", true))
               return;

           DisputeManagerScreen screen = new DisputeManagerScreen();
           screen.Show();

       }
    }
}
