// Stand-in for the Word interop (Microsoft.Office.Interop.Word), not the original library.
// No Word runs and no served package reads Word files: documents are held in memory as text and
// tables, and saved in the stand-in's own XML form (<document><text/><table><row><cell/></row></table></document>).
// A file in any other form opens as an empty document of that name. Merge fields are kept in the
// text as «Name»; a mail merge fills them from the data source's rows.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    public enum WdMailMergeDestination
    {
        wdSendToNewDocument
    }

    public class _Application
    {
        private bool _visible;

        public _Application()
        {
            Documents = new Documents(this);
            Selection = new Selection(this);
        }

        /// <summary>The version of the Word object model the stand-in follows.</summary>
        public string Version
        {
            get { return "16.0"; }
        }

        public Documents Documents { get; }

        /// <summary>The insertion point: the end of the active document.</summary>
        public Selection Selection { get; }

        /// <summary>
        /// Setting true shows the work to the user: each open document that has no file yet is saved
        /// in the temp folder and opened with the system's program for it.
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (!value)
                    return;
                foreach (var document in Documents.All)
                {
                    if (document.FullName == null)
                        document.SaveToTemp();
                    try
                    {
                        Process.Start(new ProcessStartInfo(document.FullName) { UseShellExecute = true });
                    }
                    catch (Exception)
                    {
                        // No program is registered for the file here: it stays on disk for the user.
                    }
                }
            }
        }

        public FileDialog get_FileDialog(MsoFileDialogType FileDialogType)
        {
            return new FileDialog(FileDialogType);
        }

        /// <summary>Closes every document; SaveChanges true saves those that have a file first.</summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            foreach (var document in Documents.All)
                document.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
        }
    }

    public class Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
    }

    public class Documents
    {
        private readonly List<Document> _documents = new List<Document>();

        internal Documents(_Application application)
        {
        }

        internal IEnumerable<Document> All
        {
            get { return _documents.ToArray(); }
        }

        internal Document Active
        {
            get { return _documents.LastOrDefault(); }
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            return Load(Convert.ToString(FileName));
        }

        /// <summary>The same as Open, with the first twelve arguments.</summary>
        public Document Open2000(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible)
        {
            return Load(Convert.ToString(FileName));
        }

        /// <summary>The same as Open, with the first fifteen arguments.</summary>
        public Document Open2002(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog)
        {
            return Load(Convert.ToString(FileName));
        }

        internal Document Load(string fileName)
        {
            var document = new Document(this, fileName);
            document.Read();
            _documents.Add(document);
            return document;
        }

        internal Document AddNew()
        {
            var document = new Document(this, null);
            _documents.Add(document);
            return document;
        }

        internal void Remove(Document document)
        {
            _documents.Remove(document);
        }
    }

    public class _Document
    {
        private readonly Documents _owner;

        internal _Document(Documents owner, string fullName)
        {
            _owner = owner;
            FullName = fullName;
            Content = new Range(this);
            Tables = new Tables();
            MailMerge = new MailMerge(this);
            Saved = true;
        }

        /// <summary>Path of the document's file; null for a document not saved yet.</summary>
        public string FullName { get; private set; }

        /// <summary>False once the document changed after it was opened or saved.</summary>
        public bool Saved { get; internal set; }

        public Tables Tables { get; }
        public MailMerge MailMerge { get; }

        internal Range Content { get; }
        internal Documents Owner => _owner;

        public void Save()
        {
            if (FullName == null)
                SaveToTemp();
            else
                Write(FullName);
        }

        /// <summary>Closes the document; SaveChanges true saves it first.</summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            if (SaveChanges is bool save && save && !Saved)
                Save();
            _owner.Remove((Document)this);
        }

        internal void SaveToTemp()
        {
            FullName = Path.Combine(Path.GetTempPath(), "Document-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".xml");
            Write(FullName);
        }

        internal void Write(string path)
        {
            var xml = new XElement("document",
                new XElement("text", Content.Text),
                Tables.All.Select(t => new XElement("table",
                    t.RowList.Select(r => new XElement("row", r.Select(c => new XElement("cell", c.Text)))))));
            if (MailMerge.DataSourcePath != null)
                xml.Add(new XAttribute("dataSource", MailMerge.DataSourcePath));
            xml.Save(path);
            Saved = true;
        }

        /// <summary>Loads the file when it is in the stand-in's form; false when it is not.</summary>
        internal bool Read()
        {
            XElement xml = null;
            try
            {
                if (File.Exists(FullName))
                    xml = XElement.Load(FullName);
            }
            catch (System.Xml.XmlException)
            {
                // A file in a form the stand-in does not read: the document starts empty.
            }
            if (xml == null || xml.Name != "document")
                return false;

            Content.Set((string)xml.Element("text") ?? string.Empty);
            MailMerge.DataSourcePath = (string)xml.Attribute("dataSource");
            foreach (var table in xml.Elements("table"))
            {
                var t = Tables.AddTable(this);
                foreach (var row in table.Elements("row"))
                    t.AddRow(row.Elements("cell").Select(c => c.Value).ToList());
            }
            Saved = true;
            return true;
        }

        internal void Changed()
        {
            Saved = false;
        }
    }

    public class Document : _Document
    {
        internal Document(Documents owner, string fullName) : base(owner, fullName)
        {
        }
    }

    /// <summary>A stretch of text: a document's text or a table cell's.</summary>
    public class Range
    {
        private readonly _Document _document;
        private readonly StringBuilder _text = new StringBuilder();

        internal Range(_Document document)
        {
            _document = document;
        }

        internal string Text
        {
            get { return _text.ToString(); }
        }

        internal _Document Document => _document;

        public void InsertAfter(string Text)
        {
            _text.Append(Text);
            _document.Changed();
        }

        internal void Set(string text)
        {
            _text.Clear().Append(text);
        }
    }

    /// <summary>The insertion point of the application: the end of the active document.</summary>
    public class Selection
    {
        private readonly _Application _application;

        internal Selection(_Application application)
        {
            _application = application;
        }

        public Range Range
        {
            get
            {
                var document = _application.Documents.Active;
                if (document == null)
                    throw new InvalidOperationException("No document is open.");
                return document.Content;
            }
        }

        /// <summary>Inserts the text of a file (the stand-in's documents give their text, other files are read as text).</summary>
        public void InsertFile(string FileName, ref object Range, ref object ConfirmConversions, ref object Link, ref object Attachment)
        {
            var probe = new Document(null, FileName);
            this.Range.InsertAfter(probe.Read() ? probe.Content.Text : File.ReadAllText(FileName));
        }
    }

    public class Cell
    {
        internal Cell(_Document document)
        {
            Range = new Range(document);
        }

        public Range Range { get; }

        internal string Text => Range.Text;
    }

    public class Row : List<Cell>
    {
    }

    public class Rows
    {
        private readonly Table _table;

        internal Rows(Table table)
        {
            _table = table;
        }

        /// <summary>Adds an empty row at the end (BeforeRow is not used).</summary>
        public Row Add(ref object BeforeRow)
        {
            return _table.AddRow(Enumerable.Repeat(string.Empty, _table.ColumnCount).ToList());
        }
    }

    public class Table
    {
        private readonly _Document _document;

        internal Table(_Document document)
        {
            _document = document;
            Rows = new Rows(this);
        }

        internal List<Row> RowList { get; } = new List<Row>();

        internal int ColumnCount => RowList.Count == 0 ? 0 : RowList.Max(r => r.Count);

        public Rows Rows { get; }

        /// <summary>The cell at a 1-based row and column.</summary>
        public Cell Cell(int Row, int Column)
        {
            return RowList[Row - 1][Column - 1];
        }

        internal Row AddRow(IList<string> texts)
        {
            var row = new Row();
            foreach (var text in texts)
            {
                var cell = new Cell(_document);
                cell.Range.Set(text);
                row.Add(cell);
            }
            RowList.Add(row);
            _document.Changed();
            return row;
        }
    }

    public class Tables
    {
        private readonly List<Table> _tables = new List<Table>();

        internal IEnumerable<Table> All => _tables;

        internal int Count => _tables.Count;

        /// <summary>The table at a 1-based position.</summary>
        public Table this[int Index]
        {
            get { return _tables[Index - 1]; }
        }

        internal Table AddTable(_Document document)
        {
            var table = new Table(document);
            _tables.Add(table);
            return table;
        }
    }

    public class MailMergeFields
    {
        internal MailMergeFields()
        {
        }

        /// <summary>Puts the merge field «Name» at the range.</summary>
        public void Add(Range Range, string Name)
        {
            Range.InsertAfter("\u00AB" + Name + "\u00BB");
        }
    }

    public class MailMerge
    {
        private readonly _Document _document;

        internal MailMerge(_Document document)
        {
            _document = document;
            Fields = new MailMergeFields();
        }

        public MailMergeFields Fields { get; }
        public WdMailMergeDestination Destination { get; set; }

        internal string DataSourcePath { get; set; }

        /// <summary>
        /// Makes the data source file Name: a document with one table whose first row is the
        /// HeaderRecord fields (split at the list separator) and one empty data row; the document
        /// then merges from it.
        /// </summary>
        public void CreateDataSource(ref object Name, ref object PasswordDocument, ref object WritePasswordDocument,
            ref object HeaderRecord, ref object MSQuery, ref object SQLStatement, ref object SQLStatement1,
            ref object Connection, ref object LinkToSource)
        {
            var path = Convert.ToString(Name);
            var separator = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            var header = Convert.ToString(HeaderRecord).Split(new[] { separator }, StringSplitOptions.None);

            var source = new Document(null, path);
            var table = source.Tables.AddTable(source);
            table.AddRow(header);
            table.AddRow(header.Select(h => string.Empty).ToList());
            source.Write(path);

            DataSourcePath = path;
            _document.Changed();
        }

        /// <summary>
        /// Merges: one copy of the document's text a data row (copies apart by a blank line), each «Field» replaced by the row's
        /// value, all in a new document (the destination is always a new document).
        /// </summary>
        public void Execute(ref object Pause)
        {
            if (DataSourcePath == null)
                throw new InvalidOperationException("The document has no mail merge data source.");
            var source = new Document(null, DataSourcePath);
            if (!source.Read() || source.Tables.Count == 0)
                throw new InvalidOperationException("The data source " + DataSourcePath + " holds no table.");
            var rows = source.Tables[1].RowList;
            var header = rows[0].Select(c => c.Text).ToList();

            var merged = _document.Owner.AddNew();
            for (int r = 1; r < rows.Count; r++)
            {
                var text = _document.Content.Text;
                for (int c = 0; c < header.Count && c < rows[r].Count; c++)
                    text = text.Replace("\u00AB" + header[c] + "\u00BB", rows[r][c].Text);
                merged.Content.InsertAfter(r > 1 ? Environment.NewLine + Environment.NewLine + text : text);
            }
        }
    }
}
