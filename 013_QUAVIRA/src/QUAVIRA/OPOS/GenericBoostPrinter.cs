/*
 * Prints a boost product receipt through the printer base class's PrintLine and Cut. PrintReceipt
 * first derives the paper width from the device mode and prints an ePay transaction header when
 * one applies. It then draws the row's receipt text inside a box of asterisks, word-wrapping long
 * lines, and finishes with trailing lines and a cut.
 */
using System;
namespace QUAVIRA.OPOS
{
    public class GenericBoostPrinter : GenericPosPrinterBase
    {
        int iWidth;
        WW.Common.Data.WirelessDataSet.vw_BoostProductDescriptionRow boostRow;
        private string DevMode = string.Empty;
        private string DevWide = string.Empty;
        private string printMessage = String.Empty;
        
        public GenericBoostPrinter(string sPOSPrinterName, WW.Common.Data.WirelessDataSet.vw_BoostProductDescriptionRow BoostRow)
            : base(sPOSPrinterName)
        {
            boostRow = BoostRow;
        }


        public override void PrintReceipt()
        {
            DecodeDiviceMode();
            // iWidth must be set before any box line is built, because all padding below depends
            // on it.
            iWidth = GetWidth();

            String sMessage = boostRow.SmallReceiptText;
            String sServiceProvider = "";
            int ilabelWith = 18;

            if (!boostRow.IsServiceProviderNull() && !String.IsNullOrEmpty(boostRow.ServiceProvider))
            {
                sServiceProvider = boostRow.ServiceProvider;
            }

            // ToUpper makes the match case-insensitive, so ePay or epay also get the transaction
            // header and the closing line.
            if (sServiceProvider.ToUpper() == "EPAY")
            {
                PrintLine("TOP-UP TRANSACTION RECIEPT",string.Empty);
                PrintLine("MERCHANT NAME",string.Empty);
                PrintLine(boostRow.MerchantName,string.Empty);
                PrintLine(string.Empty,string.Empty);
                PrintLine("PAYMENT CONFIRMATION",string.Empty);                

                // Labels are padded to 18 characters so that the values start in one column.
                PrintLine("Transaction ID".PadRight(ilabelWith, ' ') + boostRow.TransactionID,string.Empty);                
                // DateTime.Parse uses the current culture and throws on an unparseable timestamp,
                // which ends the receipt early.
                PrintLine("Date".PadRight(ilabelWith, ' ') + DateTime.Parse(boostRow.CreatedTSUTC).ToShortDateString(),string.Empty);
                PrintLine("Service provider".PadRight(ilabelWith, ' ') + boostRow.ServiceProvider,string.Empty);
                PrintLine("Account #".PadRight(ilabelWith, ' ') + boostRow.AccountNumber,string.Empty);
                PrintLine("Payment value".PadRight(ilabelWith, ' ') + boostRow.PaymentValue.ToString("C"),string.Empty);
                PrintLine("Customer Fee".PadRight(ilabelWith, ' ') + boostRow.CustomerFee.ToString("C"),string.Empty);
                PrintLine("Amount Paid".PadRight(ilabelWith, ' ') + boostRow.AmmountPaid.ToString("C"),string.Empty);
                PrintLine(string.Empty,string.Empty);
                PrintLine(string.Empty,string.Empty);
                PrintLine("Customer Service Terms and Conditions:",string.Empty);
            }           
            // Literal backslash-r-backslash-n sequences become real line breaks, every break
            // becomes a pipe, and the text is split on pipes with empty pieces dropped. Blank
            // lines therefore vanish, and any pipe already in the text also starts a new line.
            string[] arMessage = sMessage.Replace(@"\r\n", "\r\n").Replace("\r\n", "|").Split(new[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

            PrintLine(string.Empty,string.Empty);
            PrintLine(string.Empty.PadRight(iWidth, '*'),string.Empty);
            // The inner border row is a star followed by a right-aligned star. At width 32 this is
            // a star, 30 spaces and a star.
            PrintLine("*" + "*".PadLeft(iWidth - 1),string.Empty);

            foreach (String s in arMessage)
            {
                // Lines longer than iWidth - 4 (28 at width 32) do not fit between the
                // two-character borders and are wrapped at spaces.
                if (s.Length > iWidth - 4)
                {
                    String[] arMessage1 = s.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    String sLocalMessage = "";

                    foreach (String s2 in arMessage1)
                    {
                        // A word starts a new line when the joined length, counted without the
                        // separating space, exceeds iWidth - 5. A single word longer than a line
                        // is still printed whole.
                        if (sLocalMessage != string.Empty && (sLocalMessage + s2).Length > iWidth - 5)
                        {
                            PrintLine(("* " + sLocalMessage).PadRight(iWidth - 2) + " *",string.Empty);
                            sLocalMessage = s2;
                        }
                        else
                        {
                            sLocalMessage += (sLocalMessage == string.Empty ? string.Empty : " ") + s2;
                        }

                    }
                    PrintLine(("* " + sLocalMessage).PadRight(iWidth - 2) + " *",string.Empty);

                }
                else
                {
                    String s1 = "* " + s;
                    // At width 32, '* Thanks' is padded to 30 characters and ' *' is appended,
                    // giving 32 in all.
                    s1 = s1.PadRight(iWidth - 2) + " *";
                    PrintLine(s1,string.Empty);
                }
            }

            PrintLine("*" + "*".PadLeft(iWidth - 1),string.Empty);
            PrintLine(string.Empty.PadRight(iWidth, '*'),string.Empty);
            PrintLine(string.Empty,string.Empty);

            if (sServiceProvider.ToUpper() == "EPAY")
            {
                PrintLine("Please keep this reciept for your records", string.Empty);
                PrintLine(string.Empty,string.Empty);
            }

            // Printers whose name starts with this prefix get four more blank lines before the
            // cut.
            if (oPOSPrinterInfo.Name.StartsWith("Tysso PRP-058"))
            {
                PrintLine(string.Empty,string.Empty);
                PrintLine(string.Empty,string.Empty);
                PrintLine(string.Empty,string.Empty);
                PrintLine(string.Empty,string.Empty);
            }

            Cut();
        }

        /// <summary>
        /// Typical maps to 32 columns and Narrow to 40. Any other value, including the Wide
        /// default, gives 53.
        /// </summary>
        private int GetWidth()
        {
            if (DevWide == "Typical")
            {
                return 32;
            }

            if (DevWide == "Narrow")
            {
                return 40;
            }

            return 53;
        }

        private void DecodeDiviceMode()
        {
            // dev_mode from the base class is used only when it has exactly two parts, mode then
            // width. Otherwise Epson and Wide are assumed.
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
