/*
 * Closes the denomination dialog with an OK result on button click; DenominationEditService then
 * writes the counted total into the cash row's ManualCount.
 */
using System;
using System.Windows.Forms;

namespace ValnoLia.Client.POSClosing.Denomination
{
    class OKService : DenominationCountServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.buttonOK.Click += buttonOK_Click;
        }

        public override void Invoke()
        {
            Screen.DialogResult = DialogResult.OK;
            Screen.Close();
        }

        void buttonOK_Click(object sender, EventArgs e)
        {
            Invoke();
        }
    }
}
