using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using ValnoLia.Documents.UI.Core;

using ValnoLia.Contract.CommissionReconciliationManager;

namespace ValnoLia.Client.CommissionReconciliationManager.TemplateManager
{
    /// <summary>
    /// Сервис инициирования работы с выделенным шаблоном. 
    /// </summary>
    internal class OKService: ManagerServiceBase
    {
        /// <summary>
        /// Объект осуществления работы с таблицей шаблонов.
        /// </summary>
        private GridHelper _gridHelper;


        /// <summary>
        /// Обработчик сервиса по окончании декодификации.
        /// </summary>
        protected override void OnInitialized()
        {
            _gridHelper = new GridHelper(Manager.gridTemplates);

            Manager.buttonOK.Click += buttonOK_Click;
            Manager.gridTemplates.AfterSelectChange += Grid_AfterSelectChange;
        }

        /// <summary>
        /// Инициирует работу с выделенным шаблоном. 
        /// </summary>
        public override void Invoke()
        {
            UltraGridRow row = _gridHelper.GetSelectedRow();
            if (row == null)
            {
                return;
            }

            TemplateShort template = row.ListObject as TemplateShort;
            if (null == template)
            {
                return;
            }
            try
            {
                // Failing to mark the template as default is ignored; the selection is still
                // returned to the caller.
                ReconcileManager.SetIsDefaultTemplate(template.Id);
            }
            catch (Exception)
            {
            }
            // Set before Close so ChooseTemplate can read it once the window's handle is gone.
            Manager.SelectedTemplate = template;
            Manager.DialogResult = DialogResult.OK;
            Manager.Close();
        }

        /// <summary>
        /// Обработчик нажатия кнопки OK.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            Invoke();
        }

        /// <summary>
        /// Обработчик события смены выделенных строк в списке шаблонов.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            Manager.buttonOK.Enabled = _gridHelper.GetSelectedRow() != null;
        }
    }
}
