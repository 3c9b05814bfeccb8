// Stand-in for the ReportViewer WinForms control (Microsoft.Reporting.WinForms), not the original library:
// writes lines of text as a PDF document (Letter pages, Courier 9 pt, long lines wrapped).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    internal static class TextPdf
    {
        private const int LinesPerPage = 64;
        private const int CharsPerLine = 98;

        internal static byte[] Write(IEnumerable<string> lines)
        {
            var wrapped = new List<string>();
            foreach (var line in lines)
            {
                var text = line ?? string.Empty;
                do
                {
                    wrapped.Add(text.Length > CharsPerLine ? text.Substring(0, CharsPerLine) : text);
                    text = text.Length > CharsPerLine ? text.Substring(CharsPerLine) : string.Empty;
                } while (text.Length > 0);
            }
            var pages = new List<List<string>>();
            for (int i = 0; i < wrapped.Count || pages.Count == 0; i += LinesPerPage)
                pages.Add(wrapped.Skip(i).Take(LinesPerPage).ToList());

            // Objects: 1 catalog, 2 page tree, 3 font, then a page and its content for each page.
            var objects = new List<byte[]>();
            var kids = string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R"));
            objects.Add(Latin("<< /Type /Catalog /Pages 2 0 R >>"));
            objects.Add(Latin("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>"));
            objects.Add(Latin("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>"));
            for (int i = 0; i < pages.Count; i++)
            {
                var content = new StringBuilder("BT /F1 9 Tf 11 TL 36 756 Td\n");
                foreach (var line in pages[i])
                    content.Append('(').Append(Escape(line)).Append(") Tj T*\n");
                content.Append("ET");
                var stream = Latin(content.ToString());
                objects.Add(Latin("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>"));
                objects.Add(Concat(Latin("<< /Length " + stream.Length + " >>\nstream\n"), stream, Latin("\nendstream")));
            }

            using (var pdf = new MemoryStream())
            {
                Put(pdf, Latin("%PDF-1.4\n"));
                var offsets = new List<long>();
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(pdf.Position);
                    Put(pdf, Latin((i + 1) + " 0 obj\n"));
                    Put(pdf, objects[i]);
                    Put(pdf, Latin("\nendobj\n"));
                }
                long xref = pdf.Position;
                var table = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var offset in offsets)
                    table.Append(offset.ToString("D10")).Append(" 00000 n \n");
                table.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                Put(pdf, Latin(table.ToString()));
                return pdf.ToArray();
            }
        }

        // Characters outside Latin-1 print as '?'.
        private static string Escape(string text)
        {
            var s = new StringBuilder();
            foreach (char ch in text)
            {
                if (ch == '\\' || ch == '(' || ch == ')')
                    s.Append('\\').Append(ch);
                else if (ch < ' ' || ch > '\u00FF')
                    s.Append(ch == '\t' ? ' ' : '?');
                else
                    s.Append(ch);
            }
            return s.ToString();
        }

        private static byte[] Latin(string text)
        {
            return Encoding.GetEncoding(28591).GetBytes(text);
        }

        private static byte[] Concat(params byte[][] parts)
        {
            return parts.SelectMany(p => p).ToArray();
        }

        private static void Put(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
