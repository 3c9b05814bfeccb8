using System.Windows.Forms;
using System.Text;

namespace MelreVex.Wireless.Client
{
    /// <summary>
    /// Класс выводящий различные окна сообщений
    /// </summary>
    public class MessageBoxEx
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        private MessageBoxEx()
        {
        }

        /// <summary>
        /// Показ окна с предупреждением
        /// </summary>
        /// <param name="message">Сообщение в окне</param>
        /// <returns>Выбранный пользователем результат</returns>
        public static DialogResult ShowWarning(string message)
        {
            // The one-argument overloads use the application's main form as the owner, so it has
            // to exist before they are called.
            return ShowWarning(WirelessClient.ApplicationClient.ApplicationMainForm, message);
        }

        /// <summary>
        /// Показ окна с предупреждением
        /// </summary>
        /// <param name="ownerForm">Родительская форма</param>
        /// <param name="message">Сообщение в окне</param>
        /// <returns>Выбранный пользователем результат</returns>
        public static DialogResult ShowWarning(Form ownerForm, string message)
        {
            return Show(ownerForm, message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Показ окна с ошибкой
        /// </summary>
        /// <param name="message">Сообщение в окне</param>
        /// <returns>Выбранный пользователем результат</returns>
        public static DialogResult ShowException(string message)
        {
            return ShowException(WirelessClient.ApplicationClient.ApplicationMainForm, message);
        }

        /// <summary>
        /// Показ окна с ошибкой
        /// </summary>
        /// <param name="ownerForm">Родительская форма</param>
        /// <param name="message">Сообщение в окне</param>
        /// <returns>Выбранный пользователем результат</returns>
        public static DialogResult ShowException(Form ownerForm, string message)
        {
            return Show(ownerForm, message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Показ окна с сообщением
        /// </summary>
        /// <param name="ownerForm">Родительская форма</param>
        /// <param name="message">Сообщение в окне</param>
        /// <param name="buttons">Тип кнопок в диалоговом окне</param>
        /// <param name="icon">Иконка в диалоговом окне</param>
        /// <returns>Выбранный пользователем результат</returns>
        private static DialogResult Show(Form ownerForm, string message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // When called off the UI thread the box is shown without an owner, because passing a
            // form from another thread would cross threads.
            if (ownerForm.InvokeRequired)
            {
                // Both branches use the same localized standard caption.
                return MessageBox.Show(message, ResManager.GetString(ResourceMessage.WIRELESS_STANDARD_MESSAGE), buttons,icon);
            }
            else
            {
                return MessageBox.Show(ownerForm, message, ResManager.GetString(ResourceMessage.WIRELESS_STANDARD_MESSAGE), buttons, icon);
            }
        }

        /// <summary>
        /// Вывести сообщение об ошибке, когда надо вывести предупреждение о невозможности выполнения действия пользователем
        /// </summary>
        /// <returns></returns>
        public static DialogResult ShowAccessDeniedException()
        {
            // Access-denied shows as an error box owned by the main form.
            return ShowException(ResManager.GetString(ResourceMessage.WBFRM_ERR_ACCESS_DENIED));
        }
    }

}
