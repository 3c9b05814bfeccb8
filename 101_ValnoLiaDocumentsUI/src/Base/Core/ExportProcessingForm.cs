/*
 * Exports a single-band UltraGrid to Excel through a temporary semicolon-delimited CSV file.
 * RunExport checks the grid and shows ExportProcessingForm modally. The form's Shown handler
 * starts a worker thread that writes the CSV row by row, reporting progress and polling the Cancel
 * flag through Invoke onto the UI thread. Once the file is written, the worker calls
 * Sandboxer.StartExport, which runs ExcelExport.Export in a separate AppDomain to import the file
 * into a new Excel workbook with every column typed as text. ExportEnd then deletes the file and
 * closes the form, which ends the modal call in RunExport.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using WirelessClient;
using ValnoLia.Documents.UI.Core;
using Excel = Microsoft.Office.Interop.Excel;

namespace ValnoLia.Documents.UI.Base.Core
{
    /// <summary>
    /// Builds the Excel workbook from the CSV written by ExportProcessingForm; Sandboxer calls
    /// Export by reflection inside the separate domain.
    /// </summary>
    public class ExcelExport
    {
        /// <summary>
        /// Returns true once the data is loaded and Excel is shown, leaving Excel running for the
        /// user. On any exception it shows the message and stack trace, quits Excel and returns
        /// false. extraColumns is the number of pre-columns plus post-columns; added to list.Count,
        /// it gives the number of columns the query table types as text.
        /// </summary>
        public static bool Export(string reportName, string reportHeader, string fileName, SortedList<int, string> list, int extraColumns)
        {
            Excel.Application oXL = null;
            Excel._Workbook oWB;
            Excel._Worksheet oSheet;


            try
            {
                //Start Excel and get Application object.
                oXL = (Excel.Application)new Excel.ApplicationClass();
                oWB = (Excel._Workbook)(oXL.Workbooks.Add(Type.Missing));
                oSheet = (Excel._Worksheet)oWB.Sheets[1];
                // Excel limits sheet names to 31 characters; a longer report name is cut to its
                // first 30.
                oSheet.Name = (reportName.Length > 31) ? reportName.Substring(0,30) : reportName;

                // firstLine is the worksheet row where the imported table starts, and header lines
                // push it down. Example: a two-line header fills A1 and A2, so the data starts at
                // row 3.
                int firstLine = 1;
                // write report header
                if (reportHeader != null)
                {
                    // The header is split on Environment.NewLine only, and each line goes into
                    // column A of its own row.
                    string[] headerLines = reportHeader.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                    for (int ctr = 0; ctr < headerLines.Length; ctr++)
                    {
                        oSheet.get_Range(oSheet.Cells[ctr + 1, 1], oSheet.Cells[ctr + 1, 1]).Value2 = headerLines[ctr];
                    }

                    firstLine += headerLines.Length;
                }
                // The query table reads the text file at fileName and places its contents starting
                // at column A of row firstLine.
                Excel.QueryTable qt = oSheet.QueryTables.Add(string.Format("TEXT;{0}", fileName), oSheet.get_Range(oSheet.Cells[firstLine, 1], oSheet.Cells[firstLine, 1]), Type.Missing);
                qt.TextFileParseType = Excel.XlTextParsingType.xlDelimited;
                qt.TextFileTextQualifier = Excel.XlTextQualifier.xlTextQualifierDoubleQuote;
                qt.TextFileConsecutiveDelimiter = false;
                qt.TextFileTabDelimiter = false;
                qt.TextFileSemicolonDelimiter = false;
                qt.TextFileCommaDelimiter = false;
                qt.TextFileSpaceDelimiter = false;
                // Every built-in delimiter is switched off and ';' is the only separator, matching
                // the one the CSV writer puts after each field; double quotes enclose each field.
                qt.TextFileOtherDelimiter = ";";
                List<object> types = new List<object>();
                // Every imported column, the pre and post columns (extraColumns) as well as the
                // grid's, is typed as text, so Excel does not reinterpret the values, such as
                // numbers with leading zeros or date-like strings.
                for (int i = 0; i < list.Count + extraColumns; i++)
                {
                    types.Add(Excel.XlColumnDataType.xlTextFormat);
                }
                qt.TextFileColumnDataTypes = types.ToArray();
                // Refresh(false) imports synchronously, so the file has been read before Export
                // returns and the caller can delete it.
                qt.Refresh(false);

                // making visible the worksheet
                oXL.Visible = true;
                return true;

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + Environment.NewLine + (exc.Data == null ? "" : exc.Data.ToString())
                    + Environment.NewLine + exc.StackTrace);
                // Quitting here means a failed import leaves no hidden Excel instance behind; oXL
                // is null only if Excel itself could not be started.
                if (oXL != null) oXL.Quit();
                return false;
            }
        }
    }

    /// <summary>
    /// Modal progress window that owns one export: the temporary file, the worker thread and the
    /// cancel flag.
    /// </summary>
    public class ExportProcessingForm: FormBase
    {
        #region Export

        /// <summary>
        /// Returns an error code without showing anything when the grid is null, has no data
        /// source, or does not have exactly one band. Otherwise it blocks in ShowDialog until the
        /// export finishes or is cancelled, and it returns NoError in both cases.
        /// </summary>
        internal static ExportErrorCode RunExport(
            UltraGrid Grid,
            string ReportName,
            string ReportHeader = null,
            List<string> ExportColumns = null,
            Dictionary<string, string> preColumns = null,
            Dictionary<string, string> postColumns = null)
        {
            if (Grid == null)
                return ExportErrorCode.GridIsNull;
            if (Grid.DataSource == null)
                return ExportErrorCode.GridHasNoDataSource;
            if (Grid.DisplayLayout.Bands.Count != 1)
                return ExportErrorCode.MultiBandGridsNotSupported;

            (new ExportProcessingForm(Grid, ReportName, ReportHeader, ExportColumns, preColumns, postColumns)
                { MdiParent = null }).ShowDialog();

            return ExportErrorCode.NoError;
        }

        /// <summary>
        /// Each form gets a new GUID-named .csv file in the user's Personal folder, so separate
        /// exports never write to the same file.
        /// </summary>
        private string _fileName = string.Empty;
        private string _reportName = string.Empty;
        private string _reportHeader;
        private List<string> _exportColumns;
        private Dictionary<string, string> _preColumns;
        private Dictionary<string, string> _postColumns;
        private UltraGrid _grid;
        /// <summary>
        /// Taken when the form is constructed; both the elapsed and the remaining time are measured
        /// from this moment.
        /// </summary>
        private DateTime _startTime = DateTime.Now;
        /// <summary>
        /// Stays -1 until the constructor copies the grid's row count into it; that count also
        /// becomes the progress bar maximum.
        /// </summary>
        private int _totalGridRows = -1;
        #endregion
        #region Constructors

        private ExportProcessingForm()
        {
            InitializeComponent();
        }

        private ExportProcessingForm(
            UltraGrid Grid,
            string ReportName,
            string ReportHeader,
            List<string> ExportColumns,
            Dictionary<string, string> preColumns,
            Dictionary<string, string> postColumns)
        {
            InitializeComponent();

            _grid = Grid;
            _fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                string.Format("{0}.csv", Guid.NewGuid().ToString().Replace("-", "")));
            _reportName = ReportName;
            _reportHeader = ReportHeader;
            _exportColumns = ExportColumns;
            _preColumns = preColumns;
            _postColumns = postColumns;
            statusBar.Panels["Progress"].ProgressBarInfo.Minimum = 0;
            statusBar.Panels["Progress"].ProgressBarInfo.Maximum = (_totalGridRows = _grid.Rows.Count);

            // The thread is only created here. ExportProcessingForm_Shown starts it once the form
            // is on screen, so the worker's Invoke calls have a window handle to marshal to.
            _executeThread = new System.Threading.Thread(OnExportExecute);
        }

        #endregion

        #region Event Handlers

        internal delegate void OnStepDelegate(int stepsCount);
        internal delegate void OnExportEnd();
        internal delegate bool OnThreadKilled();

        /// <summary>
        /// Called from the worker thread; it marshals to the UI thread to read _threadKill, which
        /// btnCancel_Click sets there.
        /// </summary>
        private bool IsThreadKilled()
        {
            if (this.InvokeRequired)
            {
                OnThreadKilled d = new OnThreadKilled(IsThreadKilled);
                return (bool)this.Invoke(d, new object[] { });
            }

            return _threadKill;
        }

        /// <summary>
        /// Advances the progress bar by stepsCount and refreshes both time panels on the UI thread.
        /// Remaining time is elapsed seconds times rows left, divided by rows done. Example: 100 s
        /// elapsed with 250 of 1000 rows done gives 100 × 750 / 250 = 300 s, shown as 00:05:00.
        /// </summary>
        private void MakeStep(int stepsCount)
        {
            if (statusBar.InvokeRequired)
            {
                OnStepDelegate d = new OnStepDelegate(MakeStep);
                this.Invoke(d, new object[] {stepsCount});
            }
            else
            {
                TimeSpan timeAwaited = DateTime.Now - _startTime;
                // Hours, minutes and seconds are each padded to two digits.
                string hours = timeAwaited.Hours.ToString();
                if (hours.Length == 1)
                    hours = "0" + hours;
                string minutes = timeAwaited.Minutes.ToString();
                if (minutes.Length == 1)
                    minutes = "0" + minutes;
                string seconds = timeAwaited.Seconds.ToString();
                if (seconds.Length == 1)
                    seconds = "0" + seconds;
                statusBar.Panels["ElapsedTime"].Text = string.Format("{0} - {1}:{2}:{3}",
                    GetLocalizedString("ElapsedTime"), hours, minutes, seconds);

                statusBar.Panels["Progress"].ProgressBarInfo.Value += stepsCount;

                TimeSpan ts = new TimeSpan(0, 0, Convert.ToInt32(timeAwaited.TotalSeconds*
                    (statusBar.Panels["Progress"].ProgressBarInfo.Maximum - statusBar.Panels["Progress"].ProgressBarInfo.Value)/
                    statusBar.Panels["Progress"].ProgressBarInfo.Value));
                string h = ts.Hours.ToString();
                if (h.Length == 1)
                    h = "0" + h;
                string m = ts.Minutes.ToString();
                if (m.Length == 1)
                    m = "0" + m;
                string s = ts.Seconds.ToString();
                if (s.Length == 1)
                    s = "0" + s;
                statusBar.Panels["TimeLeft"].Text = string.Format("{0} - {1}:{2}:{3}", 
                    GetLocalizedString("TimeLeft"), h, m, s);
            }
        }

        /// <summary>
        /// Runs on the UI thread. It deletes the temporary CSV, ignoring any failure, then closes
        /// the form, which ends ShowDialog in RunExport.
        /// </summary>
        private void ExportEnd()
        {
            if (InvokeRequired)
            {
                OnExportEnd d = new OnExportEnd(ExportEnd);
                Invoke(d, new object[] { });
            }
            else
            {
                try
                {
                    System.IO.File.Delete(_fileName);
                }
                catch
                {
                }
                this.Close();
            }
        }

        /// <summary>
        /// Turns double quotes into single quotes so that a value cannot close its enclosing quoted
        /// field early; 5" pipe becomes 5' pipe.
        /// </summary>
        private static string QuoteString(string str)
        {
            return str.Replace('"', '\'');
        }

        /// <summary>
        /// Worker thread body. _Params is the six-element array built in
        /// ExportProcessingForm_Shown, in this order: grid, report name, header, export columns,
        /// pre-columns, post-columns. It writes a caption line and one line per grid row to
        /// _fileName, hands the file to Excel unless cancelled, and finishes through ExportEnd on
        /// both the cancel path and the normal path.
        /// </summary>
        private void OnExportExecute(object _Params)
        {
            object[] Params = (object[])_Params;
            UltraGrid grid = (UltraGrid)Params[0];
            string ReportName = (string)Params[1];
            // An empty header string is treated the same as no header.
            string ReportHeader = null;
            if (Params[2] != null && (string)Params[2] != string.Empty)
                ReportHeader = (string)Params[2];
            // Keyed by position so that Values come out in order. With no explicit list, visible
            // columns are ordered by their displayed position; otherwise the given keys keep the
            // caller's order.
            var exportColumns = new SortedList<int, string>();
            if(Params[3]== null)
            {
                foreach (UltraGridColumn column in grid.DisplayLayout.Bands[0].Columns)
                {
                    if (!column.Hidden)
                        exportColumns.Add(column.Header.VisiblePosition, column.Key);
                }
            }
            else
            {
                List<string> cols = (List<string>)Params[3];
                for (int i = 0; i < cols.Count; i++)
                    exportColumns.Add(i, cols[i]);
            }
            Dictionary<string, string> preColumns = null;
            Dictionary<string, string> postColumns = null;
            if (Params[4] != null)
                preColumns = Params[4] as Dictionary<string, string>;
            if (Params[5] != null)
                postColumns = Params[5] as Dictionary<string, string>;
            string captionLine = string.Empty;

            try
            {
                // Encoding.Unicode writes UTF-16 with a byte-order mark.
                Stream stream = File.Open(_fileName, FileMode.Create);
                StreamWriter sw = new StreamWriter(stream, Encoding.Unicode);

                #region Columns names

                // The caption line holds the pre-column keys, then each grid column's header
                // caption, then the post-column keys. Each entry is double-quoted and followed by
                // ';', including the last one.
                if (preColumns != null)
                {
                    foreach (string key in preColumns.Keys)
                        captionLine += string.Format("\"{0}\";", key);
                }
                foreach (string column in exportColumns.Values)
                    captionLine += string.Format("\"{0}\";", _grid.DisplayLayout.Bands[0].Columns[column].Header.Caption);
                if (postColumns != null)
                {
                    foreach (string key in postColumns.Keys)
                        captionLine += string.Format("\"{0}\";", key);
                }

                #endregion Columns names

                #region Rows data

                sw.WriteLine(captionLine);
                StringBuilder sb = null;
                // One builder is reused for every row, and setting Length to 0 clears it between
                // rows.
                sb = new StringBuilder(1048576);
                for (int i = 0; i < grid.Rows.Count; i++) {
                    sb.Length = 0;
                    #region CreateRow

                    // Pre-column and post-column values are constant text repeated on every row.
                    // Their line breaks are turned into spaces so each record stays on one line.
                    if (preColumns != null)
                    {
                        foreach (string value in preColumns.Values)
                        {
                            string quoted = QuoteString(value);
                            sb.Append("\"").Append(quoted.Replace('\n', ' ').Replace('\r', ' ')).Append("\";");
                        }
                    }
                    foreach (string column in exportColumns.Values)
                    {
                        // Если это поле bool, то заменим его на нужную локализацию.
                        if (typeof(Boolean) == grid.Rows[i].Cells[column].Column.DataType)
                        {
                            // The cell text must equal "True" exactly; anything else, including an
                            // empty cell, is written as the localized False.
                            string s = (bool.TrueString.Equals(grid.Rows[i].Cells[column].Text) ? GetLocalizedString("True") : GetLocalizedString("False"));
                            sb.Append("\"").Append(s).Append("\";");
                        }
                        else
                        {
                            string quoted = QuoteString(grid.Rows[i].Cells[column].Text);
                            sb.Append("\"").Append(quoted.Replace('\n', ' ').Replace('\r', ' ')).Append("\";");
                        }
                    }
                    if (postColumns != null)
                    {
                        foreach (string value in postColumns.Values)
                        {
                            string quoted = QuoteString(value);
                            sb.Append("\"").Append(quoted.Replace('\n', ' ').Replace('\r', ' ')).Append("\";");
                        }
                    }
                    #endregion CreateRow
                    sw.WriteLine(sb.ToString());
                    // The progress bar advances by 50 at i = 50, 100, 150 and so on, so the first
                    // step comes after 51 rows have been written.
                    if (i != 0 && i % 50 == 0)
                        MakeStep(50);
                    // Cancel is checked after every row. When it is set, the file is closed and
                    // the form ends without Excel being started.
                    if (IsThreadKilled())
                    {
                        sw.Close();
                        stream.Close();
                        ExportEnd();
                        return;
                    }
                    Application.DoEvents();
                }
                sw.Close();
                stream.Close();

                #endregion Rows data
            }
            catch (Exception excp)
            {
                // A write failure is only logged; the export still goes on to Excel with whatever
                // the file already holds.
                ApplicationClient.WriteExceptionToLog(excp);
            }

            try
            {
                // The extra-column count tells Export how many columns beyond the grid's own it
                // must type as text.
                Sandboxer.StartExport(ReportName, ReportHeader, _fileName, exportColumns,
                    (preColumns == null ? 0 : preColumns.Count) + (postColumns == null ? 0 : postColumns.Count));
            }
            catch (Exception excp)
            {
                ApplicationClient.WriteExceptionToLog(excp);
            }

            ExportEnd();
        }

        #endregion

        /// <summary>
        /// Only sets the flag; the worker notices it after finishing its current row.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _threadKill = true;
        }

        /// <summary>
        /// The parameters go in the order that OnExportExecute unpacks them.
        /// </summary>
        private void ExportProcessingForm_Shown(object sender, EventArgs e)
        {
            object[] parameters = new object[] { _grid, _reportName, _reportHeader, _exportColumns, _preColumns, _postColumns };
            _executeThread.Start(parameters);
        }

        #region	Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.Threading.Thread _executeThread;
        /// <summary>
        /// Written by the Cancel button on the UI thread and read by the worker through
        /// IsThreadKilled.
        /// </summary>
        private bool _threadKill = false;

        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusBar;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraLabel lblProcessingLabel;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel UltraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel UltraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel UltraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.lblProcessingLabel = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::ValnoLia.Documents.UI.Base.Properties.Resources.Rotation;
			this.pictureBox1.Location = new System.Drawing.Point(171, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(56, 58);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 152);
			this.statusBar.Name = "statusBar";
			appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
			UltraStatusPanel1.Appearance = appearance1;
			UltraStatusPanel1.Key = "ElapsedTime";
			UltraStatusPanel1.Text = "";
			UltraStatusPanel1.Width = 140;
			appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
			UltraStatusPanel2.Appearance = appearance2;
			UltraStatusPanel2.Key = "TimeLeft";
			UltraStatusPanel2.Text = "";
			UltraStatusPanel2.Width = 140;
			UltraStatusPanel3.Key = "Progress";
			UltraStatusPanel3.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Progress;
			UltraStatusPanel3.Width = 150;
			this.statusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            UltraStatusPanel1,
            UltraStatusPanel2,
            UltraStatusPanel3});
			this.statusBar.Size = new System.Drawing.Size(437, 22);
			this.statusBar.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(350, 123);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblProcessingLabel
			// 
			appearance3.FontData.ItalicAsString = "True";
			appearance3.FontData.SizeInPoints = 14F;
			appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
			this.lblProcessingLabel.Appearance = appearance3;
			this.lblProcessingLabel.Location = new System.Drawing.Point(0, 76);
			this.lblProcessingLabel.Name = "lblProcessingLabel";
			this.lblProcessingLabel.Size = new System.Drawing.Size(425, 45);
			this.lblProcessingLabel.TabIndex = 4;
			this.lblProcessingLabel.Text = "Export is executed. Wait, please, or press cancel to abort";
			// 
			// ExportProcessingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(437, 174);
			this.Controls.Add(this.lblProcessingLabel);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ExportProcessingForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ExportProcessingForm";
			this.Shown += new System.EventHandler(this.ExportProcessingForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion
    }
}
