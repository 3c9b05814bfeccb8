/*
 * Handles leaving the confirmation screen without accepting it, asking whether to discard unsaved
 * document changes whether the user cancels through Invoke or closes the form another way. A flag
 * shared by Invoke and the FormClosing handler keeps the question from being asked twice.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Client.TradeIn.Properties;
using ValnoLia.Contract.TradeIn;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.TradeIn.UI.FRU
{
    /// <summary>
    /// Service Refund & Replace Confirmation Cancel
    /// </summary>
    class CancelService : FRUProcessServiceBase
    {
        private bool closeConfirmed;

        protected override void OnInitialized()
        {
            // Hooking FormClosing lets closes that bypass Invoke, such as the window's close box,
            // still reach the discard prompt.
            Screen.FormClosing += new FormClosingEventHandler(Screen_FormClosing);
        }

        public override void Invoke()
        {
            try
            {

                // An unchanged document closes without a prompt; answering No leaves the screen
                // open.
                if (Document.IsChanged)
                    if (MessageBox.Show(Resources.ExitConformation, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                        return;

                // Set before Close because Close raises FormClosing, and without it the handler
                // would ask again.
                closeConfirmed = true;
                Screen.DialogResult = DialogResult.Cancel;
                Screen.Close();               
                // Reset so a later close not made through Invoke is checked again.
                closeConfirmed = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Click event
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Invoke();
        }

        /// <summary>
        /// Close event
        /// </summary>
        void Screen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An OK result or a close already confirmed by Invoke skips the prompt; otherwise a
            // changed document asks, and No cancels the close.
            if (Screen.DialogResult != DialogResult.OK && !closeConfirmed)
                if (Document.IsChanged)
                    if (MessageBox.Show(Resources.ExitConformation, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
        }
    }
}
