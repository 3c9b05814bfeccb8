/*
 * Builds a sales, return or exchange receipt as fixed-width text lines and sends them to a POS
 * printer through the inherited print methods. Callers set the header, transaction details,
 * preformatted amounts, tax rows, payments and disclaimers through properties, and fill the
 * inherited item list, then call Print. Print picks column widths from the printer's character
 * width and writes sections in a fixed order: header, title, transaction details, warning, items,
 * totals and taxes, tenders, result, card data, disclaimers, signature, agreement and control
 * number. Most amounts are strings, and an empty string means that line is left out. A small
 * string extension that appends a colon is declared alongside.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using WW.Common.Data;
using wsdata = WW.Common.Data.WirelessDataSet;
using System.Runtime.CompilerServices;

namespace ValnoLia.Client.PosPrinter
{
    /// <summary>
    /// Holds the state for one receipt. Reusing an instance keeps earlier values, because several
    /// setters ignore some inputs instead of clearing the field.
    /// </summary>
    public class SalesPrinter : PosPrinter
    {
        private string vRegisterID = "";
        private string vCashier = "";

        private string vCompanyName = "";
        private string vStorePhone = "";
        private string vStoreFax = "";
        /// <summary>
        /// Extra key/value pairs exposed through Data. Print reads only the notification key from
        /// wscommon.IncommMessages, and prints its value as a warning block after the total when it
        /// is not blank.
        /// </summary>
        private Dictionary<string, string> _data = new Dictionary<string, string>();

        public Dictionary<string, string> Data { get { return _data; } }
        private string vSubTotal = "";
        private string vTax = "";
        private string vTotal = "";
        private string vCashTendered = "";
        private string vCheckTendered = "";
        private string vCreditCardTendered = "";
        private string vDebitCardTendered = "";
        private string vEbtCardTendered = "";
        private string vStoreAccount = "";
        private string _discount = string.Empty;
        /// <summary>
        /// Indexed by the position of each item whose first field is non-empty. A positive entry at
        /// index i renames the "Discount" lines that follow that item to EquipmentRebateTitle.
        /// </summary>
        private List<decimal> _equipmentRebates = new List<decimal>();
        private string _couponsDiscount = string.Empty;
        private string vPreviousBalance = "";
        private string vNewBalance = "";
        private string vChangeDue = "";
        private string vAccount = "";
        private string vAlrerenDisclaimer = "";
        private string vDisclaimer1 = "";
        private string vDisclaimer2 = "";
        private string vDisclaimerFinancing = "";

        /// <summary>
        /// Print maps these strings to an alignment by exact comparison. Any value it does not
        /// recognise, including the default, prints left-aligned.
        /// </summary>
        private string vDisclaimer1Align = "Left";
        private string vDisclaimer2Align = "Left";
        private string vDisclaimerFinancingAlign = "Left";

        private bool bSignatureAndDate = false;
        private bool bVoided = false;

        private DateTimeOffset dtTransaction;

        /// <summary>
        /// 0, 1 and 2 select the sales, return and exchange titles. Any other value prints no title
        /// line.
        /// </summary>
        private int vReceiptType = 0;
        private string checkNumber = "";
        private string giftCardNumber = "";
        private string giftCardTendered = "";
        /// <summary>
        /// Print groups these rows by tax and sums them. A null or empty table prints no tax lines.
        /// </summary>
        private wsdata.sl_SaleReceiptItemTaxReportDataTable tblTaxes;
        /// <summary>
        /// Print loops over this list without a null check, so it must be assigned (an empty list
        /// is fine) before Print is called.
        /// </summary>
        private List<wsdata.sl_SaleReceiptPaymentsRow> otherPayments;
        /// <summary>
        /// Gives EquipmentRebateTitle a default, so relabelled discount lines have text even when
        /// the caller never sets a title.
        /// </summary>
        public SalesPrinter(string PrinterName)
            : base(PrinterName, 9)
        {
            this.EquipmentRebateTitle = "Equipment Rebate";
        }
        /// <summary>
        /// Defaults to false. Unless it is set, or the receipt is voided, PrintWarninig adds a
        /// network-failure warning to the receipt.
        /// </summary>
        public bool IsCompletedTransaction { get; set; }
        /// <summary>
        /// When true, the no-card network warning is suppressed and card receipts get the
        /// alternative warning texts in PrintWarninig.
        /// </summary>
        public bool IsAlrerenTransaction { get; set; }
        public string RegisterID { get { return this.vRegisterID; } set { this.vRegisterID = value; } }
        public string Cashier { get { return this.vCashier; } set { this.vCashier = value; } }
        public string CompanyName { get { return this.vCompanyName; } set { this.vCompanyName = value; } }
        public string StorePhone
        {
            get { return this.vStorePhone; }
            set
            {
                // Only a 10-character value is formatted, for example "1234567890" becomes "(123)
                // 456-7890". Any other length is ignored and the previous value stays, so
                // assigning "" does not clear it.
                if (value.Length == 10)
                    this.vStorePhone = "(" + value.Substring(0, 3) + ") " + value.Substring(3, 3) + "-" + value.Substring(6, 4);
            }
        }
        public string StoreFax
        {
            get { return this.vStoreFax; }
            set
            {
                // Same rule as StorePhone: only 10-character values are stored, in the bracketed
                // form.
                if (value.Length == 10)
                    this.vStoreFax = "(" + value.Substring(0, 3) + ") " + value.Substring(3, 3) + "-" + value.Substring(6, 4);
            }
        }
        public string SubTotal { get { return this.vSubTotal; } set { this.vSubTotal = value; } }
        public string Tax { get { return this.vTax; } set { this.vTax = value; } }
        public string Total { get { return this.vTotal; } set { this.vTotal = value; } }
        public string Notes { get; set; }
        /// <summary>
        /// Only the exact text "$0.00" is rejected, and it leaves the previous value in place. An
        /// empty string is stored and hides the line, while other zero spellings such as "0.00" are
        /// stored and printed.
        /// </summary>
        public string CashTendered { get { return this.vCashTendered; } set { if (value != "$0.00") this.vCashTendered = value; } }
        public string CheckTendered { get { return this.vCheckTendered; } set { if (value != "$0.00") this.vCheckTendered = value; } }
        public string CreditCardTendered { get { return this.vCreditCardTendered; } set { if (value != "$0.00") this.vCreditCardTendered = value; } }
        public string DebitCardTendered { get { return this.vDebitCardTendered; } set { if (value != "$0.00") this.vDebitCardTendered = value; } }
        public string EbtCardTendered { get { return this.vEbtCardTendered; } set { if (value != "$0.00") this.vEbtCardTendered = value; } }
        public string StoreAccount { get { return this.vStoreAccount; } set { if (value != "$0.00") this.vStoreAccount = value; } }
        public string PreviousBalance { get { return this.vPreviousBalance; } set { this.vPreviousBalance = value; } }
        public string NewBalance { get { return this.vNewBalance; } set { this.vNewBalance = value; } }
        public string ChangeDue { get { return this.vChangeDue; } set { this.vChangeDue = value; } }
        public string Account { get { return this.vAccount; } set { this.vAccount = value; } }
        public int ReceiptType { get { return this.vReceiptType; } set { this.vReceiptType = value; } }
        public string AlrerenDisclaimer { get { return this.vAlrerenDisclaimer; } set { this.vAlrerenDisclaimer = value; } }
        public string ControlNumber { get; set; }
        public string Disclaimer1 { get { return this.vDisclaimer1; } set { this.vDisclaimer1 = value; } }
        public string Disclaimer2 { get { return this.vDisclaimer2; } set { this.vDisclaimer2 = value; } }
        public string DisclaimerFinancing { get { return this.vDisclaimerFinancing; } set { this.vDisclaimerFinancing = value; } }
        public string Disclaimer1Align { get { return this.vDisclaimer1Align; } set { this.vDisclaimer1Align = value; } }
        public string Disclaimer2Align { get { return this.vDisclaimer2Align; } set { this.vDisclaimer2Align = value; } }
        public string DisclaimerFinancingAlign { get { return this.vDisclaimerFinancingAlign; } set { this.vDisclaimerFinancingAlign = value; } }

        public bool SignatureAndDate { get { return this.bSignatureAndDate; } set { this.bSignatureAndDate = value; } }
        public bool Voided { get { return this.bVoided; } set { this.bVoided = value; } }
        /// <summary>
        /// date and time of transaction.
        /// </summary>
        public DateTimeOffset TransactionDateTime { get { return dtTransaction; } set { this.dtTransaction = value; } }
        /// <summary>
        /// Rebate item name to print for equipment rebate.
        /// </summary>
        public string EquipmentRebateTitle { get; set; }
        public string Discount { get { return _discount; } set { _discount = value; } }
        public List<decimal> EquipmentRebates { get { return _equipmentRebates; } set { _equipmentRebates = value; } }
        public string CouponsDiscount { get { return _couponsDiscount; } set { _couponsDiscount = value; } }
        public string CheckNumber { get { return checkNumber; } set { checkNumber = value; } }
        public string GiftCardNumber { get { return giftCardNumber; } set { giftCardNumber = value; } }
        /// <summary>
        /// Unlike the other tender setters, "$0.00" here clears the value to "", so the gift card
        /// line disappears.
        /// </summary>
        public string GiftCardTendered { get { return giftCardTendered; } set { giftCardTendered = (value != "$0.00") ? value : ""; } }
        public wsdata.sl_SaleReceiptItemTaxReportDataTable TaxesTable { get { return tblTaxes; } set { tblTaxes = value; } }
        public List<wsdata.sl_SaleReceiptPaymentsRow> OtherPayments { get { return otherPayments; } set { otherPayments = value; } }
        public string PuertoRicoControlNumber { get; set; }
        /// <summary>
        /// Simulates word wrapping of space-separated words and returns the line count: the
        /// finished lines plus one for the line in progress. Each word is stored with a trailing
        /// space, and the test adds one more for the separator. Example: "aa bb cc" at 5 chars
        /// gives "aa ", then 3+1+2=6&gt;5 starts "bb ", then again "cc ", so the result is 2+1=3. A
        /// first word wider than charsPerLine pushes an empty line and counts it.
        /// </summary>
        public int countLines(string str, int charsPerLine)
        {
            string[] lines = str.Split(' ');
            ArrayList aLines = new ArrayList();
            string curLine = "";
            for (int i = 0; i < lines.Length; i++)
            {
                //next word can fit onto the current line
                if ((curLine.Length + 1 + lines[i].Length) <= charsPerLine)
                {
                    curLine = curLine + lines[i] + " ";
                }
                else
                {
                    aLines.Add(curLine);
                    curLine = "";
                    curLine += lines[i] + " ";
                }
            }
            return aLines.Count + 1;
        }
        /// <summary>
        /// Every line is written between BeginPrint and EndPrint, and the result of EndPrint is
        /// returned. Sections are emitted in a fixed order, and each optional one is skipped when
        /// its value is empty.
        /// </summary>
        public override bool Print()
        {
            BeginPrint();
            int w_1, w_2, w_3, w_4, w_5, w_6, row_len;
            int max_width = this.iWidth;
            row_len = this.iWidth;

            // w_1 is the label column for left-aligned detail lines. w_2, w_3 and w_4 are the
            // item, description and amount columns. w_5 and w_6 are the right-aligned label and
            // value columns for totals and tenders. Widths 26 and 36 use fixed tables, and any
            // other width is derived proportionally.
            if (this.iWidth == 26)
            {
                w_1 = 9;
                w_2 = 5; // item width
                w_3 = 12;
                w_4 = 7; // amoun width
                w_5 = 17;
                w_6 = 9;
            }
            else if (this.iWidth == 36)
            {
                // At 36 columns, fr-CA widens the item and label columns for longer words. The
                // item row still totals 8+18+10=36, the same as 6+20+10 in the other branch.
                if (base.GetSelectedLanguage() == "fr-CA")
                {
                    w_1 = 20;
                    w_2 = 8; // item width
                    w_3 = 18;
                }
                else
                {
                    w_1 = 13;
                    w_2 = 6; // item width
                    w_3 = 20;
                }
                w_4 = 10; // amoun width
                w_5 = 24;
                w_6 = 12;
            }
            else
            {
                // Proportional widths are truncated. For example, at iWidth 42: w_1=168/11→15,
                // w_2=210/26→8, w_3=420/18→23, w_4=42-8-23=11, w_5=42/1.52→27, w_6=15.
                w_1 = Convert.ToInt32(Math.Truncate((new decimal(this.iWidth) * 4m) / 11m));
                w_2 = Convert.ToInt32(Math.Truncate((new decimal(this.iWidth) * 5m) / 26m)); // item width
                w_3 = Convert.ToInt32(Math.Truncate((new decimal(this.iWidth) * 10m) / 18m));
                // For fr-CA, the item column is widened to 8 and the description shrinks by the
                // same amount. At width 32, w_2 goes from 6 to 8 and w_3 from 17 to 15, so w_4
                // stays 32-8-15=9.
                if (base.GetSelectedLanguage() == "fr-CA" && w_2 < 8)
                {
                    w_3 = w_3 - 8 + w_2;
                    w_2 = 8;
                }
                // w_4 takes the remainder, so an item row fills exactly iWidth.
                w_4 = this.iWidth - w_2 - w_3; // amoun width
                w_5 = Convert.ToInt32(Math.Truncate((new decimal(this.iWidth) / 1.52m)));
                w_6 = this.iWidth - w_5;

            }
            // Each of Line1 to Line5, when set, replaces the matching store field (name, address,
            // city line, phone, fax) in the centred header.
            if (this.CompanyName.Length > 0)
                this.PrintLine(this.CompanyName, PrinterAlignment.Center);
            if (!string.IsNullOrEmpty(Line1))
                this.PrintLine(Line1, PrinterAlignment.Center);
            else if (this.StoreName.Length > 0)
                this.PrintLine(this.StoreName, PrinterAlignment.Center);
            if (!string.IsNullOrEmpty(Line2))
                this.PrintLine(Line2, PrinterAlignment.Center);
            else if (this.StoreAddress.Length > 0)
                this.PrintLine(this.StoreAddress, PrinterAlignment.Center);
            if (!string.IsNullOrEmpty(Line3))
                this.PrintLine(Line3, PrinterAlignment.Center);
            else if (this.StoreCity.Length > 0)
                this.PrintLine(this.StoreCity + ", " + StoreState + " " + StoreZip, PrinterAlignment.Center);
            if (!string.IsNullOrEmpty(Line4))
                this.PrintLine(Line4, PrinterAlignment.Center);
            else if (this.StorePhone.Length > 0)
                this.PrintLine(base.GetLocalizedPosLabel("Phone") + this.StorePhone, PrinterAlignment.Center);
            if (!string.IsNullOrEmpty(Line5))
                this.PrintLine(Line5, PrinterAlignment.Center);
            else if (this.StoreFax.Length > 0)
                this.PrintLine(base.GetLocalizedPosLabel("Fax") + this.StoreFax, PrinterAlignment.Center);
            this.PrintEmpty();
            if (this.ReceiptType == 0)
                this.PrintLine(base.GetLocalizedPosLabel("SalesReceipt"), PrinterAlignment.Center);
            if (this.ReceiptType == 1)
                this.PrintLine(base.GetLocalizedPosLabel("ReturnReceipt"), PrinterAlignment.Center);
            if (this.ReceiptType == 2)
                this.PrintLine(base.GetLocalizedPosLabel("ExchangeReceipt"), PrinterAlignment.Center);

            if (this.Voided)
            {
                this.PrintEmpty();
                this.PrintLine(base.GetLocalizedPosLabel("VoidWide"), PrinterAlignment.Center);
                this.PrintEmpty();
            }
            this.PrintEmpty();
            // The literal %BarCode% line goes through PrintLine like any other text, directly
            // above the transaction number, and only when a transaction number exists.
            if (this.TransactionID.Length > 0)
            {
                this.PrintLine("%BarCode%");
                this.PrintLine(base.GetLocalizedPosLabel("Transaction#").PadRight(w_1) + this.TransactionID, PrinterAlignment.Left);
            }
            // Sold-to and address go through PrintLongText2 with label width w_1 and value width
            // w_5. Phone and reference number are single padded lines.
            if (this.Account.Length > 0)
                this.PrintLongText2(base.GetLocalizedPosLabel("SoldTo"), w_1, this.Account, w_5);
            if (this.CustomerAddress.Length > 0)
                this.PrintLongText2("Address:", w_1, this.CustomerAddress, w_5);
            if (this.CustomerPhone.Length > 0)
                this.PrintLine((("Phone#:").PadRight(w_1) + this.CustomerPhone), PrinterAlignment.Left);
            if (this.CustomerRefNumber.Length > 0)
                this.PrintLine((base.GetLocalizedPosLabel("CustomerAccountNo").PadRight(w_1) + this.CustomerRefNumber), PrinterAlignment.Left);
            // Only the DateTime part of the offset is used. The date and time text follow the
            // current culture's short date and long time formats.
            this.PrintLine((base.GetLocalizedPosLabel("TranDate").PadRight(w_1) + this.TransactionDateTime.DateTime.ToShortDateString()), PrinterAlignment.Left);
            this.PrintLine((base.GetLocalizedPosLabel("TranTime").PadRight(w_1) + this.TransactionDateTime.DateTime.ToLongTimeString()), PrinterAlignment.Left);
            this.PrintLine((base.GetLocalizedPosLabel("Cashier").PadRight(w_1) + this.Cashier), PrinterAlignment.Left);
            this.PrintLine((base.GetLocalizedPosLabel("Register").PadRight(w_1) + this.RegisterID), PrinterAlignment.Left);
            // Check and gift card numbers are passed with ';' as the separator argument. The value
            // width is what is left of the row after the w_1 label.
            if (CheckNumber.Length > 0)
                this.PrintSplitedLines2(base.GetLocalizedPosLabel("Check#"), w_1, this.CheckNumber, iWidth - w_1, ";");
            if (GiftCardNumber.Length > 0)
                this.PrintSplitedLines2(base.GetLocalizedPosLabel("GiftCard#"), w_1, this.GiftCardNumber, iWidth - w_1, ";");
            // The warning, if any, is placed above the item table header.
            PrintWarninig(row_len);
            // The column header uses the same w_2, w_3 and w_4 padding as the item rows, so the
            // headings sit over their columns.
            this.PrintLine(base.GetLocalizedPosLabel("Item").PadRight(w_2) + base.GetLocalizedPosLabel("Description").PadRight(w_3) + base.GetLocalizedPosLabel("Amount").PadLeft(w_4), PrinterAlignment.Left);
            this.PrintLine("".PadRight(max_width, '-'), PrinterAlignment.Left);

            int existing_document_amount_index = -1;
            // Each entry is expected as "item^description^amount". Fields 1 and 2 are read without
            // a length check, so an entry with fewer than three '^' fields throws.
            foreach (var _item in _printItems)
            {
                string[] _item_array = _item.ToString().Split('^');
                // The index points at the latest item with a non-empty first field. For
                // "A^Mower^$100" followed by "^Discount^-$10", the index is 0 when the discount is
                // seen, so a positive EquipmentRebates[0] renames it. The bounds checks skip
                // relabelling before the first such item and past the end of the list.
                if (_item_array.Length > 1 && (_item_array[1].StartsWith("Discount")) && existing_document_amount_index < EquipmentRebates.Count && existing_document_amount_index >= 0 && EquipmentRebates[existing_document_amount_index] > 0)
                {
                    _item_array[1] = EquipmentRebateTitle;
                }
                if ((_item_array.Length > 0) && (!String.IsNullOrEmpty(_item_array[0])))
                {
                    existing_document_amount_index++;
                }
                // A long description is wrapped to w_3 with PrepareText. The first piece shares
                // the row with the item and amount, and the rest go on continuation rows with
                // blank item and amount columns.
                if (_item_array[1].Length > w_3)
                {
                    string[] sDescSplited = PrepareText(_item_array[1], w_3, false);
                    this.PrintLine(_item_array[0].PadRight(w_2) + sDescSplited[0].PadRight(w_3) + _item_array[2].PadLeft(w_4), PrinterAlignment.Left);
                    for (int i = 1; i < sDescSplited.GetLength(0); i++)
                    {
                        string sItem = sDescSplited[i];
                        this.PrintLine("".PadRight(w_2) + sItem.PadRight(w_3) + "".PadLeft(w_4), PrinterAlignment.Left);
                    }
                }
                else
                {
                    this.PrintLine(_item_array[0].PadRight(w_2) + _item_array[1].PadRight(w_3) + _item_array[2].PadLeft(w_4), PrinterAlignment.Left);
                }
            }

            this.PrintLine(base.GetLocalizedPosLabel("-13").PadLeft(max_width), PrinterAlignment.Left);
            // Totals lines right-align their label in w_5 and their value in w_6, so labels end at
            // the same column.
            if (this.SubTotal.Length > 0)
                this.PrintLine(base.GetLocalizedPosLabel("SubTotal").PadLeft(w_5) + this.SubTotal.PadLeft(w_6), PrinterAlignment.Left);
           
            if (this.Discount.Length > 0)
                this.PrintLine(base.GetLocalizedPosLabel("Discount").PadLeft(w_5) + this.Discount.PadLeft(w_6), PrinterAlignment.Left);
            if (this.CouponsDiscount.Length > 0)
                this.PrintLine(base.GetLocalizedPosLabel("CouponsDiscount").PadLeft(w_5) + this.CouponsDiscount.PadLeft(w_6), PrinterAlignment.Left);

            // Rows with the same TaxID and short name are added together. For example,
            // (1,"ST",0.50) and (1,"ST",0.25) print one "ST: $0.75" line, using the current
            // culture's currency format.
            if (tblTaxes != null && tblTaxes.Rows.Count > 0)
            {
                foreach (var taxt in tblTaxes
                    .GroupBy(n => new { n.TaxID, n.TaxShortName })
                    .Select(g => new { TaxName = g.Key.TaxShortName , Amount = g.Sum(amt => amt.TaxAmount)}))
                {
                    this.PrintLine((taxt.TaxName + ": ").PadLeft(w_5) + taxt.Amount.ToString("C").PadLeft(w_6), PrinterAlignment.Left);
                }
            }

            if (this.Total.Length > 0)
                this.PrintLine(base.GetLocalizedPosLabel("Total").PadLeft(w_5) + this.Total.PadLeft(w_6), PrinterAlignment.Left);

            // The notification message is wrapped to the full row width under a centred warning
            // heading.
            if ((_data.TryGetValue(wscommon.IncommMessages.IncommIssueNotificationKey, out string incommMessage) && !string.IsNullOrWhiteSpace(incommMessage)))   
            {
                PrintEmpty();
                this.PrintLine("*WARNING*", PrinterAlignment.Center);
                this.PrintLongText(incommMessage, row_len, PrinterAlignment.Left);
            }

            this.PrintEmpty();
            if (this.CashTendered.Length > 0)
                this.PrintLongText(base.GetLocalizedPosLabel("CashTendered"), w_5, this.CashTendered, w_6);
            if (this.CheckTendered.Length > 0)
                this.PrintLongText(base.GetLocalizedPosLabel("CheckTendered"), w_5, this.CheckTendered, w_6);
            // At 35 columns or more, each card tender fits on one line. On narrower printers, the
            // card name goes on its own line and a "Tendered" label carries the amount.
            if (this.CreditCardTendered.Length > 0)
            {
                if (this.iWidth >= 35)
                    this.PrintLongText(base.GetLocalizedPosLabel("CreditCardTendered"), w_5, this.CreditCardTendered, w_6);
                else
                {
                    this.PrintLine(base.GetLocalizedPosLabel("CreditCard").PadLeft(w_5), PrinterAlignment.Left);
                    this.PrintLongText(base.GetLocalizedPosLabel("Tendered"), w_5, this.CreditCardTendered, w_6);
                }

            }
            if (this.DebitCardTendered.Length > 0)
            {
                if (this.iWidth >= 35)
                    this.PrintLongText(base.GetLocalizedPosLabel("DebitCardTendered"), w_5, this.DebitCardTendered, w_6);
                else
                {
                    this.PrintLine(base.GetLocalizedPosLabel("DebitCard").PadLeft(w_5), PrinterAlignment.Left);
                    this.PrintLongText(base.GetLocalizedPosLabel("Tendered"), w_5, this.DebitCardTendered, w_6);
                }
            }
            if (this.EbtCardTendered.Length > 0)
            {
                if (this.iWidth >= 35)
                    this.PrintLongText(base.GetLocalizedPosLabel("EbtCardTendered"), w_5, this.EbtCardTendered, w_6);
                else
                {
                    this.PrintLine(base.GetLocalizedPosLabel("EbtCard").PadLeft(w_5), PrinterAlignment.Left);
                    this.PrintLongText(base.GetLocalizedPosLabel("Tendered"), w_5, this.EbtCardTendered, w_6);
                }
            }
            if (this.GiftCardTendered.Length > 0)
                this.PrintLine(base.GetLocalizedPosLabel("GiftCardTendered").PadLeft(w_5) + this.GiftCardTendered.PadLeft(w_6), PrinterAlignment.Left);
            if (this.StoreAccount.Length > 0)
                this.PrintLine(base.GetLocalizedPosLabel("StoreAcount").PadLeft(w_5) + this.StoreAccount.PadLeft(w_6), PrinterAlignment.Left);
            if (this.PreviousBalance.Length > 0)
                this.PrintLine(base.GetLocalizedPosLabel("PreviousBalance").PadLeft(w_5) + this.PreviousBalance.PadLeft(w_6), PrinterAlignment.Left);
            if (this.NewBalance.Length > 0)
                this.PrintLine(base.GetLocalizedPosLabel("NewBalance").PadLeft(w_5) + this.NewBalance.PadLeft(w_6), PrinterAlignment.Left);

            // Each extra payment prints as "Media (Notes):" with its amount in currency format.
            // The brackets are left out when Notes is empty.
            foreach (var otherPayment in otherPayments)
            {
                string leftString = otherPayment.PaymentTypeMedia;
                leftString += string.IsNullOrEmpty(otherPayment.Notes) ? "" : " (" + otherPayment.Notes + ")";
                leftString += ":";
                this.PrintLongText(leftString, w_5, otherPayment.Amount.ToString("C"), w_6);
            }

            // Exactly one result line prints: voided or successful.
            if (this.Voided)
            {
                this.PrintEmpty();
                this.PrintLine(base.GetLocalizedPosLabel("TranVoided"), PrinterAlignment.Center);
            }
            else
            {
                this.PrintEmpty();
                this.PrintLine(base.GetLocalizedPosLabel("TranSuccess"), PrinterAlignment.Center);
            }
            if (this.ChangeDue.Length > 0)
            {
                this.PrintEmpty();
                this.PrintLongText(base.GetLocalizedPosLabel("ChangeDue"), w_5, this.ChangeDue, w_6);
            }
            // The application label, AID and TVR lines are grouped between blank lines, and only
            // when at least one of them is set.
            if (!string.IsNullOrEmpty(AppLabel) || !string.IsNullOrEmpty(Aid) || !string.IsNullOrEmpty(TvrARQC))
            {
                this.PrintEmpty();
                if (!string.IsNullOrEmpty(AppLabel))
                    this.PrintLine(AppLabelCaption.PadRight(w_1) + AppLabel, PrinterAlignment.Left);
                if (!string.IsNullOrEmpty(Aid))
                    this.PrintLine(base.GetLocalizedPosLabel("Aid").PadRight(w_1) + Aid, PrinterAlignment.Left);
                if (!string.IsNullOrEmpty(TvrARQC))
                    this.PrintLine(base.GetLocalizedPosLabel("TvrARQC").PadRight(w_1) + TvrARQC, PrinterAlignment.Left);
                this.PrintEmpty();
            }
            if (!string.IsNullOrEmpty(ARQC))
                this.PrintLine(base.GetLocalizedPosLabel("ARQC").PadRight(w_1) + ARQC, PrinterAlignment.Left);
            // TvrTcAcc prints only when it differs from TvrARQC, and TcAcc is gated on that same
            // comparison. When the two TVR values match, neither of these lines prints.
            if (!string.IsNullOrEmpty(TvrTcAcc) && TvrTcAcc != TvrARQC)
                this.PrintLine(base.GetLocalizedPosLabel("TvrTcAcc").PadRight(w_1) + TvrTcAcc, PrinterAlignment.Left);
            if (!string.IsNullOrEmpty(TcAcc) && TvrTcAcc != TvrARQC)
                this.PrintLine(base.GetLocalizedPosLabel("TcAcc").PadRight(w_1) + TcAcc, PrinterAlignment.Left);

            // A new CardData stands in when there are no cards, so EMVSupplementalData3 can still
            // be called. Only the first card is used.
            CardData card = new CardData();
            if (Cards.Count > 0)
                card = Cards[0];
            var emvDat1 = EMVSupplementalData1();
            var emvDat2 = EMVSupplementalData2();
            var emvDat3 = card.EMVSupplementalData3();
            if (!string.IsNullOrEmpty(emvDat1) || !string.IsNullOrEmpty(emvDat2) || !string.IsNullOrEmpty(emvDat3))
            {
                this.PrintEmpty();
                if (!string.IsNullOrEmpty(emvDat1)) this.PrintLine(emvDat1, PrinterAlignment.Center);
                if (!string.IsNullOrEmpty(emvDat2)) this.PrintLine(emvDat2, PrinterAlignment.Center);
                if (!string.IsNullOrEmpty(emvDat3)) this.PrintLine(emvDat3, PrinterAlignment.Center);
                this.PrintEmpty();
            }

            // The retain-copy notice appears whenever at least one card is attached.
            if (Cards.Count > 0)
            {
                PrintEmpty();
                PrintLine(GetLocalizedPosLabel("RetainThisCopy1"), PrinterAlignment.Center);
                PrintLine(GetLocalizedPosLabel("RetainThisCopy2"), PrinterAlignment.Center);
            }

            if (!string.IsNullOrEmpty(this.PuertoRicoControlNumber))
            {
                PrintLine(this.PuertoRicoControlNumber);
                PrintEmpty();
            }

            if (this.vAlrerenDisclaimer.Length > 0)
            {
                PrinterAlignment oAlign = PrinterAlignment.Left;
                // The Alreren disclaimer uses the Disclaimer1 alignment. Only the exact values
                // "Center" and "Rigth" change it from Left, and any other text gives Left.
                if (this.vDisclaimer1Align == "Center")
                    oAlign = PrinterAlignment.Center;
                else if (this.vDisclaimer1Align == "Rigth")
                    oAlign = PrinterAlignment.Right;
                this.PrintEmpty();
                this.PrintEmpty();
                this.PrintLongText(this.vAlrerenDisclaimer, row_len, oAlign);
            }
            // Disclaimer 1 is preceded by two blank lines. Text shorter than the row is printed as
            // is, while text of row length or longer is split by PrepareText.
            if (this.vDisclaimer1.Length > 0)
            {
                PrinterAlignment oAlign = PrinterAlignment.Left;
                if (this.vDisclaimer1Align == "Center")
                    oAlign = PrinterAlignment.Center;
                else if (this.vDisclaimer1Align == "Rigth")
                    oAlign = PrinterAlignment.Right;
                this.PrintEmpty();
                this.PrintEmpty();
                if (this.vDisclaimer1.Length < row_len)
                {
                    this.PrintLine(this.vDisclaimer1, oAlign);
                }
                else
                {
                    string[] sDesc = PrepareText(this.vDisclaimer1, row_len, false);
                    for (int i = 0; i < sDesc.Length; i++)
                    {
                        this.PrintLine(sDesc[i], oAlign);
                    }
                }
            }
            // Disclaimer 2 and the financing disclaimer use their own alignment settings and only
            // one blank line before them. Otherwise they follow the same wrapping rule as
            // Disclaimer 1.
            if (this.vDisclaimer2.Length > 0)
            {
                PrinterAlignment oAlign = PrinterAlignment.Left;
                if (this.vDisclaimer2Align == "Center")
                    oAlign = PrinterAlignment.Center;
                else if (this.vDisclaimer2Align == "Rigth")
                    oAlign = PrinterAlignment.Right;

                this.PrintEmpty();
                if (this.vDisclaimer2.Length < row_len)
                {
                    this.PrintLine(this.vDisclaimer2, oAlign);
                }
                else
                {
                    string[] sDesc = PrepareText(this.vDisclaimer2, row_len, false);
                    for (int i = 0; i < sDesc.Length; i++)
                    {
                        this.PrintLine(sDesc[i], oAlign);
                    }
                }
            }

            if (this.vDisclaimerFinancing.Length > 0)
            {
                PrinterAlignment oAlign = PrinterAlignment.Left;
                if (this.vDisclaimerFinancingAlign == "Center")
                    oAlign = PrinterAlignment.Center;
                else if (this.vDisclaimerFinancingAlign == "Rigth")
                    oAlign = PrinterAlignment.Right;

                this.PrintEmpty();
                if (this.vDisclaimerFinancing.Length < row_len)
                {
                    this.PrintLine(this.vDisclaimerFinancing, oAlign);
                }
                else
                {
                    string[] sDesc = PrepareText(this.vDisclaimerFinancing, row_len, false);
                    for (int i = 0; i < sDesc.Length; i++)
                    {
                        this.PrintLine(sDesc[i], oAlign);
                    }
                }
            }
            // The signature block prints when requested or for a voided card transaction. Printers
            // under 36 columns get the narrow label pair.
            if (this.SignatureAndDate || (Voided && Cards.Count > 0))
            {
                this.PrintEmpty();
                if (this.iWidth < 36)
                {
                    this.PrintLine(base.GetLocalizedPosLabel("SignatureAndDateAt26Underline"));
                    this.PrintLine(base.GetLocalizedPosLabel("SignatureAndDateAt26"));
                }
                else
                {
                    this.PrintLine(base.GetLocalizedPosLabel("SignatureAndDateAt36Underline"));
                    this.PrintLine(base.GetLocalizedPosLabel("SignatureAndDateAt36"));
                }
            }
            PrintAgreement();
            // ControlNumber is split only on "\r\n", and each part prints left-aligned. A lone
            // "\n" stays inside one printed line.
            if (!String.IsNullOrEmpty(ControlNumber))
            {
                var lines = ControlNumber.Split(new string[] {"\r\n"}, StringSplitOptions.None);
                foreach (var line in lines)
                {
                    this.PrintLine(line, PrinterAlignment.Left);    
                }
                PrintEmpty();
            }
            
            return this.EndPrint();
        }
        /// <summary>
        /// Prints at most one warning block, at the given width. Card receipts with EMV data that
        /// are neither completed nor voided get the card-specific texts, and the method returns so
        /// the general warning below is not added as well.
        /// </summary>
        private void PrintWarninig(int width)
        {
            if (Cards != null) 
            {
                // Any() makes the count at least one here. For an IsAlrerenTransaction receipt,
                // the text depends on whether exactly one card or several are attached. Those two
                // texts wrap at iWidth rather than at width.
                if (Cards.Any(o => o.EmvData != null && o.EmvData.Any())
                    && !IsCompletedTransaction
                    && !Voided
                    )
                {
                    PrintEmpty();
                    if (!IsAlrerenTransaction)
                    {
                        PrintLine("*WARNING*", PrinterAlignment.Center);
                        PrintLongText("Transaction was not processed successfully due to network issue. Please process transaction again or reach out to Customer Support at 555.010.0100 Option 2", width, PrinterAlignment.Left);
                    }
                    else if (Cards.Count == 1)
                        PrintLongText("There could be a problem with the completion of your Alreren transaction due to poor internet connection. Do not run the same transaction again to avoid duplicate charge. Please make sure that Alreren payment was successful. If not, please void WS transaction manually in order to return money to the card and process the transaction again or process the Alreren payment outside of WS. You can also call ValnoLia support at 555.010.0100 Option 2.", this.iWidth, PrinterAlignment.Left);
                    else
                        PrintLongText("Service transaction was not successful but Credit Card payment was successful. You can also call ValnoLia support at 555.010.0100 Option 2.", this.iWidth, PrinterAlignment.Left);
                    // An empty PrintLine plus PrintEmpty leave two blank lines after the card
                    // warning, where the general warning leaves one.
                    PrintLine("", PrinterAlignment.Left);
                    PrintEmpty();
                    return;
                }
            }
            // A transaction that is not completed, not voided and not Alreren still gets the network
            // warning when no card carries EMV data.
            if (!IsCompletedTransaction && !Voided && !IsAlrerenTransaction)
            {
                PrintEmpty();
                PrintLine("*WARNING*", PrinterAlignment.Center);
                PrintLongText("Transaction was not processed successfully due to network issue. Please process transaction again or reach out to Customer Support at 555.010.0100 Option 2", width, PrinterAlignment.Left);
                PrintEmpty();
            }
        }
    }

    /// <summary>
    /// AddColon trims trailing whitespace and makes sure the text ends in ": ". For example, "Total
    /// " and "Total:" both become "Total: ".
    /// </summary>
    static class StringExtensions
    {
        public static string AddColon(this string str)
        {
            str = str.TrimEnd();
            if (str.EndsWith(":"))
                return str + " ";
            else
                return str + ": ";
        }
    }
}
