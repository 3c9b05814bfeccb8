/*
 * Imports compensation rules from an Excel workbook into the commission reconciliation service,
 * and exports them from the service into a new Excel window, through Excel COM interop. Import
 * checks a permission, then lets the user pick a file. ExcelProvider.GetRules checks the header
 * row and reads the data rows, and the array is sent to ProcessRulesData. If error rows come back,
 * the data is rewritten into a new workbook with the bad cells highlighted and an error column
 * added. Export asks the service for the rules, writes them from row 2 and puts the header row
 * above them. The Excel.Application passed back through out parameters belongs to the caller, who
 * must either quit it or leave it visible to the user.
 */
using ValnoLia.Common;
using ValnoLia.Contract.ComissionReconciliation;
using ValnoLia.Service.ComissionReconciliation.Compensation;
using MelreVex.Wireless.Client;
using Excel = Microsoft.Office.Interop.Excel;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ValnoLia.Client.ComissionReconciliation.Compensation
{
    /// <summary>
    /// Pairs a column letter (Item1) with an Excel NumberFormat string (Item2). SetRules applies
    /// the format to the whole column, so ("E", "@") makes column E text.
    /// </summary>
    public class ColumnFormat : Tuple<string, string>
    {
        public ColumnFormat(string columnName, string columnFormat) :base(columnName, columnFormat) { }
    }

    public class CompensationInvocator
    {
        /// <summary>
        /// Column letter that Import and Export both give the text format "@" before the data is
        /// written.
        /// </summary>
        private const string PhoneColumnName = "E";

        public void Import()
        {
            // Returns without doing anything when the check for this function code fails.
            if (!WirelessClient.ApplicationClient.CheckPermission("M014F001F001", true)) return;

            var op = new OpenFileDialog();
            op.Filter = "Excel files|*.xls; *.xlsx";

            if (op.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Excel.Application xlApp = null;

                try
                {
                    // Returns null when the header row does not match. GetRules has then already
                    // opened its own Excel window showing the error, and xlApp is only the
                    // instance used for reading.
                    object[,] rulesData = ExcelProvider.GetRules(op.FileName, out xlApp);
                    if(rulesData != null)
                    {
                        // The service gets the rule array and the current user name. It returns a
                        // table with one row per failing data row: [0] is the row index, [1] is
                        // the message, and [2] is a semicolon-separated list of RuleFields names.
                        DataTable dtErrors = GetService().ServiceOperation(
                                               o => o.ProcessRulesData(
                                                        new WcfMultiDimensionArray(rulesData),
                                                        WirelessClient.ApplicationClient.Instance.UserName
                                                        )
                                                   );

                        if (dtErrors.Rows.Count != 0)
                        {
                            // The reading instance is closed first, because SetRules starts a
                            // separate Excel instance to show the errors.
                            FinalizeExcelApp(xlApp);
                            xlApp = null;
                            ExcelProvider.SetRules(rulesData, out xlApp, new[] { new ColumnFormat(PhoneColumnName, "@") });
                            Excel.Worksheet ws = xlApp.ActiveWorkbook.ActiveSheet as Excel.Worksheet;
                            ExcelProvider.AddHeaders(ws);
                            // The error column goes one past the used columns. With the 24 header
                            // columns A–X in use, ttlHeaderCol is 25 (column Y).
                            int ttlHeaderCol = ws.UsedRange.Columns.Count + 1;
                            ExcelProvider.SetHeader(ws, ttlHeaderCol, "Error Description");
                            foreach (DataRow row in dtErrors.Rows)
                            {
                                // Each part is handed to MarkErrorCell, which ignores blank and
                                // unknown names.
                                string[] errColumns = row[2].ToString().Split(';');
                                if (errColumns.Length > 0)
                                    ExcelProvider.MarkErrorCell(ws, ((int)row[0]) + 2, errColumns);
                                // Adding 2 skips the header row, so a row index of 0 lands on
                                // worksheet row 2, the first data row.
                                ExcelProvider.SetErrorMessage(ws, ((int)row[0]) + 2, ttlHeaderCol, row[1].ToString());
                            }

                            // This instance is neither quit nor released. It stays open for the
                            // user to correct the rows.
                            xlApp.Visible = true;
                        }
                        else
                        {
                            FinalizeExcelApp(xlApp);
                            xlApp = null;
                            // Collecting and waiting for finalizers releases interop wrappers that
                            // were never released explicitly, such as the workbook and worksheet,
                            // so the Excel process can end.
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            MessageBox.Show(ResManager.GetString(ResourceMessage.AnyImported), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        // Only the reading instance is closed here. The error window opened by
                        // GetRules stays open.
                        FinalizeExcelApp(xlApp);
                        xlApp = null;
                    }
                    
                }
                catch (Exception ex)
                {
                    // xlApp may hold either the reading instance or the error display instance,
                    // depending on where the exception was thrown.
                    FinalizeExcelApp(xlApp);
                    xlApp = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    MessageBox.Show(ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public void Export()
        {
            if (!WirelessClient.ApplicationClient.CheckPermission("M014F001F002", true)) return;

            // The service result is cast straight to object[,]; any other type makes this line
            // throw.
            var data = (object[,])GetService().ServiceOperation(
                                    o => o.GetRulesData()
                                    );

            // A null result or one with no rows shows the EmptyResult message instead of opening
            // Excel.
            if (data != null && data.GetLength(0) > 0)
            {
                Excel.Application xlApp = null;
                try
                {
                    // The data is written from A2 so that AddHeaders can fill row 1. The instance
                    // is then left visible for the user.
                    ExcelProvider.SetRules(data, out xlApp, new[] { new ColumnFormat(PhoneColumnName, "@") });
                    ExcelProvider.AddHeaders((xlApp.ActiveWorkbook.ActiveSheet as Excel.Worksheet));
                    xlApp.Visible = true;
                }
                catch (Exception ex)
                {
                    FinalizeExcelApp(xlApp);
                    xlApp = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    MessageBox.Show(ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
                MessageBox.Show(ResManager.GetString(ResourceMessage.EmptyResult));
        }
        /// <summary>
        /// Quits Excel, then releases the wrapper until its count reaches zero.
        /// </summary>
        public void FinalizeExcelApp(Excel.Application excel)
        {
            if (excel != null)
            {
                excel.Quit();

                // ReleaseComObject returns the remaining reference count, so the loop repeats
                // until no references are left.
                while (Marshal.ReleaseComObject(excel) != 0)
                {
                    ;
                }
            }
            // This clears only the parameter. That is why every caller sets its own variable to
            // null right after the call.
            excel = null;
        }
        public DaldeNo.Api.WirelessSvcClient<IComissionReconciliationService> GetService()
        {
            // The typed client comes from the session manager of the current wireless domain.
            var session = global::MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager;
            return session.GetWirelessSvcClient<IComissionReconciliationService>();
        }
    }

    public static class ExcelProvider
    {
        /// <summary>
        /// Major version of the last Excel instance started. Each method that creates an
        /// Application sets it before OpenWorkbook or OpenWorkbookText reads it.
        /// </summary>
        private static int excelVersion;
        /// <summary>
        /// The expected header row, in order. Position i is column i + 1 and matches RuleFields
        /// value i + 1. "Operator" appears three times and is told apart only by its position.
        /// </summary>
        private static string[] headers = new string[]
        {
            "Carrier",
            "Geography Type",
            "Geography value",
            "Account Type",
            "Category",
            "Operator",
            "Phone",
            "Comm Item type",
            "Contract Type",
            "Term",
            "MRC From",
            "MRC To",
            "Plan Group",
            "Plan Option Group",
            "Operator",
            "Comm Item value",
            "Operator",
            "Code",
            "Date From",
            "Date To",
            "Comm Type",
            "Payout type",
            "Payout value",
            "Discount amount"
        };
        /// <summary>
        /// Takes the part before the first dot, so "16.0" gives 16. A non-numeric part makes
        /// Convert.ToInt32 throw.
        /// </summary>
        private static int GetExcelVersion(string sVersion)
        {
            string[] exVersion = sVersion.Split('.');
            if (exVersion.Length > 0)
                return Convert.ToInt32(exVersion[0]);
            else
                return 0;
        }

        private static Excel.Workbook OpenWorkbook(Excel.Application app, string fileName)
        {
            // Version 9 uses the 13-argument _Open and later versions use the 15-argument Open.
            // Any version below 9 returns null.
            if (excelVersion == 9)
                return app.Workbooks._Open(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                     Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                     Type.Missing, Type.Missing);
            else if (excelVersion > 9)
                return app.Workbooks.Open(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                     Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                     Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            return null;
        }

        private static void OpenWorkbookText(Excel.Application app, string fileName)
        {
            // Opens the file as comma-delimited text with double-quote qualifiers. ExportDataTable
            // uses this to load the CSV it wrote. Versions below 9 open nothing.
            if (excelVersion == 9)
                app.Workbooks._OpenText(fileName, Type.Missing, Type.Missing, Excel.XlTextParsingType.xlDelimited, Excel.XlTextQualifier.xlTextQualifierDoubleQuote,
                                                 ',', Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                 Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            else if (excelVersion > 9)
                app.Workbooks.OpenText(fileName, Type.Missing, Type.Missing, Excel.XlTextParsingType.xlDelimited, Excel.XlTextQualifier.xlTextQualifierDoubleQuote,
                                                ',', Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        }

        private static Excel.Worksheet GetWorkSheet(Excel.Workbook wbook, int sheetIndex)
        {
            // The index is 1-based, as in Excel collections. A sheet that is not a worksheet, such
            // as a chart sheet, gives null.
            return wbook.Sheets[sheetIndex] as Excel.Worksheet;
        }

        private static int GetLastRow(Excel.Worksheet wsheet)
        {
            // Searches for any value backwards by rows, which gives the last row that has content.
            // The sheet needs at least one non-empty cell; otherwise Find returns null and reading
            // Row throws.
            return wsheet.Cells.Find("*", Type.Missing, Type.Missing, Type.Missing, Excel.XlSearchOrder.xlByRows, Excel.XlSearchDirection.xlPrevious, Type.Missing, Type.Missing, Type.Missing).Row;
        }
        
        public static object[,] GetRules(string filePath, out Excel.Application app)
        {
            var c = new System.Globalization.CultureInfo("en-US");
            // The thread culture is set to en-US for the Excel calls and stays that way after the
            // method returns.
            Thread.CurrentThread.CurrentCulture = c;

            app = null;
            app = new Excel.Application();
            excelVersion = GetExcelVersion(app.Version);

            Excel.Workbook wbook = OpenWorkbook(app, filePath);

            Excel.Worksheet wsheet = GetWorkSheet(wbook, 1);
            // Row 1, columns A–Z, comes back as a 1-based array [1..1, 1..26].
            object[,] headerDataArr = (object[,])wsheet.Range["A1:Z1"].Value; 
            int colCount = 0;

            // Counts header cells from column A up to the first empty one. The bound check keeps
            // the count at 25 or less, so column Z is never counted.
            while (colCount + 1 < headerDataArr.GetUpperBound(1) && headerDataArr[1, colCount + 1] != null)
            {
                if (headerDataArr[1, colCount + 1] != null) colCount++;
            }
            bool isErrors = false;
            string strErrors = "";
            // Exactly 24 headers are required. For example, with A–X filled and Y empty, colCount
            // is 24 and the count check passes.
            if (headers.Length != colCount)
            {
                strErrors = "Wrong number of columns";
                isErrors = true;
            }
            for (int i = 0; i < headers.Length && !isErrors; i++)
            {
                object val = headerDataArr[1, i + 1];
                // The comparison trims the cell text and ignores case.
                if (val == null || !headers[i].Equals(val.ToString().Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    strErrors = "Wrong header";
                    isErrors = true;
                }
            }

            var lRow = GetLastRow(wsheet);
            // One more than the larger of the expected and found header counts. With 24 headers it
            // is 25.
            int colLen = headers.Length > colCount ? headers.Length + 1 : colCount + 1;
            // The letter of column colLen - 1: 65 + 25 - 2 gives 'X'. Because colCount is at most
            // 25, the letter is at most 'Y'.
            var lCol = (char)(65 + colLen - 2);

            var data = (object[,])wsheet.Range[String.Format("A2:{0}{1}", lCol, lRow)].Value;
            if (isErrors)
            {
                Excel.Application xlApp;
                // A second Excel instance shows the rows that were read. The instance passed back
                // through app is still the caller's to close.
                SetRules(data, out xlApp);
                Excel.Worksheet ws = xlApp.ActiveWorkbook.ActiveSheet as Excel.Worksheet;
                // Holds the header texts actually found, with empty strings for empty cells, so
                // the user sees what was read.
                string[] cHeaders = new string[colLen - 1];
                for (int i = 0; i < colLen - 1; i++)
                {
                    object val = headerDataArr[1, i + 1];
                    if (val != null)
                        cHeaders[i] = val.ToString();
                    else cHeaders[i] = string.Empty;
                }

                AddCustomHeaders(ws, cHeaders);
                for (int i = 1; i < colLen; i++)
                {
                    ((Excel.Range)ws.Cells[1, i]).Interior.Color = ColorTranslator.ToOle(Color.FromArgb(1, 255, 128, 128));
                }
                // The error column is at colLen and the message goes on row 2.
                SetHeader(ws, colLen, "Error Description");
                SetErrorMessage(ws, 2, colLen, strErrors);
                xlApp.Visible = true;
                // Null tells Import that the file was rejected.
                return null;
            }

            return data;
        }

        public static void SetRules(object[,] data, out Excel.Application app, ColumnFormat[] columnsFormat = null)
        {
            var c = new System.Globalization.CultureInfo("en-US");
            Thread.CurrentThread.CurrentCulture = c;

            app = null;
            // Each call starts a new Excel instance, which the caller must close or leave visible.
            app = new Excel.Application();
            excelVersion = GetExcelVersion(app.Version);

            Excel.Workbook wbook = app.Workbooks.Add();
            Excel.Worksheet wsheet = (wbook.ActiveSheet as Excel.Worksheet);
            Excel.Range rng = wsheet.Range["A2:A2"];
            // A2 grows to the data's row count and to as many columns as the upper bound of the
            // second dimension. For a [1..3, 1..24] array that is A2:X4.
            rng = rng.Resize[data.GetUpperBound(0) - data.GetLowerBound(0) + 1, data.GetUpperBound(1)];
            if (columnsFormat != null)
            {
                // Formats are set on the whole columns before the values are written, so cells
                // formatted "@" receive the values as text.
                foreach (ColumnFormat cf in columnsFormat)
                {
                    wsheet.Range[cf.Item1 + ":" + cf.Item1].NumberFormat = cf.Item2;
                }
            }
            rng.Value = data;
        }

        public static object GetSheetValue(Excel.Worksheet wsheet, int row, int col)
        {
            return null;
        }

        public static void SetErrorMessage(Excel.Worksheet wsheet, int row, int col, string val)
        {
            wsheet.Cells[row, col] = val;
        }
        /// <summary>
        /// Each name is parsed into RuleFields without regard to case, and its value is the column:
        /// "phone" gives 7, column G. Enum.TryParse also accepts a numeric string, so "3" marks
        /// column 3.
        /// </summary>
        public static void MarkErrorCell(Excel.Worksheet wsheet, int row, string[] columnName)
        {
            foreach (string cName in columnName)
            {
                RuleFields field;

                if (!String.IsNullOrWhiteSpace(cName) && (Enum.TryParse(cName, true, out field)))
                {
                    int colIndx = (int)field;
                    ((Excel.Range)wsheet.Cells[row, colIndx]).Interior.Color = ColorTranslator.ToOle(Color.FromArgb(1, 255, 128, 128));
                }
            }
        }

        public static void SetHeader(Excel.Worksheet wsheet, int col, string header)
        {
            ((Excel.Range)wsheet.Cells[1, col]).Font.Bold = true;
            // Headers always go in row 1 and are made bold.
            wsheet.Cells[1, col] = header;
        }

        public static void AddHeaders(Excel.Worksheet wsheet)
        {
            // Writes the 24 expected headers into columns A–X.
            for (int i = 0; i < headers.Length; i++)
            {
                SetHeader(wsheet, i + 1, headers[i]);
            }
        }

        public static void AddCustomHeaders(Excel.Worksheet wsheet, string[] customHeaders)
        {
            for (int i = 0; i < customHeaders.Length; i++)
            {
                SetHeader(wsheet, i + 1, customHeaders[i]);
            }
        }

        /// <summary>
        /// Reads columns A–Z of the first sheet, from row 2 down to the last used row.
        /// </summary>
        public static object[,] GetExcelData(string filePath)
        {
            var c = new System.Globalization.CultureInfo("en-US");
            Thread.CurrentThread.CurrentCulture = c;

            Excel.Application app = null;
            Excel.Workbook wbook = null;
            Excel.Worksheet wsheet = null;
            try
            {
                app = new Excel.Application();
                excelVersion = GetExcelVersion(app.Version);

                wbook = OpenWorkbook(app, filePath);
                wsheet = GetWorkSheet(wbook, 1);
                // Reads columns A–Z from row 2 to the last used row. Quit is called and the COM
                // references are released here.
                return (object[,])wsheet.Range["A2:Z" + GetLastRow(wsheet).ToString()].Value;
            }
            finally
            {
                // The worksheet is released before the workbook, and the workbook before the
                // application.
                if (wsheet != null) Marshal.ReleaseComObject(wsheet);
                if (wbook != null) Marshal.ReleaseComObject(wbook);
                if (app != null)
                {
                    app.Quit();
                    Marshal.ReleaseComObject(app);
                }
                app = null;
            }
        }

        public static void ExportDataTable(DataTable dt, bool addHeader, string fileName, bool openExcel)
        {
            System.Text.StringBuilder bld = new System.Text.StringBuilder();
            // The table's column and row counts are read once and used as the loop bounds below.
            int columnCount = dt.Columns.Count;
            int rowCount = dt.Rows.Count;

            if (addHeader)
            {
                for (int i = 0; i < columnCount; i++)
                {
                    DataColumn column = dt.Columns[i];
                    bld.Append(column.Caption);
                    if (i < columnCount)
                        bld.Append(',');
                }
                bld.AppendLine();
            }

            DataRowCollection rows = dt.Rows;
            for (int i = 0; i < rowCount; i++)
            {
                DataRow row = rows[i];
                for (int j = 0; j < columnCount; j++)
                {
                    string val = null;
                    // DBNull values become empty strings, because DBNull.ToString returns an empty
                    // string.
                    object d = row[j];
                    if (d is DateTime)
                    {
                        // Dates are written with ToShortDateString, which uses the current thread
                        // culture.
                        val = ((DateTime)d).ToShortDateString();
                        bld.Append(val);
                    }
                    else
                    {
                        val = d.ToString();
                        // Values that contain a comma, a quote or a line break are put in quotes;
                        // quotes inside the value are doubled.
                        if (val.IndexOf(',') != -1 || val.IndexOf('"') != -1 || val.IndexOf('\n') != -1 || val.IndexOf('\r') != -1)
                        {
                            bld.Append('"');
                            bld.Append(val.Replace("\"", "\"\""));
                            bld.Append('"');
                        }
                        else
                        {
                            bld.Append(val);
                        }
                    }
                    bld.Append(',');
                }
                bld.AppendLine();
            }

            // File.Delete does nothing when the file is missing, so together these lines replace
            // the file with the new text in the system's default encoding.
            File.Delete(fileName);
            File.AppendAllText(fileName, bld.ToString(), System.Text.Encoding.Default);

            if (openExcel)
            {
                Excel.Application app = null;

                app = new Excel.Application();
                excelVersion = GetExcelVersion(app.Version);
                OpenWorkbookText(app, fileName);
                try
                {
                    // The CSV loaded into Excel is saved as an .xls file in the xlWorkbookNormal
                    // format, and the CSV is then deleted.
                    app.Workbooks[1].SaveAs(Path.ChangeExtension(fileName, ".xls"), Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing,
                                            Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing,
                                            Type.Missing, Type.Missing);
                    File.Delete(fileName);
                }
                catch { }

                app.Visible = true;
                // UserControl hands the instance to the user, so it stays open after this method
                // returns.
                app.UserControl = true;
            }
        }
    }
}
