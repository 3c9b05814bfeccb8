/*
 * Opens the template in the selected grid row in the template editor and reruns the manager's
 * "Refresh" service when the editor returns a non-null result. As with deletion, the service
 * starts disabled and is enabled only while a row is selected. A double-click on a row acts
 * according to the manager's mode. In Manager mode it edits, but only when the service is enabled.
 * In Chooser mode it runs the "OK" service instead, so the same gesture picks the template.
 */
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using ValnoLia.Documents.UI.Core;

using ValnoLia.Contract.CommissionReconciliationManager;

namespace ValnoLia.Client.CommissionReconciliationManager.TemplateManager
{
    /// <summary>
    /// Сервис редактирования данных выделенного шаблона.
    /// </summary>
    internal class EditTemplateService : ManagerServiceBase
    {
        /// <summary>
        /// Wraps the template grid for reading the selected row.
        /// </summary>
        private GridHelper _gridHelper;

        /// <summary>
        /// Обработчик сервиса по окончании декодификации.
        /// </summary>
        protected override void OnInitialized()
        {
            _gridHelper = new GridHelper(Manager.gridTemplates);

            Manager.gridTemplates.AfterSelectChange += new AfterSelectChangeEventHandler(Grid_AfterSelectChange);
            // A double-click is routed through Grid_DoubleClickRow, which chooses the action by
            // manager mode.
            Manager.gridTemplates.DoubleClickRow += new DoubleClickRowEventHandler(Grid_DoubleClickRow);

            Status = ServiceStatuses.Disable;

            if (!IsPermitted())
            {
                Status = ServiceStatuses.Disable;
            }
        }

        /// <summary>
        /// Выполняет редактирование выделенного шаблона.
        /// </summary>
        public override void Invoke()
        {
            UltraGridRow row = _gridHelper.GetSelectedRow();
            if (row == null)
            {
                return;
            }

            TemplateShort template = row.ListObject as TemplateShort;
            if (template == null)
            {
                return;
            }

            // The grid row holds only a TemplateShort, so the full template is read by its id
            // before editing. A null editor result skips the refresh.
            if (TemplateEditorComponent.OpenTemplateEditor(ReconcileManager.ReadTemplate(template.Id)) != null)
            {
                Manager.Services["Refresh"].Invoke();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Обработчик события смены выделенных строк в списке шаблонов.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Selection changes drive the enabled state that the double-click handler checks.
            Status = _gridHelper.GetSelectedRow() != null ? ServiceStatuses.Enable : ServiceStatuses.Disable;
        }

        /// <summary>
        /// Обработчик двойного щелчка по строке в таблице шаблонов.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            switch (Manager.Mode)
            {
                case TemplateManagerForm.ManagerMode.Manager:
                    // A double-click cannot bypass the disabled state, because Invoke runs only
                    // when the status is enabled.
                    if (ServiceStatusesHelper.IsEnabled(Status))
                    {
                        Invoke();
                    }
                    break;
                case TemplateManagerForm.ManagerMode.Chooser:
                    // In Chooser mode a double-click selects the template and closes the form
                    // through the OK service.
                    Manager.Services["OK"].Invoke();
                    break;
            }
        }
    }
}
