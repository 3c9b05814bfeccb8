/*
 * Reads cell values from the first worksheet of a workbook file through Excel automation.
 * LoadDealerClaimedTransactions calls GetDealerClaimedTransactionsData, which starts an Excel
 * instance and stores its major version in the static excelVersion field. It then opens the file
 * with the open call that version accepts and reads range A1:A1 from sheet 1. Nested finally
 * blocks close the workbook without saving and quit Excel even when opening or reading throws.
 */
using System;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using WirelessClient;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime;
using System.Runtime.InteropServices;
using MelreVex.Wireless;

namespace ValnoLia.Client.CommissionReconciliationTransactionLoader
{
    public static class ExcelImporter
    {
        static bool busy = false;
        static int excelVersion;
        /// <summary>
        /// Takes the text before the first dot as the major version, so "11.0" gives 11;
        /// Convert.ToInt32 throws FormatException if that part is not numeric.
        /// </summary>
        private static int GetExcelVersion(String sVersion)
        {
            String[] versionNumber = sVersion.Split(new char[] { '.' });
            if (versionNumber.Length != 0)
                return Convert.ToInt32(versionNumber[0]);
            return 0;
        }
        /// <summary>
        /// Depends on excelVersion already being set; for versions below 9 it returns null.
        /// </summary>
        private static Excel.Workbook OpenWorkbook(Excel.Application app, String fileName)
        {
            if (excelVersion == 9)  // Excel version 2000
                return app.Workbooks._Open(fileName, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing);
            else if (excelVersion > 9) // Excel version is 2002 or above
                return app.Workbooks.Open(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            return null;
        }
        private static Excel.Worksheet GetWorkSheet(Excel.Workbook wbook, int sheetIndex)
        {
            // Excel sheet indexes start at 1, so index 1 is the first sheet.
            return (Excel.Worksheet)wbook.Sheets[sheetIndex];
        }
        private static object[,] GetDealerClaimedTransactionsData(string filePath)
        {
            Excel.Application excelApp = new Excel.ApplicationClass();
            Excel.Workbook wbook = null;
            try
            {
                // Must run before OpenWorkbook, which picks its call from this field.
                excelVersion = GetExcelVersion(excelApp.Version);
                wbook = OpenWorkbook(excelApp, filePath);

                // If OpenWorkbook returned null, this line throws and the finally block skips
                // Close because wbook is still null.
                Excel.Worksheet wsheet = GetWorkSheet(wbook, 1);
                int nRow = wsheet.Rows.Count;
                object[,] vals = (object[,])wsheet.get_Range("A1:A1", Type.Missing).get_Value(Excel.XlRangeValueDataType.xlRangeValueDefault);
                return vals;
            }
            finally
            {
                // The workbook is closed and Quit runs whether or not an earlier step throws.
                try
                {
                    if (wbook != null)
                    {
                        // Passing false closes the workbook without saving any changes.
                        wbook.Close(false, Type.Missing, Type.Missing);
                        // ReleaseComObject throws for an object that is not a COM wrapper.
                        if (Marshal.IsComObject(wbook))
                            Marshal.ReleaseComObject(wbook);
                    }
                }
                finally
                {
                    // The inner finally makes Quit run even when Close throws.
                    excelApp.Quit();
                    if (Marshal.IsComObject(excelApp))
                        Marshal.ReleaseComObject(excelApp);
                }
            }
        }
        public static void LoadDealerClaimedTransactions(string filePath)
        {
            // Excel and the workbook are already released by the time the values come back.
            object[,] vals = GetDealerClaimedTransactionsData(filePath);
        }
    }
}
