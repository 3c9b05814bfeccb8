/*
 * Opens the reconciliation editor when the View button on the manager form is clicked, once
 * OnInitialized has attached the handler; Invoke can also be called directly.
 */
using System;

namespace ValnoLia.Client.CommissionReconciliationManager.ReconciliationManager
{
    class ViewReconciliationService : ReconciliationManagerServiceBase
    {
        #region Public methods

        public override void Invoke()
        {
            ReconciliationEditorComponent.OpenReconciliationEditor();
        }

        #endregion

        #region Private methods

        protected override void OnInitialized()
        {
            Manager.buttonView.Click += new EventHandler(Button_Click);
        }

        private void Button_Click(object sender, EventArgs e)
        {
            Invoke();
        }

        #endregion
    }
}
