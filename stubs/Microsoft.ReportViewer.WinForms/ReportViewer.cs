// Stand-in for the ReportViewer WinForms control (Microsoft.Reporting.WinForms), not the original library.
// The viewer shows its LocalReport as a title line (display name or definition, and the parameters)
// over one grid per data source; its toolbar ("reportToolBar") goes back, refreshes, prints the rows
// and exports them in the formats LocalReport.Render knows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode
    {
        Normal,
        PrintLayout
    }

    public enum ZoomMode
    {
        FullPage,
        PageWidth,
        Percent
    }

    public class ReportErrorEventArgs : EventArgs
    {
        internal ReportErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }
        public bool Handled { get; set; }
    }

    public delegate void ReportErrorEventHandler(object sender, ReportErrorEventArgs e);

    public class RenderingCompleteEventArgs : EventArgs
    {
    }

    public delegate void RenderingCompleteEventHandler(object sender, RenderingCompleteEventArgs e);

    /// <summary>A hyperlink of the report was clicked; Cancel keeps the viewer from following it.</summary>
    public class HyperlinkEventArgs : CancelEventArgs
    {
        internal HyperlinkEventArgs(string hyperlink)
        {
            Hyperlink = hyperlink;
        }

        public string Hyperlink { get; }
    }

    public delegate void HyperlinkEventHandler(object sender, HyperlinkEventArgs e);

    /// <summary>The user asked to print; Cancel keeps the viewer from printing.</summary>
    public class ReportPrintEventArgs : CancelEventArgs
    {
    }

    public delegate void ReportPrintEventHandler(object sender, ReportPrintEventArgs e);

    /// <summary>The user asked to export; Cancel keeps the viewer from exporting.</summary>
    public class ReportExportEventArgs : CancelEventArgs
    {
        internal ReportExportEventArgs(RenderingExtension extension)
        {
            Extension = extension;
        }

        internal RenderingExtension Extension { get; }
    }

    public delegate void ExportEventHandler(object sender, ReportExportEventArgs e);

    public class BackEventArgs : CancelEventArgs
    {
    }

    public delegate void BackEventHandler(object sender, BackEventArgs e);

    public class DrillthroughEventArgs : CancelEventArgs
    {
        internal DrillthroughEventArgs(Report report)
        {
            Report = report;
        }

        public Report Report { get; }
    }

    public delegate void DrillthroughEventHandler(object sender, DrillthroughEventArgs e);

    public class PageNavigationEventArgs : CancelEventArgs
    {
    }

    public delegate void PageNavigationEventHandler(object sender, PageNavigationEventArgs e);

    public class ReportViewer : UserControl
    {
        private readonly ToolStrip _toolBar = new ToolStrip();
        private readonly ToolStripButton _backButton = new ToolStripButton("Back");
        private readonly ToolStripButton _refreshButton = new ToolStripButton("Refresh");
        private readonly ToolStripButton _printButton = new ToolStripButton("Print");
        private readonly ToolStripDropDownButton _exportButton = new ToolStripDropDownButton("Export");
        private readonly Label _title = new Label();
        private readonly TabControl _pages = new TabControl();
        private LocalReport _localReport;
        private List<DataTable> _shown = new List<DataTable>();
        private bool _showParameterPrompts = true;
        private DisplayMode _displayMode;

        public ReportViewer()
        {
            _toolBar.Name = "reportToolBar";
            _toolBar.Dock = DockStyle.Top;
            _backButton.Enabled = false;
            _backButton.Click += (s, e) => PerformBack();
            _refreshButton.Click += (s, e) => RefreshReport();
            _printButton.Click += (s, e) =>
            {
                var args = new ReportPrintEventArgs();
                Print?.Invoke(this, args);
                if (!args.Cancel)
                    PrintDialog();
            };
            foreach (var extension in LocalReport.Extensions)
            {
                var item = new ToolStripMenuItem(extension.LocalizedName) { Name = extension.Name, Tag = extension };
                item.Click += (s, e) => ExportDialog((RenderingExtension)((ToolStripItem)s).Tag);
                _exportButton.DropDownItems.Add(item);
            }
            _toolBar.Items.AddRange(new ToolStripItem[] { _backButton, _refreshButton, _printButton, _exportButton });

            _title.Dock = DockStyle.Top;
            _title.AutoSize = false;
            _title.Height = 40;
            _title.Padding = new Padding(4);

            _pages.Dock = DockStyle.Fill;

            Controls.Add(_pages);
            Controls.Add(_title);
            Controls.Add(_toolBar);

            AttachReport(new LocalReport());
        }

        public event ReportErrorEventHandler ReportError;
        public event CancelEventHandler RenderingBegin;
        public event RenderingCompleteEventHandler RenderingComplete;
        public event HyperlinkEventHandler Hyperlink;
        public event ReportPrintEventHandler Print;
        public event ExportEventHandler ReportExport;
        public event BackEventHandler Back;
        public event DrillthroughEventHandler Drillthrough;
        public event PageNavigationEventHandler PageNavigation;

        public LocalReport LocalReport
        {
            get { return _localReport; }
        }

        public ProcessingMode ProcessingMode { get; set; }
        public ZoomMode ZoomMode { get; set; }

        public bool ShowToolBar
        {
            get { return _toolBar.Visible; }
            set { _toolBar.Visible = value; }
        }

        public bool ShowPrintButton
        {
            get { return _printButton.Visible; }
            set { _printButton.Visible = value; }
        }

        public bool ShowRefreshButton
        {
            get { return _refreshButton.Visible; }
            set { _refreshButton.Visible = value; }
        }

        /// <summary>Whether the title line lists the report's parameters.</summary>
        public bool ShowParameterPrompts
        {
            get { return _showParameterPrompts; }
            set { _showParameterPrompts = value; }
        }

        public bool ShowCredentialPrompts { get; set; }
        public bool ShowDocumentMapButton { get; set; }
        public bool ShowPromptAreaButton { get; set; }
        public bool ShowStopButton { get; set; }

        public void SetDisplayMode(DisplayMode mode)
        {
            _displayMode = mode;
        }

        /// <summary>Processes the report and shows its rows.</summary>
        public void RefreshReport()
        {
            var begin = new CancelEventArgs();
            RenderingBegin?.Invoke(this, begin);
            if (begin.Cancel)
                return;

            try
            {
                Show(_localReport.ProcessData());
            }
            catch (Exception ex)
            {
                var error = new ReportErrorEventArgs(ex);
                ReportError?.Invoke(this, error);
                if (!error.Handled)
                    ShowMessage("The report could not be shown: " + ex.Message);
                return;
            }
            RenderingComplete?.Invoke(this, new RenderingCompleteEventArgs());
        }

        /// <summary>Drops the report: a new, empty LocalReport takes its place.</summary>
        public void Reset()
        {
            AttachReport(new LocalReport());
            Clear();
        }

        /// <summary>Empties the view; the report stays.</summary>
        public void Clear()
        {
            _shown = new List<DataTable>();
            _title.Text = string.Empty;
            ClearPages();
        }

        /// <summary>Goes back from a drillthrough report; the stand-in shows no drillthrough, so there is nothing to go back to.</summary>
        public void PerformBack()
        {
            if (!_localReport.IsDrillthroughReport)
                return;
            Back?.Invoke(this, new BackEventArgs());
        }

        /// <summary>Lets the user choose a printer and prints the rows shown (long lines wrapped at the margins).</summary>
        public DialogResult PrintDialog()
        {
            using (var document = new PrintDocument())
            using (var dialog = new System.Windows.Forms.PrintDialog { Document = document, UseEXDialog = true })
            {
                document.DocumentName = _localReport.Title;
                var lines = LocalReport.TextLines(_localReport.Title, _shown);
                int next = 0;
                string rest = null;
                document.BeginPrint += (s, e) => { next = 0; rest = null; };
                document.PrintPage += (s, e) =>
                {
                    // Mono's printed page takes the graphics' units (hundredths of an inch) as points
                    // (056's receipt page does the same).
                    if (Type.GetType("Mono.Runtime") != null)
                        e.Graphics.ScaleTransform(0.72f, 0.72f);
                    using (var font = new Font(FontFamily.GenericMonospace, 9f))
                    {
                        float y = e.MarginBounds.Top;
                        float lineHeight = font.GetHeight(e.Graphics);
                        int perLine = Math.Max(1, (int)(e.MarginBounds.Width * 100 / e.Graphics.MeasureString(new string('M', 100), font).Width));
                        while ((rest != null || next < lines.Count) && y + lineHeight <= e.MarginBounds.Bottom)
                        {
                            var line = rest ?? lines[next++];
                            rest = line.Length > perLine ? line.Substring(perLine) : null;
                            e.Graphics.DrawString(rest == null ? line : line.Substring(0, perLine), font, Brushes.Black, e.MarginBounds.Left, y);
                            y += lineHeight;
                        }
                        e.HasMorePages = rest != null || next < lines.Count;
                    }
                };
                var result = dialog.ShowDialog(FindForm());
                if (result == DialogResult.OK)
                    document.Print();
                return result;
            }
        }

        /// <summary>Asks where to save, then writes the report rendered in the given format.</summary>
        public DialogResult ExportDialog(RenderingExtension extension)
        {
            var args = new ReportExportEventArgs(extension);
            ReportExport?.Invoke(this, args);
            if (args.Cancel)
                return DialogResult.Cancel;

            using (var dialog = new SaveFileDialog())
            {
                dialog.DefaultExt = extension.FileExtension;
                dialog.Filter = extension.LocalizedName + "|*." + extension.FileExtension;
                dialog.FileName = _localReport.Title + "." + extension.FileExtension;
                var result = dialog.ShowDialog(FindForm());
                if (result == DialogResult.OK)
                    File.WriteAllBytes(dialog.FileName, _localReport.Render(extension.Name));
                return result;
            }
        }

        private void AttachReport(LocalReport report)
        {
            if (_localReport != null)
                _localReport.Changed -= LocalReportChanged;
            _localReport = report;
            _localReport.Changed += LocalReportChanged;
        }

        private void LocalReportChanged(object sender, EventArgs e)
        {
            RefreshReport();
        }

        private void Show(List<DataTable> tables)
        {
            _shown = tables;
            _title.Text = _localReport.Title;
            if (_showParameterPrompts)
            {
                var parameters = _localReport.GetParameters().Where(p => p.Values.Count > 0)
                    .Select(p => p.Name + " = " + string.Join(", ", p.Values));
                _title.Text += Environment.NewLine + string.Join("; ", parameters);
            }

            ClearPages();
            foreach (var table in tables)
            {
                var grid = new DataGridView
                {
                    Dock = DockStyle.Fill,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false,
                    AutoGenerateColumns = true,
                    DataSource = table
                };
                grid.CellContentClick += GridCellClick;
                var page = new TabPage(table.TableName + " (" + table.Rows.Count + ")");
                page.Controls.Add(grid);
                _pages.TabPages.Add(page);
            }
        }

        private void ShowMessage(string text)
        {
            Clear();
            _title.Text = text;
        }

        private void ClearPages()
        {
            foreach (TabPage page in _pages.TabPages)
                foreach (Control c in page.Controls)
                    c.Dispose();
            _pages.TabPages.Clear();
        }

        // A cell whose value is a URL is a hyperlink when the report enables them.
        private void GridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!_localReport.EnableHyperlinks || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            var value = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value as string;
            if (value == null || !Uri.IsWellFormedUriString(value, UriKind.Absolute))
                return;
            Hyperlink?.Invoke(this, new HyperlinkEventArgs(value));
        }
    }
}
