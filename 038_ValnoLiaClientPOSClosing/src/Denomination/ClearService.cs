/*
 * The Clear button calls ClearCounts on the dialog's document. The dialog stays open, so counting
 * can start again.
 */
using System;

namespace ValnoLia.Client.POSClosing.Denomination
{
    class ClearService : DenominationCountServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.buttonClear.Click += buttonClear_Click;
        }

        public override void Invoke()
        {
            Document.ClearCounts();
        }

        void buttonClear_Click(object sender, EventArgs e)
        {
            Invoke();
        }
    }
}
