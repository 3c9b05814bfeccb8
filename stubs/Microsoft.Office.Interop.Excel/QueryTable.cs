// Stand-in for the Excel interop (Microsoft.Office.Interop.Excel), not the original library:
// text-file queries ("TEXT;path") that import a delimited file into the sheet.
using System;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public class QueryTables
    {
        internal QueryTables()
        {
        }

        /// <summary>A query from Connection ("TEXT;" and a file path) into the cells from Destination on.</summary>
        public QueryTable Add(object Connection, Range Destination, object Sql = null)
        {
            var connection = Convert.ToString(Connection);
            if (!connection.StartsWith("TEXT;", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("The Excel stand-in imports text files only (\"TEXT;path\"), not: " + connection);
            return new QueryTable(connection.Substring(5), Destination);
        }
    }

    public class QueryTable
    {
        private readonly string _fileName;
        private readonly Range _destination;

        internal QueryTable(string fileName, Range destination)
        {
            _fileName = fileName;
            _destination = destination;
        }

        public XlTextParsingType TextFileParseType { get; set; }
        public XlTextQualifier TextFileTextQualifier { get; set; }
        public bool TextFileConsecutiveDelimiter { get; set; }
        public bool TextFileTabDelimiter { get; set; }
        public bool TextFileSemicolonDelimiter { get; set; }
        public bool TextFileCommaDelimiter { get; set; }
        public bool TextFileSpaceDelimiter { get; set; }
        public string TextFileOtherDelimiter { get; set; }

        /// <summary>One XlColumnDataType a column, from the first; columns past the list are General.</summary>
        public object TextFileColumnDataTypes { get; set; }

        /// <summary>Reads the file into the sheet, one line a row from the destination cell on.</summary>
        public bool Refresh(object BackgroundQuery = null)
        {
            var types = TextFileColumnDataTypes as Array;
            string other = TextFileOtherDelimiter ?? string.Empty;
            Func<char, bool> isDelimiter = ch =>
                (TextFileTabDelimiter && ch == '\t') || (TextFileSemicolonDelimiter && ch == ';') ||
                (TextFileCommaDelimiter && ch == ',') || (TextFileSpaceDelimiter && ch == ' ') ||
                (other.Length > 0 && ch == other[0]);

            var sheet = _destination.Sheet;
            int row = _destination.Row;
            foreach (var line in File.ReadAllLines(_fileName))
            {
                var fields = TextFile.Split(line, isDelimiter, '"', TextFileConsecutiveDelimiter);
                for (int c = 0; c < fields.Count; c++)
                {
                    var cell = sheet.Cell(row, _destination.Column + c);
                    bool asText = types != null && c < types.Length && types.GetValue(c) is XlColumnDataType t && t == XlColumnDataType.xlTextFormat;
                    if (asText)
                    {
                        cell.Style.NumberFormat.Format = "@";
                        cell.Value = fields[c];
                    }
                    else
                        cell.Value = TextFile.ParseGeneral(fields[c]);
                }
                row++;
            }
            return true;
        }
    }
}
