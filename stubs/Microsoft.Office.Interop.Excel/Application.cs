// Stand-in for the Excel interop (Microsoft.Office.Interop.Excel), not the original library.
// No Excel runs: workbooks are ClosedXML workbooks in memory, opened from and saved to real files
// (always in the .xlsx format, whatever the file's extension). Making the application visible
// hands the work to the user: every workbook not yet saved is written to the temp folder and
// opened with the program the system has for .xlsx files.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class _Application
    {
        private bool _visible;

        public _Application()
        {
            Workbooks = new Workbooks(this);
        }

        /// <summary>The version of the Excel object model the stand-in follows.</summary>
        public string Version
        {
            get { return "16.0"; }
        }

        public Workbooks Workbooks { get; }
        public bool DisplayAlerts { get; set; } = true;
        public bool UserControl { get; set; }
        public XlReferenceStyle ReferenceStyle { get; set; }

        public Workbook ActiveWorkbook
        {
            get { return Workbooks.Active; }
        }

        public object ActiveSheet
        {
            get { return ActiveWorkbook?.ActiveSheet; }
        }

        /// <summary>
        /// Setting true shows the work to the user: each open workbook that has no file yet is saved
        /// in the temp folder and opened with the system's program for .xlsx files.
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (!value)
                    return;
                foreach (var workbook in Workbooks.All)
                {
                    if (workbook.FilePath == null)
                        workbook.SaveCopyForUser();
                    OpenForUser(workbook.FilePath);
                }
            }
        }

        /// <summary>Closes every workbook without saving.</summary>
        public void Quit()
        {
            Workbooks.Close();
        }

        private static void OpenForUser(string path)
        {
            try
            {
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
            }
            catch (Exception)
            {
                // No program is registered for the file here: it stays on disk for the user.
            }
        }
    }

    public class Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private readonly List<Workbook> _workbooks = new List<Workbook>();
        private readonly _Application _application;

        internal Workbooks(_Application application)
        {
            _application = application;
        }

        internal IEnumerable<Workbook> All
        {
            get { return _workbooks.ToArray(); }
        }

        internal Workbook Active
        {
            get { return _workbooks.LastOrDefault(); }
        }

        /// <summary>The workbook at a 1-based position, or of that name.</summary>
        public Workbook this[object index]
        {
            get
            {
                if (index is string name)
                    return _workbooks.First(w => string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase));
                return _workbooks[Convert.ToInt32(index) - 1];
            }
        }

        /// <summary>A new workbook with one empty sheet.</summary>
        public Workbook Add(object Template = null)
        {
            var xl = new XLWorkbook();
            xl.Worksheets.Add("Sheet1");
            return Register(new Workbook(xl, null, "Book" + (_workbooks.Count + 1)));
        }

        /// <summary>
        /// Opens a workbook file (.xlsx, .xlsm) or a comma-separated text file (.csv, .txt).
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            var extension = Path.GetExtension(Filename).ToLowerInvariant();
            if (extension == ".csv" || extension == ".txt")
            {
                string delimiter = Given(Delimiter) ? Convert.ToString(Delimiter) : ",";
                return OpenDelimited(Filename, delimiter[0], '"');
            }

            XLWorkbook xl;
            using (var stream = new MemoryStream(File.ReadAllBytes(Filename)))
                xl = new XLWorkbook(stream);
            return Register(new Workbook(xl, Filename, Path.GetFileName(Filename)));
        }

        /// <summary>The same as Open, with the first thirteen arguments.</summary>
        public Workbook _Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null)
        {
            return Open(Filename, UpdateLinks, ReadOnly, Format, Password, WriteResPassword, IgnoreReadOnlyRecommended,
                Origin, Delimiter, Editable, Notify, Converter, AddToMru);
        }

        /// <summary>
        /// Opens a delimited text file as a workbook of one sheet: fields split at Delimiter (a
        /// comma when not given), quoted by double quotes, numbers read as numbers.
        /// </summary>
        public void OpenText(string Filename, object Origin = null, object StartRow = null, object DataType = null,
            object TextQualifier = null, object Delimiter = null, object Tab = null, object Semicolon = null,
            object Comma = null, object Space = null, object Other = null, object OtherChar = null,
            object FieldInfo = null, object TextVisualLayout = null, object DecimalSeparator = null,
            object ThousandsSeparator = null, object TrailingMinusNumbers = null, object Local = null)
        {
            string delimiter = Given(Delimiter) ? Convert.ToString(Delimiter) : ",";
            OpenDelimited(Filename, delimiter.Length > 0 ? delimiter[0] : ',', Given(TextQualifier) ? '"' : '\0');
        }

        /// <summary>The same as OpenText, with the first sixteen arguments.</summary>
        public void _OpenText(string Filename, object Origin = null, object StartRow = null, object DataType = null,
            object TextQualifier = null, object Delimiter = null, object Tab = null, object Semicolon = null,
            object Comma = null, object Space = null, object Other = null, object OtherChar = null,
            object FieldInfo = null, object TextVisualLayout = null, object DecimalSeparator = null,
            object ThousandsSeparator = null)
        {
            OpenText(Filename, Origin, StartRow, DataType, TextQualifier, Delimiter);
        }

        /// <summary>Closes every workbook without saving.</summary>
        public void Close()
        {
            foreach (var workbook in _workbooks.ToArray())
                workbook.Close(false);
        }

        internal void Remove(Workbook workbook)
        {
            _workbooks.Remove(workbook);
        }

        private Workbook OpenDelimited(string fileName, char delimiter, char qualifier)
        {
            var xl = new XLWorkbook();
            var name = Path.GetFileNameWithoutExtension(fileName);
            var sheet = xl.Worksheets.Add(name.Length > 31 ? name.Substring(0, 31) : name);
            int row = 1;
            foreach (var line in File.ReadAllLines(fileName))
            {
                var fields = TextFile.Split(line, c => c == delimiter, qualifier, false);
                for (int c = 0; c < fields.Count; c++)
                    sheet.Cell(row, c + 1).Value = TextFile.ParseGeneral(fields[c]);
                row++;
            }
            return Register(new Workbook(xl, fileName, Path.GetFileName(fileName)));
        }

        private Workbook Register(Workbook workbook)
        {
            workbook.Owner = this;
            _workbooks.Add(workbook);
            return workbook;
        }

        internal static bool Given(object argument)
        {
            return argument != null && !(argument is System.Reflection.Missing);
        }
    }

    public class _Workbook
    {
        private readonly Dictionary<IXLWorksheet, Worksheet> _sheets = new Dictionary<IXLWorksheet, Worksheet>();

        internal _Workbook(XLWorkbook xl, string filePath, string name)
        {
            Xl = xl;
            FilePath = filePath;
            Name = name;
            Sheets = new Sheets(this);
        }

        internal XLWorkbook Xl { get; }
        internal Workbooks Owner { get; set; }

        /// <summary>The file the workbook was opened from or last saved to; null for a new one.</summary>
        internal string FilePath { get; private set; }

        internal string Name { get; private set; }

        public Sheets Sheets { get; }

        public object ActiveSheet
        {
            get
            {
                var active = Xl.Worksheets.FirstOrDefault(s => s.TabActive) ?? Xl.Worksheets.First();
                return SheetOf(active);
            }
        }

        internal Worksheet SheetOf(IXLWorksheet sheet)
        {
            if (!_sheets.TryGetValue(sheet, out var wrapper))
                _sheets[sheet] = wrapper = new Worksheet(sheet);
            return wrapper;
        }

        /// <summary>Saves the workbook to the file, in the .xlsx format.</summary>
        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, object AccessMode = null,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null,
            object TextVisualLayout = null, object Local = null)
        {
            var path = Convert.ToString(Filename);
            using (var stream = new MemoryStream())
            {
                Xl.SaveAs(stream);
                File.WriteAllBytes(path, stream.ToArray());
            }
            FilePath = path;
            Name = Path.GetFileName(path);
        }

        /// <summary>Closes the workbook; SaveChanges true saves it first (to Filename when given).</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (Workbooks.Given(SaveChanges) && Convert.ToBoolean(SaveChanges))
            {
                var path = Workbooks.Given(Filename) ? Convert.ToString(Filename) : FilePath;
                if (path != null)
                    SaveAs(path);
            }
            Owner?.Remove((Workbook)this);
        }

        internal void SaveCopyForUser()
        {
            var baseName = string.Join("_", (Xl.Worksheets.First().Name).Split(Path.GetInvalidFileNameChars()));
            var path = Path.Combine(Path.GetTempPath(), baseName + ".xlsx");
            for (int i = 2; File.Exists(path); i++)
                path = Path.Combine(Path.GetTempPath(), baseName + " (" + i + ").xlsx");
            SaveAs(path);
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(XLWorkbook xl, string filePath, string name) : base(xl, filePath, name)
        {
        }
    }

    public class Sheets
    {
        private readonly _Workbook _workbook;

        internal Sheets(_Workbook workbook)
        {
            _workbook = workbook;
        }

        /// <summary>The sheet at a 1-based position, or of that name.</summary>
        public object this[object index]
        {
            get
            {
                var sheet = index is string name ? _workbook.Xl.Worksheet(name) : _workbook.Xl.Worksheet(Convert.ToInt32(index));
                return _workbook.SheetOf(sheet);
            }
        }
    }
}
