/*
 * Moves dealer-claimed transaction data from Excel workbooks to the transaction loader service,
 * and exports DataTables to comma-separated files that Excel can reopen. PostProcessData reads the
 * values through Excel automation. It then posts them with the current user and the chosen carrier
 * and store. The other public methods start, cancel and query processing through the service. The
 * static excelVersion field is set from the running Excel's major version each time an Excel
 * instance is created. It chooses which open call the helpers make, so it must be set before
 * OpenWorkbook or OpenWorkbookText runs.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Excel = global::Microsoft.Office.Interop.Excel;
using System.Threading;
using System.Globalization;
using System.IO;
using DaldeNo.Api;
using MelreVex.Wireless.Client;
using ValnoLia.Contract.CommissionReconciliation.TransactionLoader;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;


namespace ValnoLia.Client.CommissionReconciliation.TransactionLoader
{
    public static class ExcelImporter
    {
        /// <summary>
        /// Major version of the last Excel instance started. 9 selects the underscore-prefixed open
        /// methods, higher values select the regular ones, and lower values open nothing.
        /// </summary>
        private static int excelVersion;
        private static void ShowError(string msg)
        {
            MessageBox.Show(msg, "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        private static int GetExcelVersion(string sVersion)
        {
            // Only the part before the first dot is used, so "12.0" gives 12. A first part that is
            // not a number makes Convert.ToInt32 throw.
            string[] verSplit = sVersion.Split('.');
            return (verSplit.Length != 0) ? Convert.ToInt32(verSplit[0]) : 0;
        }
        private static Excel.Workbook OpenWorkbook(Excel.Application app, string fileName)
        {
            if (excelVersion == 9)
            {
                return app.Workbooks._Open(fileName,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing);
            }
            else if (excelVersion > 9)
            {
                return app.Workbooks.Open(fileName, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            // Reached only when the version is below 9.
            return null;
        }

        /// <summary>
        /// Opens the file as comma-delimited text with double-quote qualifiers. No workbook is
        /// returned, so callers reach it through app.Workbooks.
        /// </summary>
        private static void OpenWorkbookText(Excel.Application app, string fileName)
        {
            if (excelVersion == 9)
            {
                app.Workbooks._OpenText(fileName, Type.Missing, Type.Missing,
                    Excel.XlTextParsingType.xlDelimited, Excel.XlTextQualifier.xlTextQualifierDoubleQuote, ',',
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            else if (excelVersion > 9)
            {
                app.Workbooks.OpenText(fileName, Type.Missing, Type.Missing,
                    Excel.XlTextParsingType.xlDelimited, Excel.XlTextQualifier.xlTextQualifierDoubleQuote, ',',
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
        }

        private static Excel.Worksheet GetWorkSheet(Excel.Workbook wbook, int sheetIndex)
        {
            return (Excel.Worksheet)wbook.Sheets[sheetIndex];
        }
        private static int GetLastRow(Excel.Worksheet wsheet)
        {
            // Searches backward by rows for any non-empty cell, which lands on the last used row
            // of the sheet.
            return wsheet.Cells.Find("*", Type.Missing, Type.Missing, Type.Missing,
                Excel.XlSearchOrder.xlByRows, Excel.XlSearchDirection.xlPrevious,
                Type.Missing, Type.Missing, Type.Missing).Row;
        }
        private static object[,] GetDealerClaimedTransactionsData(string filePath)
        {

            // The culture is set before Excel is created and is restored once Excel has been
            // closed, so the calling thread keeps its own culture afterwards.
            CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Excel.Application xlApp = null;
            try
            {
                xlApp = new Excel.Application();
                excelVersion = GetExcelVersion(xlApp.Version);
                Excel.Workbook wbook = OpenWorkbook(xlApp, filePath);
                Excel.Worksheet ws = GetWorkSheet(wbook, 1);

                int lastRow = GetLastRow(ws);
                // Row 1 is treated as a header. A sheet with nothing below row 1 yields null, and
                // PostProcessData then posts nothing.
                if (lastRow < 2)
                    return null;
                // Covers columns A through J from row 2. For example, a last row of 50 gives
                // A2:J50, which is 49 rows by 10 columns, returned as Excel's 1-based object
                // array.
                var range = ws.get_Range("A2:J" + lastRow.ToString(), Type.Missing);
                object[,] data = (object[,])range.get_Value(Excel.XlRangeValueDataType.xlRangeValueDefault);
                return data;
            }
            finally
            {
                // Quit is called whether reading succeeds or throws, and the culture is restored
                // after it.
                if (xlApp != null) xlApp.Quit();
                xlApp = null;
                Thread.CurrentThread.CurrentCulture = oldCulture;
            }

        }

        private static WirelessSvcClient<ITransactionLoaderService> GetService()
        {
           return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ITransactionLoaderService>();
        }

        private static string GetCurrentUserName()
        {
            return WirelessClient.ApplicationClient.Instance.UserName;
        }

        private static int GetCurrentUserId()
        {
            // Looks up the logged-in user's entry in the SysUsers dictionary and returns its ID.
            var USerSchema = ValnoLia.Documents.UI.Dictionaries.DictionarySource.LookupDictionaryObject("SysUsers", ValnoLia.Documents.UI.WorkspaceCore.GetCurrentLoginedUserID(), false) as SYS_usersItem;
            return USerSchema.ID;
        }
        public static TransactionLoaderProcessStatus GetProcessStatus()
        {
            TransactionLoaderProcessStatus status = GetService().ServiceOperation(o => o.GetProcessStatus(), null);
            // The service's times are treated as UTC and converted to local time.
            // DateTime.MinValue is returned unchanged.
            status.StartDateTime = LocalizeDateTime(status.StartDateTime);
            status.EndDateTime = LocalizeDateTime(status.EndDateTime);
            return status;
        }

        private static DateTime LocalizeDateTime(DateTime dt)
        {
            if (dt == DateTime.MinValue)
                return dt;
            return DateTime.SpecifyKind(dt, DateTimeKind.Utc).ToLocalTime();
        }

        public static int StartNewProcess()
        {
           // Sends the current user's ID and returns the service's integer result.
           return GetService().ServiceOperation(o => o.StartNewProcess(GetCurrentUserId()), null);
        }

        public static void PostProcessData(string filePath, int carrierId, int stoteId, bool isActivation)
        {
            var service = GetService();
            // Returns without reading the file when no service client is found. Returns without
            // posting when the sheet has no data rows.
            if (service == null)
                return;
            object[,] data = GetDealerClaimedTransactionsData(filePath);
            if (data == null)
                return;
            // The two-dimensional array is wrapped in WcfMultiDimensionArray for the call. The
            // file path, user ID, carrier, store and activation flag are sent along with it.
            service.ServiceOperation(o => o.PostProcessData(new ValnoLia.Common.WcfMultiDimensionArray(data), 
                filePath, GetCurrentUserId(), carrierId, stoteId, isActivation), null);
        }
 

        public static void CancelProcess(int processId)
        {
            // Only the current user's ID is sent to the service.
            GetService().ServiceOperation(o => o.CancelProcess(GetCurrentUserId()));
        }

        /// <summary>
        /// Writes the table as comma-separated text, optionally with a caption row. It can then
        /// reopen the file in Excel and save it as a .xls workbook.
        /// </summary>
        public static void ExportDataTable(DataTable dt, bool addHeader, string fileName, bool openExcel)
        {
            StringBuilder sb = new StringBuilder();
            int colCount = dt.Columns.Count;
            int rowCount = dt.Rows.Count;
            if (addHeader)
            {
                for (int c = 0; c < colCount; c++)
                {
                    DataColumn dc = dt.Columns[c];
                    sb.Append(dc.Caption);
                    if (c < colCount)
                    {
                        sb.Append(',');
                    }
                }
                sb.AppendLine();
            }
            DataRowCollection rows = dt.Rows;
            for (int r = 0; r < rowCount; r++)
            {
                DataRow row = rows[r];
                for (int c = 0; c < colCount; c++)
                {
                    string val = null;
                    object obj = row[c];
                    if (obj is DateTime)
                    {
                        // Dates are written in the current culture's short date format, without
                        // the time part.
                        val = ((DateTime)obj).ToShortDateString();
                        sb.Append(val);
                    }
                    else
                    {
                        // A DBNull value becomes an empty field, because its ToString returns an
                        // empty string.
                        val = obj.ToString();
                        // Values holding a comma, quote or line break are wrapped in quotes, with
                        // inner quotes doubled, so they do not split the field.
                        if (val.IndexOf(',') != -1 || val.IndexOf('"') != -1 || val.IndexOf('\n') != -1 || val.IndexOf('\r') != -1)
                        {
                            sb.Append('"');
                            sb.Append(val.Replace("\"", "\"\""));
                            sb.Append('"');
                        }
                        else
                        {
                            sb.Append(val);
                        }
                    }
                    // Every field, including the last one in a row, is followed by a comma. A row
                    // a, b, c is written as a,b,c, with a trailing comma.
                    sb.Append(',');
                }
                sb.AppendLine();
            }

            try
            {
                // File.Delete does not fail on a missing file, so delete-then-append replaces any
                // earlier file with the system default encoding. Errors here are shown in a
                // message box, and the method ends before Excel starts.
                File.Delete(fileName);
                File.AppendAllText(fileName, sb.ToString(), Encoding.Default);
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
                return;
            }

            if (openExcel)
            {
                Excel.Application xlApp = null;
                try
                {
                    xlApp = new Excel.Application();
                    // Must be set before OpenWorkbookText, which chooses its call from this value.
                    excelVersion = GetExcelVersion(xlApp.Version);
                    OpenWorkbookText(xlApp, fileName);
                    try
                    {
                        // Saves the opened text as a workbook with the .xls extension. The text
                        // file is deleted only after that save succeeds. A failed save is ignored,
                        // and Excel still opens showing the text file.
                        xlApp.Workbooks[1].SaveAs(Path.ChangeExtension(fileName, ".xls"),
                        Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        File.Delete(fileName);
                    }
                    catch
                    {
                    }

                    // Making Excel visible and giving control to the user leaves it running after
                    // the method returns. Quit is called only when a step throws.
                    xlApp.Visible = true;
                    xlApp.UserControl = true;
                }
                catch (Exception ex)
                {
                    if (xlApp != null) xlApp.Quit();
                    ShowError(ex.Message);
                }
            }
        }

        public static DataSet GetProcessResults()
        {
            return GetService().ServiceOperation(o => o.GetProcessResults(), null);
        }
       
    }
}
