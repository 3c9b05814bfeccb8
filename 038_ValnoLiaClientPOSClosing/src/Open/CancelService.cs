/*
 * Lets the user abandon opening the register: the Cancel button closes the form with a Cancel
 * result, and any close not marked OK asks for confirmation first.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.POSClosing.Open
{
    class CancelService : OpenRegisterServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.FormClosing += Screen_FormClosing;
            Screen.buttonCancel.Click += Cancel_Click;
        }

        public override void Invoke()
        {            
            Screen.DialogResult = DialogResult.Cancel;
            Screen.Close();
        }

        private void Screen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes that follow a successful save set OK beforehand and skip the prompt.
            if (Screen.DialogResult == DialogResult.OK) 
            {
                return;
            }

            if (MessageBox.Show(Screen, Properties.Resources.ClosingPrompt,
                WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            // After Cancel is clicked, the float editor no longer raises validation, so its check
            // cannot block the close.
            Screen.currencyFloatAdj.CausesValidation = false;
        }
    }
}
