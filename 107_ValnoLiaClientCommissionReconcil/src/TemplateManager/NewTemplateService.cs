using System;

using System.Windows.Forms;

using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;

using ValnoLia.Contract.CommissionReconciliationManager;

namespace ValnoLia.Client.CommissionReconciliationManager.TemplateManager
{
    /// <summary>
    /// Сервис создания нового шаблона.
    /// </summary>
    internal class NewTemplateService : ManagerServiceBase
    {
        private GridHelper _gridHelper;

        /// <summary>
        /// Обработчик сервиса по окончании декодификации.
        /// </summary>
        protected override void OnInitialized()
        {
            _gridHelper = new GridHelper(Manager.gridTemplates);

            if (!IsPermitted())
            {
                Status = ServiceStatuses.Disable;
            }
        }

        /// <summary>
        /// Создает новый шаблон и открывает его в редакторе.
        /// </summary>
        public override void Invoke()
        {
            Template template = ReconcileManager.GetNewTemplate();
            // The new template is updated before the editor opens, so it exists whatever the
            // editor result; the list is then refreshed regardless.
            template.Update();
            TemplateEditorComponent.OpenTemplateEditor(template);
            Editor_DocumentSaved();
        }

        /// <summary>
        /// Обработчик события сохранения шаблона редактором.
        /// </summary>
        private void Editor_DocumentSaved()
        {
            // Выполняем обновление списка шаблонов
            try
            {
                // Refresh loads on a background thread; the first-row jump runs once the
                // Refresh service becomes enabled again.
                Manager.Services.ServiceStatusChanged -= Services_ServiceStatusChanged;
                Manager.Services.ServiceStatusChanged += Services_ServiceStatusChanged;
                Manager.Services["Refresh"].Invoke();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        private void Services_ServiceStatusChanged(object sender, EventArgs e)
        {
            var service = sender as ServiceBase;
            if (null == service)
            {
                return;
            }

            if (service.Key == "Refresh" && service.Status == ServiceStatuses.Enable)
            {
                Manager.Services.ServiceStatusChanged -= Services_ServiceStatusChanged;
                Application.DoEvents();
                Manager.gridTemplates.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.FirstRowInGrid);
            }
        }
    }
}
