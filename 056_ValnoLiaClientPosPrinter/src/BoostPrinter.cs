using System;
using WW.Common.Data;

namespace ValnoLia.Client.PosPrinter
{
    /// <summary>
    /// Prints the receipt of a Boost top-up on a Windows configured printer, laid out as
    /// QUAVIRA.OPOS.GenericBoostPrinter prints it on an OPOS printer: for the EPAY provider the
    /// payment confirmation first, then the receipt text in a box of asterisks iWidth wide.
    /// </summary>
    public class BoostPrinter : PosPrinter
    {
        private readonly WirelessDataSet.vw_BoostProductDescriptionRow _boostRow;

        public BoostPrinter(string PrinterName, WirelessDataSet.vw_BoostProductDescriptionRow boostRow)
            : base(PrinterName)
        {
            _boostRow = boostRow;
            this.PrintImage = false;
        }

        public override bool Print()
        {
            BeginPrint();

            string sMessage = _boostRow.SmallReceiptText;
            string sServiceProvider = string.Empty;
            // Each detail label is padded to 18 characters so that the values line up.
            int ilabelWith = 18;

            if (!_boostRow.IsServiceProviderNull() && !string.IsNullOrEmpty(_boostRow.ServiceProvider))
            {
                sServiceProvider = _boostRow.ServiceProvider;
            }

            bool isEpay = sServiceProvider.ToUpper() == "EPAY";
            if (isEpay)
            {
                PrintLine("TOP-UP TRANSACTION RECIEPT", PrinterAlignment.Left);
                PrintLine("MERCHANT NAME", PrinterAlignment.Left);
                PrintLine(_boostRow.MerchantName, PrinterAlignment.Left);
                PrintEmpty();
                PrintLine("PAYMENT CONFIRMATION", PrinterAlignment.Left);
                PrintLine("Transaction ID".PadRight(ilabelWith, ' ') + _boostRow.TransactionID, PrinterAlignment.Left);
                PrintLine("Date".PadRight(ilabelWith, ' ') + DateTime.Parse(_boostRow.CreatedTSUTC).ToShortDateString(), PrinterAlignment.Left);
                PrintLine("Service provider".PadRight(ilabelWith, ' ') + _boostRow.ServiceProvider, PrinterAlignment.Left);
                PrintLine("Account #".PadRight(ilabelWith, ' ') + _boostRow.AccountNumber, PrinterAlignment.Left);
                PrintLine("Payment value".PadRight(ilabelWith, ' ') + _boostRow.PaymentValue.ToString("C"), PrinterAlignment.Left);
                PrintLine("Customer Fee".PadRight(ilabelWith, ' ') + _boostRow.CustomerFee.ToString("C"), PrinterAlignment.Left);
                PrintLine("Amount Paid".PadRight(ilabelWith, ' ') + _boostRow.AmmountPaid.ToString("C"), PrinterAlignment.Left);
                PrintEmpty();
                PrintEmpty();
                PrintLine("Customer Service Terms and Conditions:", PrinterAlignment.Left);
            }

            // A literal backslash-r-backslash-n and a real CRLF both break lines; blank lines are
            // dropped.
            string[] arMessage = (sMessage ?? string.Empty).Replace(@"\r\n", "\r\n").Replace("\r\n", "|").Split(new[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

            PrintEmpty();
            PrintLine(string.Empty.PadRight(iWidth, '*'), PrinterAlignment.Left);
            PrintLine("*" + "*".PadLeft(iWidth - 1), PrinterAlignment.Left);

            foreach (string s in arMessage)
            {
                // Lines longer than iWidth minus 4 are word-wrapped inside the box.
                if (s.Length > iWidth - 4)
                {
                    string sLocalMessage = string.Empty;
                    foreach (string word in s.Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if ((sLocalMessage + word).Length > iWidth - 5)
                        {
                            PrintLine(("* " + sLocalMessage).PadRight(iWidth - 2) + " *", PrinterAlignment.Left);
                            sLocalMessage = word;
                        }
                        else
                        {
                            sLocalMessage += (sLocalMessage == string.Empty ? string.Empty : " ") + word;
                        }
                    }
                    PrintLine(("* " + sLocalMessage).PadRight(iWidth - 2) + " *", PrinterAlignment.Left);
                }
                else
                {
                    PrintLine(("* " + s).PadRight(iWidth - 2) + " *", PrinterAlignment.Left);
                }
            }

            PrintLine("*" + "*".PadLeft(iWidth - 1), PrinterAlignment.Left);
            PrintLine(string.Empty.PadRight(iWidth, '*'), PrinterAlignment.Left);
            PrintEmpty();

            if (isEpay)
            {
                PrintLine("Please keep this reciept for your records", PrinterAlignment.Left);
                PrintEmpty();
            }

            return EndPrint();
        }
    }
}
