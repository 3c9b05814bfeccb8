/*
 * Prints a table of external service responses as one or more receipts. PrintReceipt groups the
 * rows by BundleID and prints one receipt per bundle, with that bundle's rows ordered by
 * SortOrderID. Placeholder values are replaced, amounts and dates are reformatted, and each value
 * gets a fixed-width label. Lines are word-wrapped to a width taken from the device mode, and each
 * receipt ends with blank feeds and a cut. Open on the base class must run first, because it
 * creates the output stream and fills dev_mode.
 */
using System;
using System.Data;
using System.Linq;
using WirelessClient;
using WW.Common.Data;

namespace QUAVIRA.OPOS
{
    public class GenericExternalServiceResponcesPrinter : GenericPosPrinterBase
    {
        /// <summary>
        /// Rows are only read through DataViews and copies made from them, so edits made while
        /// printing never reach this table.
        /// </summary>
        private WirelessDataSet.sl_ExternalServiceResponcesDataTable externalServiceResponces;
        private string DevMode = string.Empty;
        /// <summary>
        /// Holds the width part of the device mode, set by DecodeDiviceMode, and GetWidth reads it
        /// to choose the wrap width.
        /// </summary>
        private string DevWide = string.Empty;
        private int iWidth;

        public GenericExternalServiceResponcesPrinter(string PrinterName, WirelessDataSet.sl_ExternalServiceResponcesDataTable ExternalServiceResponces)
            : base(PrinterName)
        {
            externalServiceResponces = ExternalServiceResponces;
        }

        public override void PrintReceipt()
        {
            // dev_mode is filled by ResetPrinter during Open; if it is still null, reading its
            // Length here throws NullReferenceException.
            DecodeDiviceMode();
            iWidth = GetWidth();
            var dv = new DataView(externalServiceResponces);
            dv.Sort = "BundleID";
            // ToTable with distinct set to true keeps one row per BundleID, so rows in bundles 7,
            // 3, 7 give two receipts, for bundle 3 and then bundle 7.
            var dt = dv.ToTable(true, new[] { "BundleID" });
            int w = 20;
            foreach (DataRow dg in dt.Rows)
            {
                var dep = new DataView(externalServiceResponces);
                dep.RowFilter = "BundleID = " + dg["BundleID"];
                dep.Sort = "SortOrderID";

                // ToTable returns a new table, so the placeholder and format changes below alter
                // only this copy.
                foreach (DataRow dr in dep.ToTable().Rows)
                {
                    // A placeholder is replaced only when it is the whole value; text that merely
                    // contains it is printed as is.
                    if (dr["PropertyValue"].ToString() == "%NOW%")
                        dr["PropertyValue"] = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
                    if (dr["PropertyValue"].ToString() == "%STORENAME%")
                        dr["PropertyValue"] = StoreName;
                    if (dr["PropertyValue"].ToString() == "%STOREADDRESS%")
                        dr["PropertyValue"] = string.Format("{0} {1} {2} {3}", StoreAddress, StoreCity, StoreState, StoreZip);

                    decimal d;
                    // Amount values are formatted as currency in the current culture, so under
                    // en-US "12.5" prints as "$12.50".
                    if (dr["PropertyName"].ToString().Contains("Amount") && decimal.TryParse(dr["PropertyValue"].ToString(), out d))
                        dr["PropertyValue"] = d.ToString("C");

                    DateTime t;
                    // Values under the exact name "Due Date" are not reformatted and keep their
                    // original text.
                    if (dr["PropertyName"].ToString().Contains("Date") && dr["PropertyName"].ToString() != "Due Date" && DateTime.TryParse(dr["PropertyValue"].ToString(), out t))
                        dr["PropertyValue"] = t.ToShortDateString() + " " + t.ToLongTimeString();

                    // Names without "%" become a left label column 20 characters wide, e.g.
                    // "Total" plus 15 spaces before the value; names longer than 20 are not cut
                    // and push the value right.
                    if (!dr["PropertyName"].ToString().Contains("%"))
                        dr["PropertyValue"] = dr["PropertyName"].ToString().PadRight(w, ' ') + dr["PropertyValue"].ToString();

                    // A "%LOGO%" row prints nothing, and other names containing "%" print their
                    // value with no label.
                    if (dr["PropertyName"].ToString() != "%LOGO%")
                        PrintLongLine(dr["PropertyValue"].ToString());
                }
                PrintLine("", "L");
                PrintLine("", "L");
                // Printers whose name starts with this prefix get four more blank lines, six in
                // all, before the cut.
                if (oPOSPrinterInfo.Name.StartsWith("Tysso PRP-058"))
                {
                    PrintLine("", "L");
                    PrintLine("", "L");
                    PrintLine("", "L");
                    PrintLine("", "L");
                }
                Cut();
            }
        }

        private void PrintLongLine(string LineToPrint)
        {
            iWidth = GetWidth();
            // A literal backslash-r-backslash-n written in the text becomes a real break, and
            // every break then turns into '|', so a '|' already in the value also starts a new
            // line; empty pieces are dropped.
            LineToPrint = LineToPrint.Replace("\\r\\n", "\r\n").Replace("\r\n", "\r").Replace("\r", "|");
            foreach (var line in LineToPrint.Split(new[] { "|" }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.Length > iWidth)
                {
                    string[] tokens = line.Split(new[] { " " }, System.StringSplitOptions.RemoveEmptyEntries);
                    string tmpToken = "";

                    foreach (string token in tokens)
                    {
                        // The space that will join the words is left out of the test against width
                        // minus one, so a joined line never exceeds the width; a single word
                        // longer than the width is still printed whole on its own line.
                        if ((tmpToken + token).Length > (iWidth - 1))
                        {
                            if (tmpToken != String.Empty)
                                PrintLine(tmpToken, String.Empty);
                            tmpToken = token;
                        }
                        else
                        {
                            tmpToken = tmpToken + ((tmpToken == String.Empty) ? String.Empty : " ") + token;
                        }
                    }

                    if (!string.IsNullOrEmpty(tmpToken))
                        PrintLine(tmpToken, String.Empty);
                }
                else
                {
                    PrintLine(line, String.Empty);
                }
            }
        }

        private int GetWidth()
        {
            // Typical gives 32 columns and Narrow gives 40; any other value, including the Wide
            // default, gives 53.
            if (DevWide == "Typical") return 32;
            if (DevWide == "Narrow") return 40;
            return 53;
        }

        private void DecodeDiviceMode()
        {
            // Parses dev_mode the same way ResetPrinter does, falling back to Epson and Wide when
            // it does not have exactly two parts.
            if (dev_mode.Length == 2)
            {
                DevMode = dev_mode[0];
                DevWide = dev_mode[1];
            }
            else
            {
                DevMode = "Epson";
                DevWide = "Wide";
            }
        }
    }
}
