/*
 * Opens the reconciliation manager form from a static entry point.
 */
using ValnoLia.Client.CommissionReconciliationManager;

namespace ValnoLia.Client.CommissionReconciliationManager
{
    public class ReconciliationManagerComponent
    {
        #region Methods :

        /// <summary>
        /// Opens a template editor for uploading reconciliation
        /// </summary>
        public static void OpenTemplateEditor()
        {
            ReconciliationManagerForm form = new ReconciliationManagerForm();
            // Show is modeless, so the method returns at once while the form stays open.
            form.Show();
        }

        #endregion
    }

}
