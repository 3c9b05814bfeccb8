/*
 * Prints whatever document the editor's web browser is showing, through the browser's PRINT
 * command.
 */
using System;
using System.Windows.Forms;

using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Contract.CommissionReconciliationManager;

namespace ValnoLia.Client.CommissionReconciliationManager
{
    class PrintStatisticsService : ReconciliationEditorServiceBase
    {
        public override void Invoke()
        {
            try
            {
                // The second argument, true, asks for the print user interface; any failure goes
                // to HandleException.
                Editor.webBrowser.Document.ExecCommand("PRINT", true, null);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
    }
}
