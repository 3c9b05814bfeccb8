/*
 * Opens a denomination count dialog when a grid cell button is clicked. The dialog works on a
 * merged copy of the document's denominations, so the document changes only if the user confirms
 * with OK. On OK it writes the counted total into the cash reconcile's ManualCount and merges the
 * edited denominations back. It then leaves edit mode and reruns the CheckDenominationStatus
 * service, so the cash cell's lock state follows the new total.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Contract.POSClosing;

namespace ValnoLia.Client.POSClosing.Close
{
    class DenominationService : CloseRegisterServiceBase
    {
        private const int CashReconcileId = 1;

        protected override void OnInitialized()
        {
            Screen.gridReconcilation.ClickCellButton += Grid_ClickCellButton;
        }

        #region Servicable

        public override void Invoke()
        {
            #region Transform Data
            //Copy current denominations for local edit
            var denominations = DenominationCollection.GetDenominationCollection();
            //Merge denominations with the document
            denominations.Merge(Document.Denominations);
            #endregion

            #region Show Dialog
            var denominationCounter = new DenominationCountScreen(denominations);
            denominationCounter.MdiParent = null;

            if (denominationCounter.ShowDialog(Screen) == DialogResult.OK)
            {
                #region Merge Data
                try
                {
                    // ManualCount is set before the merge; if either step throws
                    // ArgumentException, the remaining steps in the block are skipped.
                    Document.Reconciles.GetById(CashReconcileId).ManualCount = denominations.Totals.Total;
                    Document.Denominations.Merge(denominations);
                    #endregion

                    #region Initialize
                    Screen.gridReconcilation.PerformAction(UltraGridAction.ExitEditMode);
                    Services["CheckDenominationStatus"].Invoke();
                    #endregion
                }
                catch (ArgumentException)
                {
                }
            }
            // The dialog is disposed after an OK or a cancel alike.
            denominationCounter.Dispose();
            #endregion
        }

        #endregion

        #region Event Handlers

        private void Grid_ClickCellButton(object sender, CellEventArgs e)
        {
            Invoke();
        }

        #endregion
    }
}
