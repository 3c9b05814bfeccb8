/*
 * ExportExcel writes a grid to a file through ExcelHelper.ExportGrid, shows a wait cursor while it
 * runs and reports any export errors in the editor.
 */
using System;
using System.Collections.Generic;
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
    internal class ExportServiceBase : ReconciliationEditorServiceBase
    {
        protected void ExportExcel(string filepath, UltraGrid grid, List<string> columns)
        {
            // A null grid throws before the cursor changes, and this exception is not caught here,
            // so it reaches the caller.
            if (grid == null)
                throw new ArgumentNullException();
           
            Editor.Cursor = Cursors.WaitCursor;

            try
            {
                ExcelExportErrorCollection errs = ExcelHelper.ExportGrid(filepath, grid, columns);
                if (errs.HasErrors())
                {
                    // Errors collected by ExportGrid are shown and highlighted in the editor;
                    // other exceptions go to HandleException, and finally restores the default
                    // cursor in every case.
                    errs.ShowAndHighlightErrors(Editor);						
                }				
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                Editor.Cursor = Cursors.Default;
            }
        }
    }
}
