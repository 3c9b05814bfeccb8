/*
 * Builds a payment or refund receipt from properties the client sets and from inherited store,
 * customer, card and EMV data. Print derives three column widths from the paper width. It then
 * prints, in order: the store header, the receipt title and void mark, transaction and customer
 * details, payment lines taken from _printItems, the total, per-card EMV details, the retain-copy
 * note, both disclaimers and the agreement. Last comes a notice when card EMV data exists but the
 * transaction neither completed nor was voided. It returns the result of EndPrint.
 */
using System;
using System.Linq;
using WW.Common.Data;
using System.Drawing.Printing;

namespace ValnoLia.Client.PosPrinter
{
    public class PaymentPrinter : PosPrinter
    {
        //Start Client properties, setted from client application

        private String vRegisterID = "";
        private String vCashier = "";
        private String vCompanyName = "";
        private String vStorePhone = "";
        private String vStoreFax = "";
        private String vTotal = "";
        private String vPreviousBalance = "";
        private String vNewBalance = "";
        private String vAccount = "";
        /// <summary>
        /// Voided adds a Void banner under the title and suppresses the unfinished-transaction
        /// notice at the end of Print.
        /// </summary>
        private bool bVoided;
        private DateTimeOffset dtTransaction;

        /// <summary>
        /// A value of 0 prints the payment title and the Payments column header, and 1 prints the
        /// refund title. Any other value prints no title but uses the Refunds header.
        /// </summary>
        private int vReceiptType;

        private string checkNumber = "";
        private string giftCardNumber = "";

        public string RegisterID
        {
            get { return vRegisterID; }
            set { vRegisterID = value; }
        }
        public string Cashier
        {
            get { return vCashier; }
            set { vCashier = value; }
        }
        public string CompanyName
        {
            get { return vCompanyName; }
            set { vCompanyName = value; }
        }
        public string StorePhone
        {
            get { return vStorePhone; }
            set
            {
                // Only a 10-character value is stored; "1234567890" becomes "(123) 456-7890". Any
                // other length keeps the previous value, and null throws on Length.
                if (value.Length == 10)
                {
                    vStorePhone = "(" + value.Substring(0, 3) + ") " + value.Substring(3, 3) + "-" + value.Substring(6, 4);
                }
            }
        }
        public string StoreFax
        {
            get { return vStoreFax; }
            set
            {
                // Same rule as StorePhone: exactly 10 characters, or the old value stays.
                if (value.Length == 10)
                {
                    vStoreFax = "(" + value.Substring(0, 3) + ") " + value.Substring(3, 3) + "-" + value.Substring(6, 4);
                }
            }
        }
        public string Total
        {
            get { return vTotal; }
            set { vTotal = value; }
        }
        public string PreviousBalance
        {
            get { return vPreviousBalance; }
            set { vPreviousBalance = value; }
        }
        public string NewBalance
        {
            get { return vNewBalance; }
            set { vNewBalance = value; }
        }
        public string Account
        {
            get { return vAccount; }
            set { vAccount = value; }
        }
        public int ReceiptType
        {
            get { return vReceiptType; }
            set { vReceiptType = value; }
        }
        public bool Voided
        {
            get { return bVoided; }
            set { bVoided = value; }
        }
        /// <summary>
        /// Read only at the end of Print: when EMV data is present, a false value makes Print add
        /// an unfinished-transaction notice, unless Voided is set.
        /// </summary>
        public bool IsCompletedTransaction { get; set; }
        /// <summary>
        /// Chooses which notice text Print uses when that notice is printed.
        /// </summary>
        public bool IsAlrerenTransaction { get; set; }
        public DateTimeOffset TransactionDateTime
        {
            get { return dtTransaction; }
            set { dtTransaction = value; }
        }
        public string CheckNumber
        {
            get { return checkNumber; }
            set { checkNumber = value; }
        }
        public string GiftCardNumber
        {
            get { return giftCardNumber; }
            set { giftCardNumber = value; }
        }
        //End Client properties

        public string Disclaimer1 { get; set; }
        public string Disclaimer2 { get; set; }
        /// <summary>
        /// Only the exact strings "Center" and "Rigth" change alignment; any other value, null
        /// included, leaves Disclaimer1 left-aligned. Disclaimer2Align follows the same rule.
        /// </summary>
        public string Disclaimer1Align { get; set; }
        public string Disclaimer2Align { get; set; }

        public PaymentPrinter(string PrinterName)
            : base(PrinterName)
        {
        }


        public override bool Print()
        {
            BeginPrint();

            int iWidth = this.iWidth;
            int[] columnsWidth = new int[3];
            // Column 0 holds labels, column 1 descriptions and column 2 amounts. Widths 26 and 36
            // use fixed tables; other widths are computed. For example, 42 columns give trunc(168
            // / 11) = 15, trunc(42 / 1.52) = 27 and 42 - 27 = 15, so columns 1 and 2 exactly fill
            // the line.
            if (iWidth == 26)
            {
                columnsWidth = new int[] { 9, 17, 9 };
            }
            else if (iWidth == 36)
            {
                columnsWidth = new int[] { 13, 23, 12 };
            }
            else
            {
                columnsWidth[0] = Convert.ToInt32(Math.Truncate(((decimal)(iWidth * 4)) / ((decimal)11)));
                columnsWidth[1] = Convert.ToInt32(Math.Truncate(((decimal)(iWidth)) / ((decimal)1.52)));
                columnsWidth[2] = (iWidth - columnsWidth[1]);
            }


            // The company name heads the receipt only when it is non-empty.
            if (CompanyName.Length > 0)
            {
                PrintLine(CompanyName, PrinterAlignment.Center);
            }

            // Line1 to Line5 each override one store header field. An empty override falls back,
            // respectively, to the name, address, city/state/zip, phone and fax.
            if (!string.IsNullOrEmpty(Line1))
            {
                PrintLine(Line1, PrinterAlignment.Center);
            }
            else if (this.StoreName.Length > 0)
            {
                PrintLine(StoreName, PrinterAlignment.Center);
            }

            if (!string.IsNullOrEmpty(Line2))
            {
                PrintLine(Line2, PrinterAlignment.Center);
            }
            else if (this.StoreAddress.Length > 0)
            {
                PrintLine(StoreAddress, PrinterAlignment.Center);
            }

            if (!string.IsNullOrEmpty(Line3))
            {
                PrintLine(Line3, PrinterAlignment.Center);
            }
            else if (this.StoreCity.Length > 0)
            {
                PrintLine(StoreCity + ", " + StoreState + " " + this.StoreZip, PrinterAlignment.Center);
            }

            if (!string.IsNullOrEmpty(Line4))
            {
                PrintLine(Line4, PrinterAlignment.Center);
            }
            else if (this.StorePhone.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("Phone") + this.StorePhone, PrinterAlignment.Center);
            }

            if (!string.IsNullOrEmpty(Line5))
            {
                PrintLine(Line5, PrinterAlignment.Center);
            }
            else if (this.StoreFax.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("Fax") + this.StoreFax, PrinterAlignment.Center);
            }

            PrintEmpty();
            if (ReceiptType == 0)
            {
                PrintLine(GetLocalizedPosLabel("PaymentReceipt"), PrinterAlignment.Center);
            }
            if (ReceiptType == 1)
            {
                PrintLine(GetLocalizedPosLabel("RefundReceipt"), PrinterAlignment.Center);
            }

            // The Void banner is framed by blank lines directly under the receipt title.
            if (Voided)
            {
                PrintEmpty();
                PrintLine(GetLocalizedPosLabel("Void"), PrinterAlignment.Center);
                PrintEmpty();
            }


            PrintEmpty();

            // The %BarCode% token line comes before the transaction number, which is printed after
            // a label padded to column 0.
            if (TransactionID.Length > 0)
            {
                PrintLine("%BarCode%");
                PrintLine(GetLocalizedPosLabel("Transaction#").PadRight(columnsWidth[0]) + TransactionID, PrinterAlignment.Left);
            }

            // The sold-to and address values get the width of column 1, next to a label padded to
            // column 0.
            if (Account.Length > 0)
            {
                PrintLongText2(GetLocalizedPosLabel("SoldTo"), columnsWidth[0], this.Account, columnsWidth[1]);
            }

            if (CustomerAddress.Length > 0)
            {
                PrintLongText2("Address:", columnsWidth[0], this.CustomerAddress, columnsWidth[1]);
            }

            if (CustomerPhone.Length > 0)
            {
                PrintLine("Phone#:".PadRight(columnsWidth[0]) + CustomerPhone, PrinterAlignment.Left);
            }

            if (CustomerRefNumber.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("CustomerAccountNo").PadRight(columnsWidth[0])+ CustomerRefNumber, PrinterAlignment.Left);
            }

            // DateTime drops the offset, so the clock time is printed as stored in the
            // DateTimeOffset, not converted to local time.
            PrintLine(GetLocalizedPosLabel("TranDate") + TransactionDateTime.DateTime.ToShortDateString(),  PrinterAlignment.Left);
            PrintLine(GetLocalizedPosLabel("TranTime") + TransactionDateTime.DateTime.ToLongTimeString(),  PrinterAlignment.Left);

            if (Cashier.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("Cashier") + Cashier, PrinterAlignment.Left);
                // The register line depends on the cashier and is skipped when no cashier is set.
                PrintLine(GetLocalizedPosLabel("Register") + RegisterID, PrinterAlignment.Left);
            }

            if (CheckNumber.Length > 0)
                PrintLine(GetLocalizedPosLabel("Check#") + CheckNumber, PrinterAlignment.Left);

            if (GiftCardNumber.Length > 0)
                PrintSplitedLines(GetLocalizedPosLabel("GiftCard#"), GiftCardNumber, PrinterAlignment.Left, ";");

            // The column header follows ReceiptType: Payments only for 0, Refunds for every other
            // value.
            if (ReceiptType == 0)
            {
                PrintLine(GetLocalizedPosLabel("Payments").PadRight(columnsWidth[1]) + GetLocalizedPosLabel("Amount").PadLeft(columnsWidth[2]), PrinterAlignment.Left);
            }
            else
            {
                PrintLine(GetLocalizedPosLabel("Refunds").PadRight(columnsWidth[1]) + GetLocalizedPosLabel("Amount").PadLeft(columnsWidth[2]), PrinterAlignment.Left);
            }

            PrintLine("".PadRight(iWidth, '-'), PrinterAlignment.Left);
            // The first card's symbol is used for every payment line and for the total; with no
            // cards, it stays empty.
            string CurrSym = "";
            if (this.Cards != null && this.Cards.Count > 0)
            {
                CurrSym = this.Cards[0].CurrencySymbol;
            }
            for (int i = 0; i < _printItems.Count; i++)
            {
                // Each item's text must hold a description and an amount joined by '^'; without a
                // '^', index [1] throws IndexOutOfRangeException.
                string[] sTmp = _printItems[i].ToString().Split('^');
                // The two pads always total column 1 plus column 2, whatever the symbol length. At
                // 42 columns with "$", "Cash" padded to 25 and "$ 10.00" padded to 17 make 42.
                PrintLine(sTmp[0].PadRight(columnsWidth[1]-CurrSym.Length-1) + (CurrSym + " " + sTmp[1]).PadLeft(columnsWidth[2]+CurrSym.Length + 1), PrinterAlignment.Left);
            }

            //Start Payment Totals
            PrintLine(GetLocalizedPosLabel("-13").PadLeft(iWidth), PrinterAlignment.Left);
            // The Total label is right-aligned within the description column, so it sits beside
            // the amount column.
            if (Total.Length > 0)
                PrintLine(GetLocalizedPosLabel("Total").PadLeft(columnsWidth[1] - CurrSym.Length - 1) + (CurrSym + " " + Total).PadLeft(columnsWidth[2] + CurrSym.Length + 1), PrinterAlignment.Left);

            // Apart from EMVSupplementalData3, which is read from each card, every value in this
            // loop comes from the printer itself, so with several cards these lines repeat once
            // per card.
            foreach (CardData cardStr in this.Cards)
            {
                // The application block is printed, framed by blank lines, when any of AppLabel,
                // Aid or TvrARQC is set; each line inside appears only for a non-empty value.
                if(!string.IsNullOrEmpty(AppLabel) || !string.IsNullOrEmpty(Aid) || !string.IsNullOrEmpty(TvrARQC))
                {
                    this.PrintEmpty();
                    if (!string.IsNullOrEmpty(AppLabel))
                    {
                        PrintLine(AppLabelCaption.PadRight(columnsWidth[0]) + AppLabel, PrinterAlignment.Left);
                    }
                    if (!string.IsNullOrEmpty(Aid))
                    {
                        PrintLine(GetLocalizedPosLabel("Aid").PadRight(columnsWidth[0]) + Aid, PrinterAlignment.Left);
                    }
                    if (!string.IsNullOrEmpty(TvrARQC))
                    {
                        PrintLine((GetLocalizedPosLabel("TvrARQC").PadRight(columnsWidth[0]) + TvrARQC), PrinterAlignment.Left);
                    }
                    this.PrintEmpty();
                }

                if (!string.IsNullOrEmpty(ARQC)) 
                {
                    PrintLine(GetLocalizedPosLabel("ARQC").PadRight(columnsWidth[0]) + ARQC, PrinterAlignment.Left);
                }
                // Both the TvrTcAcc and TcAcc lines also require TvrTcAcc to differ from TvrARQC,
                // so a TVR equal to the ARQC one appears only once.
                if (!string.IsNullOrEmpty(TvrTcAcc) && TvrTcAcc != TvrARQC)
                {
                    PrintLine(GetLocalizedPosLabel("TvrTcAcc").PadRight(columnsWidth[0])+ TvrTcAcc, PrinterAlignment.Left);
                }
                if (!string.IsNullOrEmpty(TcAcc) && TvrTcAcc != TvrARQC)
                {

                    PrintLine(GetLocalizedPosLabel("TcAcc").PadRight(columnsWidth[0]) + TcAcc, PrinterAlignment.Left);
                }

                // The supplemental lines print centered, in one block framed by blank lines, and
                // only when at least one of the three is non-empty.
                var EMVSupplementalData1 = this.EMVSupplementalData1();
                var EMVSupplementalData2 = this.EMVSupplementalData2();
                var EMVSypplimentData3 = cardStr.EMVSupplementalData3();
                if (!string.IsNullOrEmpty(EMVSupplementalData1) || !string.IsNullOrEmpty(EMVSupplementalData2) || !string.IsNullOrEmpty(EMVSypplimentData3))
                {
                    this.PrintEmpty();
                    if (!string.IsNullOrEmpty(EMVSupplementalData1))
                    {
                        PrintLine(EMVSupplementalData1, PrinterAlignment.Center);
                    }
                    if (!string.IsNullOrEmpty(EMVSupplementalData2))
                    {
                        PrintLine(EMVSupplementalData2, PrinterAlignment.Center);
                    }
                    if (!string.IsNullOrEmpty(EMVSypplimentData3))
                    {
                        PrintLine(EMVSypplimentData3, PrinterAlignment.Center);
                    }
                    this.PrintEmpty();
                }
            }

            // The retain-copy lines appear only when at least one card is attached.
            if (Cards.Count > 0)
            {
                PrintEmpty();
                PrintLine(GetLocalizedPosLabel("RetainThisCopy1"), PrinterAlignment.Center);
                PrintLine(GetLocalizedPosLabel("RetainThisCopy2"), PrinterAlignment.Center);
            }


            if (!String.IsNullOrEmpty(this.Disclaimer1))
            {
                PrinterAlignment alignment = PrinterAlignment.Left;
                if (this.Disclaimer1Align == "Center")
                {
                    alignment = PrinterAlignment.Center;
                }
                else if (this.Disclaimer1Align == "Rigth")
                {
                    alignment = PrinterAlignment.Right;
                }
                PrintEmpty();
                PrintEmpty();
                // A disclaimer shorter than the width prints on one line; otherwise PrepareText
                // splits it to the width, and every piece keeps the chosen alignment. Disclaimer1
                // is preceded by two blank lines, Disclaimer2 by one.
                if (this.Disclaimer1.Length < this.iWidth)
                {
                    PrintLine(this.Disclaimer1, alignment);
                }
                else
                {
                    string[] lines = PrepareText(this.Disclaimer1, this.iWidth);
                    foreach (var item in lines)
                    {
                        PrintLine(item, alignment);
                    }
                }
            }
            if (!String.IsNullOrEmpty(this.Disclaimer2))
            {
                PrinterAlignment alignment = PrinterAlignment.Left;
                if (this.Disclaimer2Align == "Center")
                {
                    alignment = PrinterAlignment.Center;
                }
                else if (this.Disclaimer2Align == "Rigth")
                {
                    alignment = PrinterAlignment.Right;
                }
                PrintEmpty();
                if (this.Disclaimer2.Length < this.iWidth)
                {
                    PrintLine(this.Disclaimer2, alignment);
                }
                else
                {
                    string[] lines = PrepareText(this.Disclaimer2, this.iWidth);
                    foreach (var item in lines)
                    {
                        PrintLine(item, alignment);
                    }
                }
            }


            PrintAgreement();

            // The notice needs at least one card with non-empty EmvData, while the transaction is
            // neither completed nor voided; without EMV data, no notice is printed however the
            // flags are set.
            if (this.Cards != null && 
                this.Cards.Any(o => o.EmvData != null && o.EmvData.Any())
                && !this.IsCompletedTransaction && !this.Voided)
            {
                // Non-Alreren transactions get a single network-issue text, whatever the card
                // count.
                if (!this.IsAlrerenTransaction)
                {
                    PrintLongText("Transaction was not processed successfully due to network issue. Please process transaction again or reach out to Customer Support at 555.010.0123 Option 2", this.iWidth, PrinterAlignment.Left);
                }
                else
                {
                    // With one card the Alreren outcome is unknown; with several cards the card
                    // payment went through but the service did not.
                    if (this.Cards.Count == 1)
                    {
                        PrintLongText("There could be a problem with the completion of your Alreren transaction due to poor internet connection. Do not run the same transaction again to avoid duplicate charge. Please make sure that Alreren payment was successful. If not, please void WS transaction manually in order to return money to the card and process the transaction again or process the Alreren payment outside of WS. You can also call ValnoLia support at 555.010.0123 Option 2.", this.iWidth, PrinterAlignment.Left);
                    }
                    else
                    {
                        PrintLongText("Service transaction was not successful but Credit Card payment was successful. You can also call ValnoLia support at 555.010.0123 Option 2.", this.iWidth, PrinterAlignment.Left);
                    }
                }

                this.PrintLine("");
            }

            if(!this.EndPrint())
            {
                return false;
            }

            return true;
        }
    }
}
