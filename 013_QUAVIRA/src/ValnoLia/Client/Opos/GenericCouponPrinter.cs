/*
 * Prints coupons from a ReceiptCouponsDataTable using the PrintLine, PrintBarCode and
 * GetLocalizedPosLabel members inherited from GenericPosPrinterBase. Print first picks a line
 * width from dev_mode. For each coupon row it then word-wraps the name, the description and the
 * effective-date text with PrepareText, and prints the SKU as a barcode. Null columns are skipped,
 * and each coupon ends with an underscore rule and two blank lines. ReceiptCouponsTable must be
 * set before Print is called, because the loop enumerates it directly.
 */
using System;
using System.Linq;
using System.Collections;
using WW.Common.Data;
using QUAVIRA.OPOS;

namespace ValnoLia.Client.Opos
{
    public class GenericCouponPrinter: GenericPosPrinterBase
    {
        public GenericCouponPrinter(string sPOSPrinterName) : base(sPOSPrinterName) { }

        public WirelessDataSet.ReceiptCouponsDataTable ReceiptCouponsTable { get; set; }

        
        /// <summary>
        /// Splits Text into source lines, then into words, and packs the words greedily into lines.
        /// A word is kept with a trailing space, while a word longer than LineWidth is cut into
        /// LineWidth-sized pieces without spaces. A word is added to a line only if the line's
        /// length plus the word's length plus 1 is at most LineWidth. Example at width 10 with "abc
        /// defgh ij": "abc " plus "defgh " gives 4+6+1=11, so "abc " is emitted on its own; "defgh
        /// " plus "ij " gives 6+3+1=10, so "defgh ij " becomes the second line.
        /// </summary>
        private static string[] PrepareText(string Text, int LineWidth)
        {
            // A zero width yields no lines, which also keeps the piece loop below from dividing by
            // zero.
            if (LineWidth == 0)
                return new string[0];

            ArrayList lines = new ArrayList();
            // CRLF is normalised first so the split below does not create an empty entry between
            // \r and \n.
            Text = Text.Replace("\r\n", "\n");
            string[] lin1 = Text.Split(new Char[] { '\r', '\n' }); 
            for (int i = 0; i < lin1.Length; i++)
            {
                string[] words = lin1[i].Split(new char[] { ' ' });
                ArrayList line = new ArrayList();
                foreach (string word in words)
                {
                    if (word.Length > LineWidth)
                    {
                        // The loop runs Length/LineWidth + 1 times; for example, a 25-character
                        // word at width 10 gives pieces of 10, 10 and 5 characters.
                        for (int j = 0; j <= word.Length / LineWidth; j++)
                        {
                            line.Add((word.Length > (j + 1) * LineWidth) ? word.Substring(j * LineWidth, LineWidth) : word.Substring(j * LineWidth));
                        }
                    }
                    else
                    {
                        line.Add(word + " ");
                    }
                }
                string plainLine = "";
                foreach (object lne in line)
                {
                    if (plainLine.Length + lne.ToString().Length + 1 <= LineWidth)
                    {
                        plainLine += lne;
                    }
                    else
                    {
                        // A line is emitted only if it is non-empty, so a piece too long for an
                        // empty line starts a line of its own instead of leaving a blank one.
                        if (plainLine.Length > 0)
                            lines.Add(plainLine);
                        plainLine = "";
                        plainLine += lne;
                    }
                }
                // The remaining text is always added, so an empty source line still produces one
                // output line.
                lines.Add(plainLine);
            }
            return (string[])lines.ToArray(typeof(string));
        }

        private void PrintEmpty()
        {
            PrintLine("", "L");
        }

        public bool Print()
        {
            #region Define Printer dimentions
            int lineWidth;
            string Printer = "Epson";
            string Width = "Wide";
            // When dev_mode has exactly two entries, they give the printer model and the width
            // name; otherwise the Epson/Wide defaults apply.
            if (dev_mode.Length == 2)
            {
                Printer = dev_mode[0];
                Width = dev_mode[1];
            }
            // Tysso with Typical gives 32 columns, any other Narrow gives 40, and everything else
            // gives 55.
            if ((Printer == "Tysso") && (Width == "Typical"))
                lineWidth = 32;
            else
                lineWidth = (Width == "Narrow") ? 40 : 55;
            #endregion

            foreach (WirelessDataSet.ReceiptCouponsRow receiptCouponsRow in ReceiptCouponsTable)
            {
                if (!receiptCouponsRow.IsCouponNameNull())
                {
                    foreach (string s in PrepareText(receiptCouponsRow.CouponName, lineWidth))
                    {
                        PrintLine(s, "L");
                    }
                    PrintEmpty();
                }

                if (!receiptCouponsRow.IsCouponDescriptionNull())
                {
                    foreach (string s in PrepareText(receiptCouponsRow.CouponDescription, lineWidth))
                    {
                        PrintLine(s, "L");
                    }
                    PrintEmpty();
                }

                if (!receiptCouponsRow.IsSKUNull())
                {
                    PrintBarCode(receiptCouponsRow.SKU);
                    PrintEmpty();
                }

                if (!receiptCouponsRow.IsEffectiveDateFromNull())
                {
                    // The From label and date are always present here; the To part is appended
                    // only when EffectiveDateTo is not null, and the combined text is wrapped like
                    // the other fields.
                    string dates = GetLocalizedPosLabel("EffectiveDateFrom") + receiptCouponsRow.EffectiveDateFrom.ToShortDateString();
                    if (!receiptCouponsRow.IsEffectiveDateToNull())
                        dates = dates + GetLocalizedPosLabel("EffectiveDateTo") + receiptCouponsRow.EffectiveDateTo.ToShortDateString();
                    foreach (string s in PrepareText(dates, lineWidth))
                    {
                        PrintLine(s, "L");
                    }
                }

                // A rule of lineWidth underscores separates one coupon from the next.
                PrintLine("".PadLeft(lineWidth, '_'), "L");
                PrintEmpty();
                PrintEmpty();
            }
            // Returns true whenever every row has been processed.
            return true;
        }

    }
}
