/*
 * Opens a transaction-by-payment-type report when a mouse button is pressed over a SystemCount
 * cell of the reconciliation grid. The handler hit-tests the grid at the press point. If the item
 * there is exactly an UltraGridCell in that column, it casts the row's reconcile ID to a payment
 * type and shows the report modally for the document's batch. A missing-permission exception from
 * the report is ignored, and other exceptions go to the workspace exception handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Contract.POSClosing;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Components.Document.PO;

using BWPs = MelreVex.Wireless.Documents.Sales.RegisterSaleSlip;

namespace ValnoLia.Client.POSClosing.Close
{
    class PaymentReportService : CloseRegisterServiceBase  
    {
        private static Dictionary<int, BWPs.PAYMENT_TYPES> _payments;
        private static Dictionary<int, bool> _paymentsext;

        #region ServiceHelper

        #region Implicit Casting

        /// <summary>
        /// An ID with no entry in the static map throws ArgumentException instead of the
        /// dictionary's KeyNotFoundException.
        /// </summary>
        private BWPs.PAYMENT_TYPES ReconcileToPaymentType(ReconcileInfo reconcile)
        {
            if (_payments.ContainsKey(reconcile.ID))
                return _payments[reconcile.ID];
            else
                throw new ArgumentException();
        }

        private bool ReconcileToExt(ReconcileInfo reconcile)
        {
            if (_paymentsext.ContainsKey(reconcile.ID))
                return _paymentsext[reconcile.ID];
            else
                throw new ArgumentException();
        }

        #endregion

        #region Grid Item Search

        public ISelectableItem GetItemUnderCursor(UltraGrid grid, System.Drawing.Point point)
        {
            if (grid == null)
                return null;

            // The point is in grid client coordinates, as MouseEventArgs.Location supplies it.
            return grid.DisplayLayout.UIElement.ElementFromPoint(point).SelectableItem;
        }

        #endregion

        #endregion

        protected override void OnInitialized()
        {
            Screen.gridReconcilation.MouseDown += Grid_MouseDown;
        }

        #region Event Handlers

        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                ISelectableItem selectableItemUnderCursor = GetItemUnderCursor(Screen.gridReconcilation, e.Location);

                // GetType().Equals compares exact types, so an instance of a type derived from
                // UltraGridCell would not match.
                if (selectableItemUnderCursor != null &&
                        selectableItemUnderCursor.GetType().Equals(typeof(UltraGridCell)))
                {
                    UltraGridCell cell = selectableItemUnderCursor as UltraGridCell;
                    if (cell.Column.Key == "SystemCount")
                    {
                        // The ID is cast straight to PAYMENT_TYPES, so reconcile IDs must match
                        // that enum's values. A row not bound to ReconcileInfo yields null, and
                        // the access inside the inner try then reaches its general catch.
                        var reconcileRow = (cell.Row.ListObject as ReconcileInfo);
                        
                        // The wait cursor covers report construction and is reset before the modal
                        // dialog opens, or in the general catch.
                        Cursor.Current = Cursors.WaitCursor;
                        Form details;

                        try
                        {
                            details = new CashRegisterTransactionByPayTypeReport(
                                WorkspaceCore.AppClient, Document.BatchId, (BWPs.PAYMENT_TYPES) reconcileRow.ID, reconcileRow.IsExternal);

                            Cursor.Current = Cursors.Default;
                            details.MdiParent = null;
                            details.ShowDialog(Screen);
                        }
                        catch (MelreVex.Wireless.Client.Exceptions.UserHasNotPermissionForThisObject)
                        { }
                        catch (Exception exc)
                        {
                            Cursor.Current = Cursors.Default;
                            WorkspaceCore.HandleException(exc);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
        }

        #endregion
    }
}
