/*
 * Keeps the user in the float adjustment while it would bring the opening amount below zero,
 * showing the error line and a warning. Any new value hides the error line again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValnoLia.Documents.UI;


namespace ValnoLia.Client.POSClosing.Open
{
    class FloatValidatorCancelService : OpenRegisterServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.currencyFloatAdj.Validating += FloatAdj_Validating;
            Screen.currencyFloatAdj.ValueChanged += FloatAdj_ValueChanged;
        }

        /// <summary>
        /// Closes the form with a Cancel result.
        /// </summary>
        public override void Invoke()
        {
            Screen.DialogResult = DialogResult.Cancel;
            Screen.Close();
        }

        private void FloatAdj_Validating(object sender,
            CancelEventArgs e)
        {

            // Skipped while the Cancel button holds focus, so a bad value does not block
            // cancelling.
            if (Screen.buttonCancel.Focused)
            {
                return;
            }

            // A manual count of 50 with an adjustment of -60 gives -10 and is rejected; an
            // adjustment of -50 gives zero and passes.
            if (Document.ManualCount + Screen.currencyFloatAdj.Value < 0)
            {
                Screen.labelErrorLine.Visible = true;
                MessageBox.Show(Screen,
                    Properties.Resources.OpenTotalFloatValidationInfo,
                    WorkspaceCore.MessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
            Screen.labelErrorLine.Visible = false;
        }

        private void FloatAdj_ValueChanged(object sender, EventArgs e)
        {
            Screen.labelErrorLine.Visible = false;
        }
    }
}
