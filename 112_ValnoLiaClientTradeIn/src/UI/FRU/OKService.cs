/*
 * Accepts the confirmation screen when the OK button is clicked by setting the dialog result to OK
 * and closing the form.
 */
using System;

namespace ValnoLia.Client.TradeIn.UI.FRU
{
    /// <summary>
    /// Service Refund & Replace Confirmation OK
    /// </summary>
    class OKService : FRUProcessServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.buttonOK.Click += buttonOK_Click;
        }

        public override void Invoke()
        {
            try
            {
                // The OK result makes the cancel service's closing handler skip its discard
                // prompt.
                Screen.DialogResult = System.Windows.Forms.DialogResult.OK;
                Screen.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Click event
        /// </summary>
        void buttonOK_Click(object sender, EventArgs e)
        {
            Invoke();
        }
    }
}
