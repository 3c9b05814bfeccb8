/*
 * Opens a denomination count dialog prefilled with the document's earlier counts. On OK it writes
 * the counted total into the document and onto the screen, and makes the manual-count editor
 * read-only so the total stays in line with the stored denominations.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Contract.POSClosing;

namespace ValnoLia.Client.POSClosing.Open
{
    class DenominationService : OpenRegisterServiceBase
    {

        protected override void OnInitialized()
        {
            Screen.btnDenomination.Click += btnDenomination_Click;
        }

        public override void Invoke()
        {

            DenominationCollection denominations = DenominationCollection.GetDenominationCollection();
            // The dialog works on this collection. The document's own collection is merged back
            // only when the user confirms with OK.
            denominations.Merge(Document.Denominations);
            Form denominationCountScreen = new DenominationCountScreen(denominations);
            denominationCountScreen.MdiParent = null;

            if (denominationCountScreen.ShowDialog(Screen) == DialogResult.OK)
            {
                // An ArgumentException from any step is ignored, and the steps after it are not
                // carried out.
                try
                {
                    // The reconcile entry with id 1 receives the same total as the document's
                    // manual count.
                    Document.Reconciles.GetById(1).ManualCount = denominations.Totals.Total;
                    Document.ManualCount = denominations.Totals.Total;
                    Document.Denominations.Merge(denominations);
                    Screen.currencyManualCount.ReadOnly = true;
                    Screen.currencyManualCount.Value = denominations.Totals.Total;
                    Screen.textCurrencyLabel.Text = Document.Variance.ToString("$0.00");
                    Screen.currencyTotal.Value = Document.Total;
                }
                catch (ArgumentException)
                { }
            }
            // ShowDialog does not dispose modal forms, so the dialog is disposed here on both
            // paths.
            denominationCountScreen.Dispose();
        }

        private void btnDenomination_Click(object sender, EventArgs e)
        {
            Invoke();
        }
    }
}
