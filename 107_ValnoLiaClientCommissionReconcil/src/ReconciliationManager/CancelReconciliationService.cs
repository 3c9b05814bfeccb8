/*
 * Asks the user to confirm, then cancels the reconciliation and refreshes the displayed status
 * through the shared service registry. OnInitialized attaches both cancel buttons on the manager
 * form to the same handler, so either button leads to the same confirmation and cancel path.
 */
using System;
using ValnoLia.Documents.UI;
using ValnoLia.Client.CommissionReconciliationManager.Properties;
using System.Windows.Forms;

namespace ValnoLia.Client.CommissionReconciliationManager.ReconciliationManager
{
    class CancelReconciliationService : ReconciliationManagerServiceBase
    {
        #region Public methods

        public override void Invoke()
        {
            if (MessageBox.Show(Manager, Resources.ReconcileCancellingQuestion, WorkspaceCore.MessageBoxCaption,
                                             MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            ReconcileManager.CancelReconciliation();
            // Runs the service registered under this key after the cancel call, so the form can
            // pick up the new state; the key must match a registered service.
            Services["StatusManager"].Invoke();
        }

        #endregion

        #region Private methods

        protected override void OnInitialized()
        {
            Manager.buttonCancel.Click += new EventHandler(Button_Click);
            Manager.buttonCancelProcessing.Click += new EventHandler(Button_Click);
        }

        private void Button_Click(object sender, EventArgs e)
        {
            Invoke();
        }

        #endregion



    }
}
