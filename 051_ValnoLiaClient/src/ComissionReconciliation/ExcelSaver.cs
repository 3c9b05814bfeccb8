using System;
using System.Text;
using System.IO;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;
using ValnoLia.Documents.UI;
using ExcelHelper;
using System.Data;
using System.Globalization;
using System.Threading;

namespace ValnoLia.Client.ComissionReconciliation
{
    class ExcelSaver
    {
        public static void ExportGrid(string filepath, System.Data.DataTable dt, ExcelHelper.ExportColumnCollection columns)
        {
            if (dt == null)
            {
                throw new ArgumentNullException();
            }
            // The culture is switched for this export and restored when the method ends.
            System.Globalization.CultureInfo oldCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

            Excel.Application excel = null;
            Excel.Workbook Wb = null;

            try
            {
                try
                {
                    excel = new Excel.ApplicationClass();
                }
                catch (Exception)
                {
                    // If Excel cannot be started, the error is passed to the outer handler.
                    throw;
                }

                StringBuilder builder = new StringBuilder(10240);

                // GetTempFileName creates an empty file, which is removed at once. The ".csv" suffix
                // gives a second path, and that path is the one written and later deleted.
                string tempBase = Path.GetTempFileName();
                File.Delete(tempBase);
                string fileNames = tempBase + ".csv";

                // Creating and filling temp csv file:
                using (StreamWriter swT = new StreamWriter(fileNames))
                {
                    foreach (ExportColumn tmpColumn in columns)
                    {
                        if (!string.IsNullOrEmpty(tmpColumn.Caption))
                        {
                            if (builder.Length > 0)
                            {
                                builder.Append(",");
                            }
                            builder.Append(tmpColumn.Caption);
                        }
                    }
                    swT.WriteLine(builder.ToString());

                    string buf = string.Empty;
                    foreach (DataRow row in dt.Rows)
                    {
                        // Reset the builder per row so values from the previous row are not
                        // carried over.
                        builder.Length = 0;

                        foreach (ExportColumn cc in columns)
                        {
                            if (!string.IsNullOrEmpty(cc.ColumnName))
                            {
                                if (builder.Length > 0)
                                {
                                    builder.Append(",");
                                }

                                // Every en dash is written as a plain hyphen.
                                buf = Convert.ToString(row[cc.ColumnName]).Replace("–", "-");

                                // Prevent excel from transforming large INTs into something horrid:
                                if (!string.IsNullOrEmpty(buf)
                                    && (("ESN" == cc.ColumnName)
                                        || ("SIM" == cc.ColumnName)
                                        || ("AccountNumber" == cc.ColumnName)))
                                {
                                    // Wrapping the value as "'...'" keeps long identifiers from
                                    // being read as plain numbers. It applies only to ESN, SIM and
                                    // AccountNumber, and only when the value is non-empty.
                                    builder.Append("\"'");
                                    builder.Append(buf);
                                    builder.Append("'\"");
                                }
                                else
                                {
                                    builder.Append("\"");
                                    builder.Append(buf.Replace("\"", "\"\""));
                                    builder.Append("\"");
                                }
                            }
                        }
                        swT.WriteLine(builder.ToString());
                    }
                }
                File.SetAttributes(fileNames, FileAttributes.Archive);

                string[] version = excel.Version.Split('.');
                int majVer = 0;
                if (version.Length > 0)
                {
                    // Only the part before the first dot is used. For example, "11.0" gives 11.
                    majVer = Convert.ToInt32(version[0]);
                }
                else
                {
                    majVer = 0;
                }
                try
                {
                    // Note: This code will NOT handle culture issues correctly. It was patched only to handle the "–" issue.
                    if (majVer == 9)
                    {
                        // Excel 9 is opened through _Open with 13 arguments and later versions
                        // through Open with 15. For a major version below 9, neither branch runs
                        // and Wb stays null. Then Wb.Sheets throws, and the outer handler deals
                        // with it.
                        Wb = (Excel.Workbook)excel.Workbooks._Open(fileNames, Missing.Value, Missing.Value, Missing.Value,
                                                Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                                Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                                Missing.Value);
                    }
                    else if (majVer > 9)
                    {
                        Wb = excel.Workbooks.Open(fileNames, Missing.Value, Missing.Value, Missing.Value,
                                                Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                                Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                                Missing.Value, Missing.Value, Missing.Value);
                    }
                }
                catch
                {
                    // If opening the CSV fails, Excel is closed, the temp file is removed and the
                    // error is passed to the outer handler.
                    excel.Quit();
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
                    File.Delete(fileNames);
                    throw;
                }

                // try to delete old file:
                try
                {
                    // Removing the target first lets SaveAs write without finding an existing
                    // file. Failures, such as a missing file, are ignored.
                    File.Delete(filepath);
                }
                catch
                {
                }

                // Sheet indexes in Excel Interop are 1-based.
                Excel.Worksheet Sheet = (Excel.Worksheet)Wb.Sheets[1];
                Sheet.Name = "Comm. Payments";

                Wb.SaveAs(filepath, Excel.XlFileFormat.xlWorkbookNormal, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                // The temp CSV is removed here after a successful save. Other earlier exceptions
                // can leave it behind.
                File.Delete(fileNames);

                excel.Visible = true;
                // UserControl hands the Excel instance to the user, so it stays open after this
                // method returns.
                excel.UserControl = true;
            }
            catch (Exception ex) // catch unhandled exceptions:
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
            }
        }
    }
}
