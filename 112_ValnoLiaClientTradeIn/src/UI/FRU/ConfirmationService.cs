/*
 * Keeps the account start date picker in step with the account-active check box and copies the
 * picked date into the document. Invoke enables the picker and its label only while the box is
 * checked, then focuses the picker and opens its drop-down; it runs again on each check-state
 * change. Pressing Enter in the picker moves focus to the first missing product field, or to OK
 * once both products are set.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Client.TradeIn.Properties;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.TradeIn.UI.FRU
{
    /// <summary>
    /// TradeInExchange Confirmation Service
    /// </summary>
    class ConfirmationService : FRUProcessServiceBase
    {
        /// <summary>
        /// Initialized
        /// </summary>
        protected override void OnInitialized()
        {
            Screen.checkEditorAccountActive.CheckStateChanged += CheckEditorAccountActive_CheckStateChanged;
            Screen.dateTimeAccountStartDate.ValueChanged += DateTimeAccountStartDate_ValueChanged;
            Screen.dateTimeAccountStartDate.KeyDown += DateTimeAccountStartDate_KeyDown;
        }

        /// <summary>
        /// Invoke
        /// </summary>
        public override void Invoke()
        {
            // Only Checked enables the picker and label; Unchecked or Indeterminate disables both.
            Screen.dateTimeAccountStartDate.Enabled = (Screen.checkEditorAccountActive.CheckState == CheckState.Checked);
            Screen.labelAccountStartDate.Enabled = (Screen.checkEditorAccountActive.CheckState == CheckState.Checked);

            Screen.dateTimeAccountStartDate.Focus();
            Screen.dateTimeAccountStartDate.DropDown();
        }

        /// <summary>
        /// Check event
        /// </summary>
        void CheckEditorAccountActive_CheckStateChanged(object sender, EventArgs e)
        {
            Invoke();
        }

        /// <summary>
        /// Date event
        /// </summary>
        void DateTimeAccountStartDate_ValueChanged(object sender, EventArgs e)
        {
            // A value that is not a DateTime clears AccountDate to null instead of keeping the
            // earlier date.
            if (Screen.dateTimeAccountStartDate.Value is DateTime)
                Document.AccountDate = (DateTime)Screen.dateTimeAccountStartDate.Value;
            else
                Document.AccountDate = null;
        }

        /// <summary>
        /// Date in Time KeyDown
        /// </summary>
        private void DateTimeAccountStartDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Checks run in order, returned product first, then new product; OK gets focus only
            // when both are set and the button is enabled, otherwise focus stays in the picker.
            if (e.KeyCode == Keys.Return)
            {
                if(Document.ProductReturn == null)
                {
                    Screen.textEditorReturnedESNIMEI.Focus();
                    return;
                }

                if (Document.ProductNew == null)
                {
                    Screen.textEditorNewESNIMEI.Focus();
                    return;
                }

                if (Screen.buttonOK.Enabled == true)
                    Screen.buttonOK.Focus();
            }
        }
    }
}
