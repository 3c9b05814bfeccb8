// Stand-in for the Excel interop (Microsoft.Office.Interop.Excel), not the original library:
// reading delimited text files the way Excel's text import does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    internal static class TextFile
    {
        /// <summary>
        /// Splits one line into fields. A field that starts with the qualifier runs to the closing
        /// qualifier (a doubled qualifier stands for one); '\0' means no qualifier. When
        /// consecutive is true, delimiters next to each other count as one.
        /// </summary>
        internal static List<string> Split(string line, Func<char, bool> isDelimiter, char qualifier, bool consecutive)
        {
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false, fieldStarted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char ch = line[i];
                if (quoted)
                {
                    if (ch == qualifier)
                    {
                        if (i + 1 < line.Length && line[i + 1] == qualifier)
                        {
                            field.Append(ch);
                            i++;
                        }
                        else
                            quoted = false;
                    }
                    else
                        field.Append(ch);
                }
                else if (qualifier != '\0' && ch == qualifier && !fieldStarted)
                {
                    quoted = true;
                    fieldStarted = true;
                }
                else if (isDelimiter(ch))
                {
                    if (!(consecutive && !fieldStarted && fields.Count > 0 && field.Length == 0))
                        fields.Add(field.ToString());
                    field.Clear();
                    fieldStarted = false;
                }
                else
                {
                    field.Append(ch);
                    fieldStarted = true;
                }
            }
            fields.Add(field.ToString());
            return fields;
        }

        /// <summary>A field as Excel's General format reads it: a number when it is one, text otherwise.</summary>
        internal static XLCellValue ParseGeneral(string field)
        {
            if (field.Length == 0)
                return Blank.Value;
            if (double.TryParse(field, NumberStyles.Float, CultureInfo.CurrentCulture, out var number))
                return number;
            return field;
        }
    }
}
