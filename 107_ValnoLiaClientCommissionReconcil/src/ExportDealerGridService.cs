/*
 * Three editor services export a grid to a spreadsheet file. Each shows a save dialog with .xls,
 * .xlsx and all-files filters and, only when the user confirms, passes the chosen path and one of
 * the editor's grids to ExportExcel from ExportServiceBase. The dialog is disposed whether or not
 * the user confirmed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;

namespace ValnoLia.Client.CommissionReconciliationManager
{
    internal class ExportDealerGridService : ExportServiceBase
    {
        public override void Invoke()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel files (*.xls)|*.xls|Excel files 2007 (*.xlsx)|*.xlsx|All files (*.*)|*.*";
            dlg.Title = "Select an unclaimed file";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Passes a null column list; what that means for the output is decided inside
                // ExcelHelper.ExportGrid.
                ExportExcel(dlg.FileName, Editor.gridUnmatchedDealer, null);
            }
            dlg.Dispose();
        }
    }

    internal class ExportMatchedGridService : ExportServiceBase
    {
        public override void Invoke()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel files (*.xls)|*.xls|Excel files 2007 (*.xlsx)|*.xlsx|All files (*.*)|*.*";
            dlg.Title = "Select an unclaimed file";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Same flow as the dealer export, but for the matched grid.
                ExportExcel(dlg.FileName, Editor.gridMatched, null);
            }
            dlg.Dispose();
        }
    }

    internal class ExportUnclaimedFileService : ExportServiceBase
    {
        public override void Invoke()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel files (*.xls)|*.xls|Excel files 2007 (*.xlsx)|*.xlsx|All files (*.*)|*.*";
            dlg.Title = "Select an unclaimed file to save";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A fixed list of 15 column names is handed to the export together with the
                // unmatched carrier grid.
                var lst = new List<string>() { "Action", "ProductTypeName", "CommissionTypeName", "MobileNumber", "CustomerName", "ESN", "SIM", "CarrierPlanCode", "Account", "ServiceStateDate", "PaymentAmount", "CancelDate", "ReactivationDate", "CarrierNote", "DealerCode" };
                ExportExcel(dlg.FileName, Editor.gridUnmatchedCarrier, lst);
            }
            dlg.Dispose();
        }
    }
}
