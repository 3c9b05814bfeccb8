/*
 * Closes the denomination dialog with a Cancel result when Cancel is clicked, so
 * DenominationEditService leaves the document unchanged.
 */
using System;
using System.Windows.Forms;

namespace ValnoLia.Client.POSClosing.Denomination
{
    class CancelService : DenominationCountServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.buttonCancel.Click += buttonCancel_Click;
        }

        public override void Invoke()
        {
            Screen.DialogResult = DialogResult.Cancel;
            Screen.Close();
        }

        void buttonCancel_Click(object sender, EventArgs e)
        {
            Invoke();
        }
    }
}
