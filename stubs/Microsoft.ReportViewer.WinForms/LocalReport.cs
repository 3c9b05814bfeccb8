// Stand-in for the ReportViewer WinForms control (Microsoft.Reporting.WinForms), not the original library.
// A report here is its definition's name (or loaded RDLC text), its data sources and its parameters;
// nothing lays the RDLC out: the viewer shows, prints and exports the data sources' rows.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using ClosedXML.Excel;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode
    {
        Local,
        Remote
    }

    /// <summary>One named set of rows: a DataTable, DataView, BindingSource or any list.</summary>
    public class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    /// <summary>A parameter value handed to the report.</summary>
    public class ReportParameter
    {
        public ReportParameter()
        {
            Values = new List<string>();
        }

        public ReportParameter(string name) : this()
        {
            Name = name;
        }

        public ReportParameter(string name, string value) : this(name)
        {
            Values.Add(value);
        }

        public string Name { get; set; }
        public List<string> Values { get; }
    }

    /// <summary>A parameter of the report: declared by its definition, or set by the caller.</summary>
    public class ReportParameterInfo
    {
        internal ReportParameterInfo(string name, IList<string> values)
        {
            Name = name;
            Values = values;
        }

        public string Name { get; }
        public IList<string> Values { get; }
    }

    public class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        internal ReportParameterInfoCollection(IList<ReportParameterInfo> list) : base(list)
        {
        }

        /// <summary>The parameter of that name, null when the report has none.</summary>
        public ReportParameterInfo this[string name]
        {
            get { return this.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }
    }

    /// <summary>A format the report can be rendered to.</summary>
    public class RenderingExtension
    {
        internal RenderingExtension(string name, string localizedName, string fileExtension, string mimeType)
        {
            Name = name;
            LocalizedName = localizedName;
            FileExtension = fileExtension;
            MimeType = mimeType;
        }

        internal string Name { get; }
        internal string LocalizedName { get; }
        internal string FileExtension { get; }
        internal string MimeType { get; }
    }

    /// <summary>A remark made while rendering (the stand-in makes none).</summary>
    public class Warning
    {
    }

    public class SubreportProcessingEventArgs : EventArgs
    {
        internal SubreportProcessingEventArgs(string reportPath)
        {
            ReportPath = reportPath;
        }

        internal string ReportPath { get; }
        public IList<ReportDataSource> DataSources { get; } = new ReportDataSourceCollection();
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public abstract class Report
    {
        /// <summary>RDLC text loaded by LoadReportDefinition; null when the definition is named by resource only.</summary>
        internal XDocument Definition { get; set; }

        public string DisplayName { get; set; }

        public void LoadReportDefinition(TextReader report)
        {
            Definition = XDocument.Load(report);
        }

        /// <summary>Names of the elements of the definition whose local name is the given one.</summary>
        internal IEnumerable<XElement> DefinitionElements(string localName)
        {
            return Definition == null ? Enumerable.Empty<XElement>() : Definition.Descendants().Where(e => e.Name.LocalName == localName);
        }
    }

    public class LocalReport : Report
    {
        private readonly Dictionary<string, List<string>> _parameters = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, XDocument> _subreports = new Dictionary<string, XDocument>(StringComparer.OrdinalIgnoreCase);
        private string _embeddedResource;

        internal static readonly RenderingExtension[] Extensions =
        {
            new RenderingExtension("EXCELOPENXML", "Excel", "xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet"),
            new RenderingExtension("CSV", "CSV (comma delimited)", "csv", "text/csv"),
            new RenderingExtension("PDF", "PDF", "pdf", "application/pdf")
        };

        /// <summary>Raised for each subreport of the definition when the report is processed.</summary>
        public event SubreportProcessingEventHandler SubreportProcessing;

        internal event EventHandler Changed;

        /// <summary>Name of the embedded RDLC resource that defines the report.</summary>
        public string ReportEmbeddedResource
        {
            get { return _embeddedResource; }
            set
            {
                _embeddedResource = value;
                Definition = null;
            }
        }

        public bool EnableHyperlinks { get; set; }

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        /// <summary>True while a drillthrough report is shown; the stand-in shows the main report only.</summary>
        public bool IsDrillthroughReport
        {
            get { return false; }
        }

        /// <summary>The parameters a drillthrough was started with (none: the stand-in does not drill through).</summary>
        public IList<ReportParameter> OriginalParametersToDrillthrough { get; } = new List<ReportParameter>();

        public void LoadSubreportDefinition(string reportName, TextReader report)
        {
            _subreports[reportName] = XDocument.Load(report);
        }

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new[] { parameter });
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (var p in parameters)
                _parameters[p.Name] = new List<string>(p.Values);
        }

        /// <summary>The parameters the definition declares and those set so far, with their values.</summary>
        public ReportParameterInfoCollection GetParameters()
        {
            var names = new List<string>();
            foreach (var declared in DefinitionElements("ReportParameter"))
            {
                var name = (string)declared.Attribute("Name");
                if (!string.IsNullOrEmpty(name) && !names.Contains(name, StringComparer.OrdinalIgnoreCase))
                    names.Add(name);
            }
            foreach (var name in _parameters.Keys)
                if (!names.Contains(name, StringComparer.OrdinalIgnoreCase))
                    names.Add(name);

            return new ReportParameterInfoCollection(names
                .Select(n => new ReportParameterInfo(n, _parameters.TryGetValue(n, out var v) ? (IList<string>)v.AsReadOnly() : new string[0]))
                .ToList());
        }

        public RenderingExtension[] ListRenderingExtensions()
        {
            return (RenderingExtension[])Extensions.Clone();
        }

        /// <summary>Tells the viewer showing this report to show it again.</summary>
        public void Refresh()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public byte[] Render(string format)
        {
            return Render(format, null, out _, out _, out _, out _, out _);
        }

        /// <summary>
        /// The report's rows in the given format: "EXCELOPENXML" (or "Excel") gives a workbook with one
        /// sheet per data source, "CSV" the data sources one after another, "PDF" the title and the
        /// rows as lines of text. Other formats are not rendered by the stand-in.
        /// </summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            var extension = FindExtension(format);
            mimeType = extension.MimeType;
            fileNameExtension = extension.FileExtension;
            encoding = extension.Name == "CSV" ? "utf-8" : null;
            streams = new string[0];
            warnings = new Warning[0];

            var tables = ProcessData();
            switch (extension.Name)
            {
                case "CSV": return RenderCsv(tables);
                case "PDF": return TextPdf.Write(TextLines(Title, tables));
                default: return RenderWorkbook(tables);
            }
        }

        /// <summary>The report's name: its display name, else the definition's name without namespace and extension.</summary>
        internal string Title
        {
            get
            {
                if (!string.IsNullOrEmpty(DisplayName))
                    return DisplayName;
                var name = ReportEmbeddedResource;
                if (string.IsNullOrEmpty(name))
                    return "Report";
                name = name.EndsWith(".rdlc", StringComparison.OrdinalIgnoreCase) ? name.Substring(0, name.Length - 5) : name;
                return name.Substring(name.LastIndexOf('.') + 1);
            }
        }

        /// <summary>The title, then each table: its name, its column names and its rows, values apart by " | ".</summary>
        internal static List<string> TextLines(string title, List<DataTable> tables)
        {
            var lines = new List<string> { title, string.Empty };
            foreach (var table in tables)
            {
                lines.Add(table.TableName);
                lines.Add(string.Join(" | ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in table.Rows)
                    lines.Add(string.Join(" | ", row.ItemArray.Select(v => v == null || v is DBNull ? string.Empty : Convert.ToString(v))));
                lines.Add(string.Empty);
            }
            return lines;
        }

        internal static RenderingExtension FindExtension(string format)
        {
            string name = (format ?? string.Empty).Trim().ToUpperInvariant();
            if (name == "EXCEL" || name == "XLSX")
                name = "EXCELOPENXML";
            var extension = Extensions.FirstOrDefault(e => e.Name == name);
            if (extension == null)
                throw new NotSupportedException("The report viewer stand-in renders " + string.Join(", ", Extensions.Select(e => e.Name)) + " only, not " + format + ".");
            return extension;
        }

        /// <summary>
        /// The rows to show: one table per data source of the report, then those that the
        /// SubreportProcessing handlers give for each subreport of the definition.
        /// </summary>
        internal List<DataTable> ProcessData()
        {
            var tables = DataSources.Select(ds => ToTable(ds, null)).ToList();

            var subreportNames = DefinitionElements("Subreport")
                .Select(s => s.Elements().FirstOrDefault(e => e.Name.LocalName == "ReportName")?.Value)
                .Where(n => !string.IsNullOrEmpty(n))
                .Distinct(StringComparer.OrdinalIgnoreCase);
            foreach (var subreport in subreportNames)
            {
                var e = new SubreportProcessingEventArgs(subreport);
                SubreportProcessing?.Invoke(this, e);
                foreach (var ds in e.DataSources)
                {
                    if (!DataSources.Contains(ds))
                        tables.Add(ToTable(ds, subreport));
                }
            }
            return tables;
        }

        /// <summary>Copies the rows of a data source into a table named after it.</summary>
        internal static DataTable ToTable(ReportDataSource source, string subreport)
        {
            var table = new DataTable(subreport == null ? source.Name : subreport + " / " + source.Name);
            if (source.Value == null)
                return table;

            var properties = ListBindingHelper.GetListItemProperties(source.Value);
            foreach (PropertyDescriptor p in properties)
                table.Columns.Add(p.Name, typeof(object));
            var list = ListBindingHelper.GetList(source.Value) as System.Collections.IEnumerable;
            if (list == null)
                return table;
            foreach (var item in list)
            {
                var values = new object[properties.Count];
                for (int i = 0; i < properties.Count; i++)
                    values[i] = properties[i].GetValue(item);
                table.Rows.Add(values);
            }
            return table;
        }

        private static byte[] RenderCsv(List<DataTable> tables)
        {
            var text = new StringBuilder();
            foreach (var table in tables)
            {
                text.AppendLine(Csv(new[] { table.TableName }));
                text.AppendLine(Csv(table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in table.Rows)
                    text.AppendLine(Csv(row.ItemArray.Select(v => v == null || v is DBNull ? string.Empty : Convert.ToString(v))));
                text.AppendLine();
            }
            return Encoding.UTF8.GetBytes(text.ToString());
        }

        private static string Csv(IEnumerable<string> fields)
        {
            return string.Join(",", fields.Select(f => f.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + f.Replace("\"", "\"\"") + "\"" : f));
        }

        private static byte[] RenderWorkbook(List<DataTable> tables)
        {
            using (var workbook = new XLWorkbook())
            {
                var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (var table in tables)
                {
                    var sheet = workbook.Worksheets.Add(SheetName(table.TableName, used));
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        sheet.Cell(1, c + 1).Value = table.Columns[c].ColumnName;
                        sheet.Cell(1, c + 1).Style.Font.Bold = true;
                    }
                    for (int r = 0; r < table.Rows.Count; r++)
                        for (int c = 0; c < table.Columns.Count; c++)
                            sheet.Cell(r + 2, c + 1).Value = XLCellValue.FromObject(table.Rows[r][c] is DBNull ? null : table.Rows[r][c]);
                }
                if (tables.Count == 0)
                    workbook.Worksheets.Add("Report");
                using (var stream = new MemoryStream())
                {
                    workbook.SaveAs(stream);
                    return stream.ToArray();
                }
            }
        }

        private static string SheetName(string name, HashSet<string> used)
        {
            var clean = new string((string.IsNullOrEmpty(name) ? "Data" : name).Select(ch => "[]*?/\\:".IndexOf(ch) >= 0 ? '_' : ch).ToArray());
            if (clean.Length > 28)
                clean = clean.Substring(0, 28);
            var unique = clean;
            for (int i = 2; !used.Add(unique); i++)
                unique = clean + " " + i;
            return unique;
        }
    }
}
