/*
 * Deletes the template in the selected row of the manager's template grid after the user confirms,
 * then reruns the manager's "Refresh" service. The service starts disabled, and each selection
 * change enables it only while a row is selected. Invoke re-checks the row and its bound
 * TemplateShort before it asks.
 */
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;

using ValnoLia.Contract.CommissionReconciliationManager;

namespace ValnoLia.Client.CommissionReconciliationManager.TemplateManager
{
    /// <summary>
    /// Сервис удаления выделенного шаблона.
    /// </summary>
    internal class DeleteTemplateService : ManagerServiceBase
    {
        private GridHelper _gridHelper;

        /// <summary>
        /// Обработчик сервиса по окончании декодификации.
        /// </summary>
        protected override void OnInitialized()
        {
            // The helper wraps the manager's template grid and is shared by Invoke and the
            // selection handler.
            _gridHelper = new GridHelper(Manager.gridTemplates);

            Manager.gridTemplates.AfterSelectChange += new AfterSelectChangeEventHandler(Grid_AfterSelectChange);

            Status = ServiceStatuses.Disable;

            if (!IsPermitted())
            {
                Status = ServiceStatuses.Disable;
            }
        }

        /// <summary>
        /// Удаляет выделенный шаблон после подтверждения.
        /// </summary>
        public override void Invoke()
        {
            UltraGridRow row = _gridHelper.GetSelectedRow();
            if (row == null)
            {
                return;
            }

            // A row whose bound object is not a TemplateShort is ignored without any message.
            TemplateShort template = row.ListObject as TemplateShort;
            if (template == null)
            {
                return;
            }

            // Any answer other than Yes leaves the template untouched.
            if (MessageBox.Show(Properties.Resources.DeleteTemplateConfirmation, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            ReconcileManager.DeleteTemplate(template.Id);

            // The service is looked up by its key in the manager's service collection, so that key
            // must be registered.
            Manager.Services["Refresh"].Invoke();

            // Lets queued window messages run before returning to the caller.
            Application.DoEvents();
        }

        /// <summary>
        /// Обработчик события смены выделенных строк в списке шаблонов.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Keeps the service enabled only while the grid has a selected row.
            Status = _gridHelper.GetSelectedRow() != null ? ServiceStatuses.Enable : ServiceStatuses.Disable;
        }
    }
}
