/*
 * Prints a coupon slip from a receipt-coupons table. Print opens one job and walks every row. For
 * each coupon it prints whichever of name, description, SKU barcode and effective-date range are
 * non-null, then a rule of underscores and a blank line. Text fields are wrapped to the printer
 * width by PrepareText. The table must be assigned through ReceiptCouponsTable before Print runs,
 * since Print enumerates it directly.
 */
using System;
using System.Collections;
using WW.Common.Data;
using System.Drawing.Printing;


namespace ValnoLia.Client.PosPrinter
{
    public class CouponPrinter : PosPrinter
    {

        public CouponPrinter(string PrinterName)
            : base(PrinterName)
        {
        }

        private WirelessDataSet.ReceiptCouponsDataTable tblReceiptCoupons;
        public WirelessDataSet.ReceiptCouponsDataTable ReceiptCouponsTable
        {
            get { return tblReceiptCoupons; }
            set { tblReceiptCoupons = value; }
        }

        /// <summary>
        /// Counts how many lines a greedy word wrap would need: each word costs its length plus one
        /// trailing space, and a word that would push the current line past charsPerLine starts a
        /// new line. For "aa bbb cc" at width 6, "aa " fits (3); "bbb" would make 7, so it opens
        /// line two; "cc" would make 7, so it opens line three; two finished lines plus the open
        /// one return 3.
        /// </summary>
        public int countLines(string str, int charsPerLine)
        {
            string[] words = str.Split(' ');
            ArrayList lines = new ArrayList();

            string thisLine = "";

            for (int i = 0; i < words.Length; i++)
            {
                if ((thisLine.Length + words[i].Length + 1) <= charsPerLine)
                {
                    thisLine = thisLine + words[i] + " ";
                }
                else
                {
                    lines.Add(thisLine);
                    thisLine = "";
                    thisLine = thisLine + words[i] + " ";
                }
            }

            // The +1 counts the unfinished last line, so any input, even an empty string, returns
            // at least 1.
            return lines.Count + 1;
        }

        public override bool Print()
        {
            PrintImage = false;

            BeginPrint();

            int iWidth = this.iWidth;

            foreach (WirelessDataSet.ReceiptCouponsRow r in this.ReceiptCouponsTable)
            {
                if (!r.IsCouponNameNull())
                {
                    string[] lines = PrepareText(r.CouponName, iWidth);
                    foreach (var item in lines)
                    {
                        PrintLine(item, PrinterAlignment.Left);
                    }
                    this.PrintEmpty();
                }

                if (!r.IsCouponDescriptionNull())
                {
                    string[] lines = PrepareText(r.CouponDescription, iWidth);
                    foreach (var item in lines)
                    {
                        PrintLine(item, PrinterAlignment.Left);
                    }
                    this.PrintEmpty();
                }
                if (!r.IsSKUNull())
                {
                    // The SKU goes out twice: once behind the %BarLabel% token and once as
                    // centered plain text.
                    PrintLine("%BarLabel%" + r.SKU);
                    PrintLine(r.SKU, PrinterAlignment.Center);
                    this.PrintEmpty();
                }


                if (!r.IsEffectiveDateFromNull())
                {
                    // Both date labels share one string so the range wraps as a single block; the
                    // To part is added only when a From date exists.
                    string line = GetLocalizedPosLabel("EffectiveDateFrom") + r.EffectiveDateFrom.ToShortDateString();
                    if (!r.IsEffectiveDateToNull())
                    {
                        line += GetLocalizedPosLabel("EffectiveDateTo") + r.EffectiveDateTo.ToShortDateString();
                    }
                    string[] lines = PrepareText(line, iWidth);
                    foreach (var item in lines)
                    {
                        PrintLine(item, PrinterAlignment.Left);
                    }

                }


                PrintLine("".PadLeft(iWidth, '_'));
                PrintEmpty();
            }

            return EndPrint();
        }
    }
}
