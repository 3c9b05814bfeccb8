/*
 * Loads a semicolon-delimited text file into a new Excel workbook through the Excel interop API,
 * then makes Excel visible. Optional header lines go into column A above the data, and every
 * imported column is forced to text format. On any failure the exception is shown in a message
 * box, the started Excel instance is quit and false is returned.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using Excel=Microsoft.Office.Interop.Excel;

namespace ValnoLia.Client.Coupons.UI
{
    using System.Collections.Generic;


    using Excel = Microsoft.Office.Interop.Excel;

    public class ExcelExport
    {
        /// <summary>
        /// list matters here only for its count. Together with extraColumns it sets how many
        /// columns are typed as text. The file is expected to quote each field and separate fields
        /// with ';', as ExportProcessing writes it.
        /// </summary>
        public static bool Export(string reportName, string reportHeader, string fileName, System.Collections.Generic.SortedList<Int32, string> list, int extraColumns)
        {
            Excel.Application excelApp = null;
            try
            {
                // A new Excel instance is started for each call. On success it stays open for the
                // user, and on failure it is quit in the catch block.
                excelApp = new Excel.ApplicationClass();
                Excel._Workbook workbook = (Excel._Workbook)(excelApp.Workbooks.Add(Type.Missing));

                Excel._Worksheet worksheet = (Excel.Worksheet)workbook.Sheets[1];
                // Names longer than 31 characters are cut to their first 30. A 40-character name
                // becomes 30 characters, while a name of exactly 31 is kept.
                worksheet.Name = reportName.Length > 31 ? reportName.Substring(0, 30) : reportName;

                int firstHeaderRow = 1;
                // The header is split on Environment.NewLine and written one line per row in
                // column A. Two lines fill A1 and A2, and the data then starts at row 3. A null
                // header leaves the data at A1.
                if (null != reportHeader)
                {
                    string[] headerRow = reportHeader.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.None);
                    for (int i = 0; i < headerRow.Length; i++)
                    {
                        worksheet.get_Range(worksheet.Cells[i + 1, 1], worksheet.Cells[i + 1, 1]).Value2 = headerRow[i];
                    }

                    firstHeaderRow += headerRow.Length;
                }

                Excel.Range range = worksheet.get_Range(worksheet.Cells[firstHeaderRow, 1], worksheet.Cells[firstHeaderRow, 1]);
                // The "TEXT;" connection imports the file directly. Parsing is delimited with ';'
                // as the only delimiter and double quotes as the text qualifier. Consecutive
                // delimiters are not merged, so empty fields keep their own columns.
                Excel.QueryTable l_objQryTable = worksheet.QueryTables.Add(string.Format("TEXT;{0}", fileName), range);
                l_objQryTable.TextFileParseType = Excel.XlTextParsingType.xlDelimited;
                l_objQryTable.TextFileTextQualifier = Excel.XlTextQualifier.xlTextQualifierDoubleQuote;
                l_objQryTable.TextFileConsecutiveDelimiter = false;
                l_objQryTable.TextFileTabDelimiter = false;
                l_objQryTable.TextFileSemicolonDelimiter = false;
                l_objQryTable.TextFileCommaDelimiter = false;
                l_objQryTable.TextFileSpaceDelimiter = false;
                l_objQryTable.TextFileOtherDelimiter = ";";

                // Every column is imported as text, so values keep leading zeros and are not
                // turned into dates or numbers. The count is the grid fields' and the pre and post
                // columns' (extraColumns).
                var l_objDataType = new List<object>();
                for (int i = 0; i < list.Count + extraColumns; i++)
                {
                    l_objDataType.Add(Excel.XlColumnDataType.xlTextFormat);
                }

                l_objQryTable.TextFileColumnDataTypes = l_objDataType.ToArray();
                // Refresh(false) runs the import synchronously, so the data is in the sheet before
                // Excel is shown and before the caller deletes the file.
                l_objQryTable.Refresh(false);
                excelApp.Visible = true;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.Data + Environment.NewLine + ex.StackTrace);

                // excelApp is null when creating the instance failed, so Quit is only called on an
                // instance this method started.
                if (excelApp != null)
                {
                    excelApp.Quit();
                }

                return false;
            }
        }
    }
}
