using System.Windows.Forms;

namespace ValnoLia.Client.CommissionReconciliationManager.TemplateManager
{
    /// <summary>
    /// Базовый класс сервиса для менеджера шаблонов.
    /// </summary>
    internal class ManagerServiceBase : ServiceBase
    {
        /// <summary>
        /// Возвращает родительскую форму менеджера шаблонов.
        /// </summary>
        public TemplateManagerForm Manager
        {
            // Null when the owner control is not a TemplateManagerForm; derived services
            // dereference it without checking.
            get { return OwnerControl as TemplateManagerForm; }
        }

        /// <summary>
        /// Конструктор сервиса.
        /// </summary>
        public ManagerServiceBase()
        {
        }
    }
}
