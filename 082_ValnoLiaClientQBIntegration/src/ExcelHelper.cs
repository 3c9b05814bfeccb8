using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MelreVex.Wireless.Client;
using Excel = Microsoft.Office.Interop.Excel;

namespace ValnoLia.Client.QBIntegration
{
    /// <summary>
    /// Spreadsheet export of the integration's grids.
    /// </summary>
    internal static class ExcelHelper
    {
        /// <summary>
        /// Writes the visible columns of the grid's first band to a new workbook at filepath: a
        /// caption row, then one row per grid row. A failure is shown to the user and leaves no
        /// file.
        /// </summary>
        public static void ExportGrid(string filepath, UltraGrid grid)
        {
            List<UltraGridColumn> exported = new List<UltraGridColumn>();
            if (grid.DisplayLayout.Bands.Count > 0)
            {
                foreach (UltraGridColumn column in grid.DisplayLayout.Bands[0].Columns)
                {
                    if (!column.Hidden)
                        exported.Add(column);
                }
            }

            Excel.Application excel = null;
            Excel.Workbook workbook = null;
            try
            {
                excel = new Excel.ApplicationClass();
                workbook = excel.Workbooks.Add(Type.Missing);
                Excel.Worksheet sheet = (Excel.Worksheet)workbook.Sheets[1];

                for (int i = 0; i < exported.Count; i++)
                {
                    sheet.Cells[1, i + 1] = exported[i].Header.Caption;
                }

                int rowNumber = 2;
                foreach (UltraGridRow row in grid.Rows)
                {
                    for (int i = 0; i < exported.Count; i++)
                    {
                        object value = row.Cells[exported[i].Key].Value;
                        sheet.Cells[rowNumber, i + 1] = value == null || value is DBNull ? string.Empty : value;
                    }
                    rowNumber++;
                }

                workbook.SaveAs(filepath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(grid.FindForm(), ex.Message, ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (workbook != null)
                    workbook.Close(false);
                if (excel != null)
                    excel.Quit();
            }
        }
    }
}
