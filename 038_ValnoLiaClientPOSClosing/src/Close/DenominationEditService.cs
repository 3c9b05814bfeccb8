/*
 * Opens the denomination count dialog on a grid cell-button click. The collection from
 * GetDenominationCollection is merged with the document's denominations, so the dialog starts from
 * the earlier counts. On OK, the dialog's total becomes the ManualCount of reconciliation 1, the
 * counts are merged back into the document, the active cell moves on, and CheckDenominationStatus
 * sets the cell's editability again.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Contract.POSClosing;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.POSClosing.Close
{
    class DenominationEditService : EditRegisterServiceBase
    {
        protected override void OnInitialized()
        {
            // Any cell button in the grid triggers the dialog; InitializerEditService gives the
            // edit-button style only to row 0, cell 1.
            Screen.gridReconcilation.ClickCellButton += Grid_ClickCellButton;
        }

        public override void Invoke()
        {
            // Current.
            DenominationCollection denominations = DenominationCollection.GetDenominationCollection();

            // Merge current with previous doc changes before open modal denomination dialog.
            denominations.Merge(Document.Denominations);

            // Modal dialog.
            using (var form = new DenominationCountScreen(denominations) { MdiParent = null })

            // Response action after modal denomination dialog.
            if (form.ShowDialog(Screen) == DialogResult.OK)
            {
                // An ArgumentException from any step here is swallowed, and the steps after the
                // one that threw are skipped.
                try
                {
                    Document.Reconciles.GetById(1).ManualCount = denominations.Totals.Total;
                    Document.Denominations.Merge(denominations);
                    Screen.gridReconcilation.PerformAction(UltraGridAction.NextActiveCell);
                    // Requires a service registered under the key "CheckDenominationStatus"; the
                    // lookup happens on every dialog OK.
                    Services["CheckDenominationStatus"].Invoke();                             // Restore denomination switch.
                }
                catch (ArgumentException)
                {

                }
            }
        }

        void Grid_ClickCellButton(object sender, CellEventArgs e)
        {
            Invoke();
        }
    }
}
