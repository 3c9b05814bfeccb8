/*
 * A progress window that writes a DataGrid's rows to a quoted, semicolon-delimited UTF-16 file in
 * the user's Documents folder. It then hands that file to Sandboxer.StartExport, which runs
 * ExcelExport.Export in a separate AppDomain to load it into Excel. When the window loads, a
 * helper thread queues OnExportExecute on the window's dispatcher, so the export itself runs on
 * the UI thread. In the row loop, MakeStep updates the progress bar and time labels and pumps
 * pending UI work through DoEvents; that is what lets Button_Click set _threadKill between rows.
 * ExportEnd deletes the file and closes the window after a finished, cancelled or failed write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ValnoLia.Client.Coupons.UI
{
    public partial class ExportProcessing : Window
    {
        private string _fileName = string.Empty;
        private string _reportName = string.Empty;
        private string _reportHeader;
        private List<string> _exportColumns;
        private Dictionary<string, string> _preColumns;
        private Dictionary<string, string> _postColumns;
        /// <summary>
        /// Set at construction, so the elapsed and remaining times include any delay before the
        /// first row.
        /// </summary>
        private DateTime _startTime = DateTime.Now;
        private int _totalGridRows = -1;
        private DataGrid _grid;
        /// <summary>
        /// Set by Button_Click and polled after each written row.
        /// </summary>
        private bool _threadKill;
        public ExportProcessing(DataGrid Grid, string ReportName, string ReportHeader, List<string> ExportColumns,
                                Dictionary<string, string> preColumns , Dictionary<string, string> postColumns)
        {

            InitializeComponent();

            _grid = Grid;
            // Each window writes its own file in the Documents folder, named by a GUID with the
            // dashes removed. ExportEnd deletes it.
            _fileName = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), String.Format("{0}.csv", Guid.NewGuid().ToString().Replace("-", "")));
            _reportName = ReportName;
            _reportHeader = ReportHeader;
            _exportColumns = ExportColumns;
            _preColumns = preColumns;
            _postColumns = postColumns;
            pbProgress.Minimum = 0;
            // The bar spans the grid's item count as it is at construction.
            pbProgress.Maximum = _totalGridRows = _grid.Items.Count;
        }

        internal delegate bool OnThreadKilled();
        internal delegate void OnStepDelegate(int stepsCount);
        internal delegate void OnExportEnd();

        private bool IsThreadKilled()
        {
            return _threadKill;
        }
        /// <summary>
        /// The header is the grid column whose SortMemberPath equals the field, or the field name
        /// itself when there is none. It is written through string.Format, so a non-text header
        /// appears as its ToString().
        /// </summary>
        private object GetHeader(string field)
        {
            DataGridColumn col = _grid.Columns.FirstOrDefault(c => c.SortMemberPath == field);
            return col != null ? col.Header : field;
        }
        private void MakeStep(int stepsCount)
        {
            // Times are shown as two-digit hh:mm:ss. TimeSpan.Hours leaves out whole days.
            TimeSpan OnExportTime = DateTime.Now - _startTime;
            string Hour = OnExportTime.Hours.ToString();
            if (Hour.Length == 1)
                Hour = "0" + Hour;
            string Minute = OnExportTime.Minutes.ToString();
            if (Minute.Length == 1)
                Minute = "0" + Minute;
            string Seconds = OnExportTime.Seconds.ToString();
            if (Seconds.Length == 1)
                Seconds = "0" + Seconds;
            ElapsedTime.Content = string.Format("{0} - {1}:{2}:{3}", Properties.Resources.ElapsedTime, Hour, Minute,
                                                Seconds);
            pbProgress.Value += stepsCount;

            // Time left extrapolates the average time per counted row. With 10 s elapsed, Maximum
            // 100 and Value 20, it is 10 * 80 / 20 = 40 s, shown as 00:00:40. Value is at least 1
            // here because the first row is never counted.
            TimeSpan ts = new TimeSpan(0, 0, Convert.ToInt32((OnExportTime.TotalSeconds * (pbProgress.Maximum - pbProgress.Value) / pbProgress.Value)));
            Hour = ts.Hours.ToString();
            if (Hour.Length == 1)
                Hour = "0" + Hour;
            Minute = ts.Minutes.ToString();
            if (Minute.Length == 1)
                Minute = "0" + Minute;
            Seconds = ts.Seconds.ToString();
            if (Seconds.Length == 1)
                Seconds = "0" + Seconds;
            TimeLeft.Content = string.Format("{0} - {1}:{2}:{3}", Properties.Resources.TimeLeft, Hour, Minute, Seconds);
            // Pumping the dispatcher repaints the labels and lets a click reach Button_Click while
            // this loop holds the UI thread.
            DoEvents();
        }
        /// <summary>
        /// A failed delete is ignored so that the window still closes.
        /// </summary>
        private void ExportEnd()
        {
            try
            {
                File.Delete(_fileName);
            }
            catch
            {
            }
            Close();
        }
        private void OnExportExecute()
        {
            System.Collections.Generic.SortedList<Int32, string> Dic = new System.Collections.Generic.SortedList<Int32, string>();

            // Without an explicit list, visible grid columns that have a SortMemberPath are
            // exported. They are keyed by DisplayIndex, so the sorted list yields them in
            // on-screen order.
            if (_exportColumns == null)
            {
                foreach (DataGridColumn dgc in _grid.Columns)
                {
                    if (dgc.Visibility == System.Windows.Visibility.Visible && !string.IsNullOrEmpty(dgc.SortMemberPath))
                    {
                        Dic.Add(dgc.DisplayIndex, dgc.SortMemberPath);
                    }
                }
            }
            else
            {
                for (int i = 0; i < _exportColumns.Count; i++)
                {
                    // Here the keys are list positions; the header line finds each grid column by
                    // its field name.
                    Dic.Add(i, _exportColumns[i]);
                }
            }

            Dictionary<string, string> pre = null;
            Dictionary<string, string> post = null;
            if (_preColumns != null)
                pre = _preColumns;
            if (_postColumns != null)
                post = _postColumns;

            string value = string.Empty;
            Stream s = null;
            try
            {
                s = File.Open(_fileName, FileMode.Create);
                // Encoding.Unicode writes UTF-16 text.
                StreamWriter sw = new StreamWriter(s, Encoding.Unicode);

                // The header line has the pre keys, then the grid headers, then the post keys.
                // Each data row keeps that order, with the pre and post values repeated on every
                // line. Every field is quoted and followed by ';'.
                if (pre != null)
                {
                    foreach (string key in pre.Keys)
                    {
                        value += string.Format("\"{0}\";", key);
                    }
                }
                foreach (Int32 index in Dic.Keys)
                    value += string.Format("\"{0}\";", GetHeader(Dic[index]));
                if (post != null)
                {
                    foreach (string key in post.Keys)
                    {
                        value += string.Format("\"{0}\";", key);
                    }
                }
                sw.WriteLine(value);

                StringBuilder sb = null;
                // One builder is cleared and reused for every row instead of being allocated per
                // row.
                sb = new StringBuilder(1024 * 1024);
                for (int i = 0; i < _grid.Items.Count; i++)
                {
                    DataRowView drv = _grid.Items[i] as DataRowView;
                    sb.Length = 0;
                    if (pre != null)
                    {
                        foreach (string value1 in pre.Values)
                        {
                            // Line breaks inside values become spaces, so each record stays on one
                            // line of the file.
                            sb.Append("\"").Append(value1.Replace('\n', ' ').Replace('\r', ' ')).Append("\";");
                        }
                    }
                    foreach (string field in Dic.Values)
                    {
                        // Bool cells are written as the resource words for true and false. A
                        // DBNull cell is not a bool, so it goes to the else branch and becomes an
                        // empty quoted field.
                        if (typeof(bool) == drv.Row[field].GetType())
                        {
                            string res = bool.TrueString.Equals(drv.Row[field].ToString()) ? Properties.Resources.TrueWord : Properties.Resources.FalseWord;
                            sb.Append("\"").Append(res).Append("\";");
                        }
                        else
                        {
                            sb.Append("\"").Append(drv.Row[field].ToString().Replace('\n', ' ').Replace('\r', ' ')).Append("\";");
                        }
                    }
                    if (post != null)
                    {
                        foreach (string value1 in post.Values)
                        {
                            sb.Append("\"").Append(value1.Replace('\n', ' ').Replace('\r', ' ')).Append("\";");
                        }
                    }
                    sw.WriteLine(sb.ToString());

                    // The first row is not counted, which keeps Value above zero for the time-left
                    // division in MakeStep.
                    if (0 < i)
                        MakeStep(1);

                    // Cancellation is checked after each row. The partial file is closed and
                    // deleted, and Excel is never started.
                    if (IsThreadKilled())
                    {
                        sw.Close();
                        s.Close();
                        ExportEnd();
                        return;
                    }
                }
                sw.Close();
                s.Close();
                DoEvents();
            }
            catch (Exception exc)
            {
                // Any failure while writing, such as an item that is not a DataRowView or a field
                // missing from its row, is logged and ends the export without Excel.
                WirelessClient.ApplicationClient.WriteExceptionToLog(exc);
                if (s != null)
                    s.Close();
                ExportEnd();
                return;
            }

            // This runs only after the file was written completely.
            try
            {
                // Sandboxer runs ExcelExport.Export in a separate AppDomain and unloads that
                // domain afterwards. The pre and post counts are added so that every written
                // column is typed as text. Exceptions are logged, and the file is still deleted
                // afterwards.
                Sandboxer.StartExport(_reportName, _reportHeader, _fileName, Dic, (pre == null ? 0 : pre.Count) + (post == null ? 0 : post.Count));
            }
            catch (Exception exc)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(exc);
            }

            ExportEnd();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Only sets the flag. It takes effect when the loop checks it after the current row.
            _threadKill = true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The helper thread only queues OnExportExecute on the window's dispatcher at
            // ApplicationIdle priority, below rendering and input, and then spins until that
            // operation completes.
            new Thread(() =>
            {
                var operation = Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ApplicationIdle, new ThreadStart(OnExportExecute));
                while (operation.Status != System.Windows.Threading.DispatcherOperationStatus.Completed)
                {                    
                    DoEvents();
                }
            }).Start();
        }

        private static void DoEvents()
        {
            // Pushes a nested frame and queues an ApplicationIdle callback that ends it. PushFrame
            // therefore returns only after queued higher-priority work, such as rendering and
            // input, has run.
            System.Windows.Threading.DispatcherFrame frame = new System.Windows.Threading.DispatcherFrame(true);
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ApplicationIdle,  (System.Threading.SendOrPostCallback)delegate(object arg)
            {
                var f = arg as System.Windows.Threading.DispatcherFrame;
                f.Continue = false;
            }, frame);
            System.Windows.Threading.Dispatcher.PushFrame(frame);
        }
    }
}
