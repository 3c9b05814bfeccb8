using System.Windows.Forms;

using ValnoLia.Documents.UI.Core;

using ValnoLia.Contract.CommissionReconciliationManager;

namespace ValnoLia.Client.CommissionReconciliationManager
{
    /// <summary>
    /// Компонент открытия формы менеджера шаблонов.
    /// </summary>
    public class TemplateManagerComponent
    {
        /// <summary>
        /// Метод открытия формы менеджера шаблонов.
        /// </summary>
        public static void OpenTemplateManager()
        {
            new TemplateManagerForm()
            {
                Mode = TemplateManagerForm.ManagerMode.Manager
            }.Show();
        }

        /// <summary>
        /// Метод открытия формы менеджера шаблонов в режиме выбора шаблона.
        /// </summary>
        public static TemplateShort ChooseTemplate()
        {
            // Chooser mode shows the form modelessly and then pumps messages below, so the caller
            // blocks until the window is gone while the rest of the UI stays responsive.
            var wnd = new TemplateManagerForm();
            wnd.Mode = TemplateManagerForm.ManagerMode.Chooser;
            wnd.Show();
            // The loop ends when the form's handle is destroyed on close; SelectedTemplate is read
            // after that, so it must still be valid on a closed form.
            while (wnd.IsHandleCreated)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }

            return wnd.SelectedTemplate;
        }
    }
}
