/*
 * Matches one selected unmatched dealer line with one selected unmatched carrier line. Selection
 * changes in either unmatched grid switch the service between Enable and Disable, and it is
 * enabled only while both grids have a selected row. Invoke validates the pair, asks for
 * confirmation, calls ReconcileManager.MatchLine, removes both rows from their grids, merges the
 * returned report into the reconciliation and marks the last matched row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Contract.CommissionReconciliationManager;
using MelreVex.Wireless;

namespace ValnoLia.Client.CommissionReconciliationManager
{
    internal class MatchLineReconciliationService : ReconciliationEditorServiceBase
    {
        /// <summary>
        /// Set in OnInitialized; these wrap the unmatched dealer and unmatched carrier grids for
        /// selected-row lookups.
        /// </summary>
        private GridHelper _helperdealer;
        private GridHelper _helpercarrier;
        /// <summary>
        /// Both grids share one selection handler; the service starts disabled until that handler
        /// sees a selection in each grid.
        /// </summary>
        protected override void OnInitialized()
        {
            _helperdealer = new GridHelper(Editor.gridUnmatchedDealer);
            _helpercarrier = new GridHelper(Editor.gridUnmatchedCarrier);
            Editor.gridUnmatchedDealer.AfterSelectChange += Grid_AfterSelectChange;
            Editor.gridUnmatchedCarrier.AfterSelectChange += Grid_AfterSelectChange;

            Status = ServiceStatuses.Disable;
        }

        /// <summary>
        /// Checks run in a fixed order and the first failing one returns. Missing rows, or rows
        /// bound to other types, return without a message, while rule failures show an information
        /// box. A return inside try also skips the success message at the end.
        /// </summary>
        public override void Invoke()
        {
            try
            {
                var rowDealer = _helperdealer.GetSelectedRow();
                if (rowDealer == null)
                    return;

                var rowCarrier = _helpercarrier.GetSelectedRow();
                if (rowCarrier == null)
                    return;

                var dealerLine = rowDealer.ListObject as DealerUnmatchedLine;
                if (dealerLine == null)
                    return;

                var carrierLine = rowCarrier.ListObject as CarrierUnmatchedLine;
                if (carrierLine == null)
                    return;


                // Both lines must refer to the same UnifiedContractItem as compared by !=;
                // otherwise the match is refused.
                if (dealerLine.UnifiedContractItem != carrierLine.UnifiedContractItem)
                {
                    MessageBox.Show(Editor, Properties.Resources.MatchWrongCommItem, WorkspaceCore.MessageBoxCaption,
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Action is compared ignoring case, so "deactivation" also counts; such a carrier
                // line needs a CancelDate.
                if (carrierLine.Action.Equals("Deactivation", StringComparison.OrdinalIgnoreCase))
                {
                    if (!carrierLine.CancelDate.HasValue)
                    {
                        MessageBox.Show(Editor, Properties.Resources.MatchDeactivationEmptyCancelDate, WorkspaceCore.MessageBoxCaption,
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                if (carrierLine.Action.Equals("Deactivation", StringComparison.OrdinalIgnoreCase))
                {
                    if (!carrierLine.CancelDate.HasValue)
                    {
                        MessageBox.Show(Editor, Properties.Resources.MatchDeactivationEmptyCancelDate, WorkspaceCore.MessageBoxCaption,
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                // A reactivation line needs a ReactivationDate.
                if (carrierLine.Action.Equals("Reactivation", StringComparison.OrdinalIgnoreCase))
                {
                    if (!carrierLine.ReactivationDate.HasValue)
                    {
                        MessageBox.Show(Editor, Properties.Resources.MatchReactivationEmptyReactivationDate, WorkspaceCore.MessageBoxCaption,
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                // "UNKNOWN" in either Action or CommissionItemName, in any letter case, blocks the
                // match.
                if (carrierLine.Action.Equals("UNKNOWN", StringComparison.OrdinalIgnoreCase)
                    || carrierLine.CommissionItemName.Equals("UNKNOWN", StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show(Editor, Properties.Resources.MatchUnknownWarning, WorkspaceCore.MessageBoxCaption,
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                var res = MessageBox.Show(Editor, Properties.Resources.MatchLineQuestion, WorkspaceCore.MessageBoxCaption,
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.No)
                    return;

                // Sent with the reconciliation's ProcessId; the report it returns is what gets
                // merged below.
                var report = ReconcileManager.MatchLine(Editor.Reconciliation.ProcessId, dealerLine, carrierLine);

                // The rows are removed from the grids only after MatchLine returns; Delete(false)
                // skips the grid's delete prompt.
                rowDealer.Delete(false);
                rowCarrier.Delete(false);

                Editor.Reconciliation.Merge(report);

                // Colours the last row of the matched grid light yellow; when the grid has no
                // rows, nothing is coloured.
                if (Editor.gridMatched.Rows.Count > 0)
                    Editor.gridMatched.Rows[Editor.gridMatched.Rows.Count - 1].Appearance.BackColor = Color.LightYellow;
            }
            catch (WirelessException wex)
            {
                MessageBox.Show(Editor, wex.Message, WorkspaceCore.MessageBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Editor, Properties.Resources.ErrorMatchLine, WorkspaceCore.MessageBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                WorkspaceCore.HandleException(ex);
                return;
            }

            // Reached only when every check passed, the user confirmed and no exception was
            // thrown.
            MessageBox.Show(Editor, Properties.Resources.MatchLineDoneSuccessfully, WorkspaceCore.MessageBoxCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);

        }


        /// <summary>
        /// Runs after a selection change in either grid and recomputes Status from both grids, so
        /// clearing either selection disables the service again.
        /// </summary>
        private void Grid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            Status = (_helperdealer.GetSelectedRow() != null &&
                      _helpercarrier.GetSelectedRow() != null)
                         ? ServiceStatuses.Enable
                         : ServiceStatuses.Disable;
        }
    }
}
