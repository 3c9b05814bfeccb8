/*
 * Invoke runs the service registered as "DealerUnmatchedAppearance" while a wait cursor is shown
 * and painting of the matched grid is suspended.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;

namespace ValnoLia.Client.CommissionReconciliationManager
{
    internal class ShowZeroDealerLinesService : ReconciliationEditorServiceBase
    {
        protected override void OnInitialized()
        {
        }

        public override void Invoke()
        {
            Editor.Cursor = Cursors.WaitCursor;
            // BeginUpdate is balanced by the EndUpdate in finally, which runs even when the
            // service lookup or the other service throws.
            Editor.gridMatched.BeginUpdate();

            try
            {
                // Failures from the service lookup or the service itself go to HandleException
                // rather than out of Invoke.
                Services["DealerUnmatchedAppearance"].Invoke();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                // Errors while restoring the cursor or ending the update are swallowed, so Invoke
                // does not throw from its cleanup.
                try
                {
                    Editor.Cursor = Cursors.Default;
                    Editor.gridMatched.EndUpdate();
                }
                catch
                {}
            }
        }

        /// <summary>
        /// Runs the same work as Invoke each time the check state changes.
        /// </summary>
        private void Filter_AfterCheckStateChanged(object sender, EventArgs e)
        {
            Invoke();
        }

        private void Toolbar_ToolClick(object sender, ToolClickEventArgs e)
        {
        }                
    }
}
