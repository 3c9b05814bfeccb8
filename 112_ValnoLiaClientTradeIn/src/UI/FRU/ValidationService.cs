/*
 * Keeps the OK button's enabled state in step with the form. It recomputes whenever the
 * account-active box changes and whenever the document reports a change to the returned product,
 * new product or account date.
 */
using System;
using System.Windows.Forms;

namespace ValnoLia.Client.TradeIn.UI.FRU
{
    internal class ValidationService : FRUProcessServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.checkEditorAccountActive.CheckedValueChanged += CheckEditorAccountActive_CheckedValueChanged;
            Document.OnProductReturnChanged += Document_OnProductReturnChanged;
            Document.OnProductNewChanged += Document_OnProductNewChanged;
            Document.OnAccountDateChanged += Document_OnAccountDateChanged;
        }

        /// <summary>
        /// Processes pending messages first. OK is enabled only when the account-active box is
        /// checked, AccountDate holds a DateTime and a returned product is set; the new product is
        /// not part of this test.
        /// </summary>
        public override void Invoke()
        {
            Application.DoEvents();

            if ((Screen.checkEditorAccountActive.CheckState == CheckState.Checked)
                && Document.AccountDate is DateTime
                && Document.ProductReturn is object)
            {
                Screen.buttonOK.Enabled = true;
            }
            else
            {
                Screen.buttonOK.Enabled = false;
            }
        }

        private void CheckEditorAccountActive_CheckedValueChanged(object sender, EventArgs e)
        {
            Invoke();
        }
        private void Document_OnProductReturnChanged(object sender, EventArgs e)
        {
            Invoke();
        }
        private void Document_OnProductNewChanged(object sender, EventArgs e)
        {
            Invoke();
        }
        private void Document_OnAccountDateChanged(object sender, EventArgs e)
        {
            Invoke();
        }
    }
}
