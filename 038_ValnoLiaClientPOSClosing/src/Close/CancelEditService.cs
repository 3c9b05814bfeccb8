/*
 * Invoke closes the edit screen with a Cancel result. Every close whose result is not OK first
 * asks a Yes/No question, and answering No cancels the close and keeps the screen open.
 */
using System.Windows.Forms;
using ValnoLia.Client.POSClosing.Properties;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.POSClosing.Close
{
    class CancelEditService : EditRegisterServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.FormClosing += Screen_FormClosing;
        }

        public override void Invoke()
        {
            Screen.DialogResult = DialogResult.Cancel;
            Screen.Close();
        }

        void Screen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Screen.DialogResult == DialogResult.OK)
            {
                // OKEditService sets OK only after a successful save, so closing after a save
                // skips the prompt.
                return;
            }

            if (MessageBox.Show(Screen, Resources.ClosingPrompt, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }
        }
    }
}
