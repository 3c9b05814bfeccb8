/*
 * Prints external service responses as one print job per BundleID. Print collects the distinct
 * bundle IDs, then for each bundle filters the rows, orders them by SortOrderID and prints each
 * row through PrintLongLine. Before printing, a row's value may be replaced with the current time
 * or store details, reformatted as currency or a date, and prefixed with its property name as a
 * 20-column label. Print returns false at the first EndPrint that fails; any earlier bundles have
 * already printed by then.
 */
using System;
using System.Data;
using System.Linq;
using WW.Common.Data;

namespace ValnoLia.Client.PosPrinter
{
    public class ExternalServiceResponcesPrinter : PosPrinter
    {
        private WirelessDataSet.sl_ExternalServiceResponcesDataTable externalServiceResponces;


        public ExternalServiceResponcesPrinter(string PrinterName, WirelessDataSet.sl_ExternalServiceResponcesDataTable ExternalServiceResponces)
            : base(PrinterName)
        {
            this.PrintImage = false;
            this.externalServiceResponces = ExternalServiceResponces;
        }


        public override bool Print()
        {
            DataView dvBundleID = new DataView(this.externalServiceResponces);
            dvBundleID.Sort = "BundleID";
            // ToTable with distinct set to true yields one row per BundleID value, in the view's
            // sort order.
            var tableBundleID = dvBundleID.ToTable(true, "BundleID");

            var columnWidth = 20;

            foreach (DataRow item in tableBundleID.Rows)
            {
                DataView dv = new DataView(this.externalServiceResponces);
                dv.RowFilter = "BundleID = " + item["BundleID"].ToString();
                dv.Sort = "SortOrderID";
                // ToTable copies the rows, so the value rewrites below change only this copy, and
                // the source table keeps its placeholders for a later Print.
                var table = dv.ToTable();

                this.BeginPrint();

                foreach (DataRow r in table.Rows)
                {
                    if (r["PropertyValue"].ToString() == "%NOW%")
                    {
                        r["PropertyValue"] = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
                    }

                    if (r["PropertyValue"].ToString() == "%STORENAME%")
                    {
                        r["PropertyValue"] = StoreName;
                    }

                    if (r["PropertyValue"].ToString() == "%STOREADDRESS%")
                    {
                        r["PropertyValue"] = string.Format("{0} {1} {2} {3}", StoreAddress, StoreCity, StoreState, StoreZip);
                    }

                    decimal convToDecimal;
                    // Currency formatting uses the current culture; under en-US, a value of "12.5"
                    // becomes "$12.50".
                    if (r["PropertyName"].ToString().Contains("Amount")
                        && decimal.TryParse(r["PropertyValue"].ToString(), out convToDecimal))
                    {
                        r["PropertyValue"] = convToDecimal.ToString("C");
                    }

                    DateTime convToDate;
                    if (r["PropertyName"].ToString().Contains("Date")
                        && r["PropertyName"].ToString() != "Due Date"
                        && DateTime.TryParse(r["PropertyValue"].ToString(), out convToDate))
                    {
                        r["PropertyValue"] = convToDate.ToShortDateString() + " " + convToDate.ToLongTimeString();
                    }


                    // Names without '%' become a left label column: "Amount" padded to 20
                    // characters, then the value. Names containing '%' keep the bare value.
                    if(!r["PropertyName"].ToString().Contains("%"))
                    {
                        r["PropertyValue"] = r["PropertyName"].ToString().PadRight(columnWidth, ' ') + r["PropertyValue"].ToString();
                    }


                    if(r["PropertyName"].ToString() != "%LOGO%")
                    {
                        this.PrintLongLine(r["PropertyValue"].ToString());
                    }

                }

                if (!this.EndPrint())
                {
                    return false;
                }
            }

            return true;
        }

        private void PrintLongLine(string LineToPrint)
        {
            // Turns every line-break form into '|': "a\r\nb" becomes "a\r\n\nb", then "a|\nb",
            // then "a||b", and the split drops the empty piece.
            LineToPrint = LineToPrint
                .Replace("\\r\\n", "\r\n")
                .Replace("\r", "\r\n")
                .Replace("\r\n", "|")
                .Replace("\n", "|");

            foreach (string r in LineToPrint.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries))
            {
                // This test looks at the whole text, not the current segment, so when the text
                // holds both "#:" and "ERCdata=", every segment prints unwrapped.
                if (LineToPrint.Contains("#:") && LineToPrint.Contains("ERCdata="))
                {
                    this.PrintLine(r);
                }
                else if (r.Length > this.iWidth)
                {
                    string[] words = r.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                    string firstpart = "";
                    // now use that array to wrap your text
                    foreach (string word in words)
                    {
                        // The test leaves out the joining space, which is why it compares with
                        // iWidth - 1; a joined line never exceeds iWidth. At width 10, "abc" plus
                        // "defgh" (8) joins to "abc defgh", while "hello" plus "world" (10) prints
                        // "hello" first.
                        if ((firstpart + word).Length > iWidth - 1)
                        {
                            this.PrintLine(firstpart);
                            firstpart = word;
                        }
                        else
                        {
                            firstpart += (firstpart == string.Empty ? string.Empty : " ") + word;
                        }
                    }

                    if (!string.IsNullOrEmpty(firstpart))
                    {
                        this.PrintLine(firstpart);
                    }
                }
                else
                {
                    this.PrintLine(r);
                }     
            }
        }
    }
}
