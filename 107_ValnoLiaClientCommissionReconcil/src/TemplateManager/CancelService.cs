using System;

using System.Windows.Forms;

namespace ValnoLia.Client.CommissionReconciliationManager.TemplateManager
{
    /// <summary>
    /// Сервис закрытия формы со сбросом выбранного шаблона.
    /// </summary>
    internal class CancelService : ManagerServiceBase
    {
        /// <summary>
        /// Обработчик сервиса по окончании декодификации.
        /// </summary>
        protected override void OnInitialized()
        {
            Manager.buttonCancel.Click += buttonCancel_Click;
        }

        /// <summary>
        /// Сбрасывает выбранный шаблон и закрывает форму менеджера. 
        /// </summary>
        public override void Invoke()
        {
            // Cleared so ChooseTemplate returns null on cancel.
            Manager.SelectedTemplate = null;
            Manager.DialogResult = DialogResult.Cancel;
            Manager.Close();
        }

        /// <summary>
        /// Обработчик нажатия кнопки отмены.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Invoke();
        }
    }
}
