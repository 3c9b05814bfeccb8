/*
 * Prints a sales, return or exchange receipt line by line through the base class's PrintLine,
 * covering store and customer details, item lines, totals, taxes, tenders, card and EMV chip data,
 * disclaimers and closing notices. Callers fill the public properties, TaxesTable, OtherPayments
 * and the inherited card and item data first, then call PrintReceipt, which reads them all in one
 * fixed top-to-bottom pass. Column widths are chosen once at the start from the device and profile
 * pair and shape every padded line after that. Several tender setters filter the literal "$0.00",
 * so a zero amount usually leaves its line off the receipt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WW.Common.Data;

namespace QUAVIRA.OPOS
{
    /// <summary>
    /// Receipt printer that keeps the receipt values in its own fields and relies on the base class
    /// for the printer info, the card and item lists, the EMV strings, the localized labels and the
    /// line output.
    /// </summary>
    public  class GenericReceiptSalesPrinter:GenericPosPrinterBase
    {
        #region Properties for Thermal Printers

        /// <summary>
        /// gift card tendered
        /// </summary>
        private string giftCardTendered = "";

        /// <summary>
        /// subtotal
        /// </summary>
        private string vSubTotal = "";
        /// <summary>
        /// tax
        /// </summary>
        private string vTax = "";
        /// <summary>
        /// cash
        /// </summary>
        private string vCashTendered = "";
        /// <summary>
        /// check
        /// </summary>
        private string vCheckTendered = "";
        /// <summary>
        /// credit card
        /// </summary>
        private string vCreditCardTendered = "";
        /// <summary>
        /// debit card
        /// </summary>
        private string vDebitCardTendered = "";
        /// <summary>
        /// ebt
        /// </summary>
        private string vEbtCardTendered = "";
        /// <summary>
        /// store account
        /// </summary>
        private string vStoreAccount = "";
        /// <summary>
        /// previous balance
        /// </summary>
        private string vPreviousBalance = "";
        /// <summary>
        /// new balance
        /// </summary>
        private string vNewBalance = "";
        /// <summary>
        /// change due
        /// </summary>
        private string vChangeDue = "";
        /// <summary>
        /// account
        /// </summary>
        private string vAccount = "";
    
        /// <summary>
        /// alreren disclaimer
        /// </summary>
        private string vAlrerenDisclaimer = "";
        /// <summary>
        /// disclaimer 1
        /// </summary>
        private string vDisclaimer1 = "";
        /// <summary>
        /// disclaimer 2
        /// </summary>
        private string vDisclaimer2 = "";
        /// <summary>
        /// Alignment words read by PrintReceipt: "Center" maps to "C", "Rigth" maps to "R", and any
        /// other value, including empty, prints left-aligned.
        /// </summary>
        private string vDisclaimer1Align = "";
        private string vDisclaimer2Align = "";
        private string _discount = string.Empty;
        /// <summary>
        /// One entry per item that has a non-empty code field; a value above zero relabels the
        /// discount line that follows that item.
        /// </summary>
        private List<decimal> _equipmentRebates = new List<decimal>();

        /// <summary>
        /// Printed only when non-empty; Discount, in contrast, always gets a line.
        /// </summary>
        private string _couponsDiscount = string.Empty;
       

        /// <summary>
        /// Any one of the three constants below; any other value prints no receipt title.
        /// </summary>
        private bool bSignatureAndDate = false;
       
        private int vReceiptType = SALES_RECEIPT;
        /// <summary>
        /// Null means no tax lines are printed; when set, its rows are grouped per tax before
        /// printing.
        /// </summary>
        private WW.Common.Data.WirelessDataSet.sl_SaleReceiptItemTaxReportDataTable tblTaxes;
        /// <summary>
        /// PrintReceipt enumerates this list without a null check, so it must be set, even if
        /// empty, before printing.
        /// </summary>
        private List<WW.Common.Data.WirelessDataSet.sl_SaleReceiptPaymentsRow> otherPayments;
        /// <summary>
        /// Values compared against ReceiptType to pick the localized receipt title.
        /// </summary>
        public const int SALES_RECEIPT = 0;
        public const int RETURN_RECEIPT = 1;
        public const int EXCHANGE_RECEIPT = 2;
        #endregion

        public GenericReceiptSalesPrinter(string sPOSPrinterName)
            : base(sPOSPrinterName)
        {
            
        }

        /// <summary>
        /// print receipt
        /// </summary>
        public override void PrintReceipt()
        {

            // Column widths set by the profile chosen below. The "25", "10" and "40" suffixes do
            // not match the values actually assigned.
            int xCWidth25 = 0;
            int xITWidth25 = 0;
            int xICWidth25 = 0;
            int xDWidth25 = 0;
            int xLWidth25 = 0;
            int xLWidth10 = 0;
            int xLWidth40 = 0;
            string dev_m = "";
            string pr_m = "";

            // dev_mode must hold exactly two entries, the device name and then the profile; any
            // other length falls back to the default pair below.
            if (dev_mode.Length == 2)
            {
                dev_m = dev_mode[0];
                pr_m = dev_mode[1];
            }
            else
            {
                dev_m = "Epson";
                pr_m = "Wide";
            }

            // Column count from the printer info; used only for the dash rule and the non-wide
            // padding of one label.
            int iCharNum = oPOSPrinterInfo.ColumnsNumber;
            // The first profile applies only when both device and profile match. A "Typical"
            // profile on another device falls through to the wide widths, while the signature
            // block later still checks "Typical" on its own. The item columns add up to 5+18+8 =
            // 31 characters here, 7+23+10 = 40 for Narrow, and 10+30+15 = 55 otherwise.
            if (dev_m == "Tysso" && pr_m == "Typical")
            {
                xCWidth25 = 12;
                xITWidth25 = 5;
                xICWidth25 = 18;
                xDWidth25 = 8;
                xLWidth25 = 22;
                xLWidth10 = 9;
                xLWidth40 = 32;
            }
            else if (pr_m == "Narrow")
            {
                xCWidth25 = 15;
                xITWidth25 = 7;
                xICWidth25 = 23;
                xDWidth25 = 10;
                xLWidth25 = 28;
                xLWidth10 = 12;
                xLWidth40 = 40;
            }
            else
            {
                xCWidth25 = 25;
                xITWidth25 = 10;
                xICWidth25 = 30;
                xDWidth25 = 15;
                xLWidth25 = 40;
                xLWidth10 = 15;
                xLWidth40 = 55;
            }
          
            /*---STORE INFO---*/
            if (CompanyName.Length > 0)
            {
                PrintLine(CompanyName, "C");
            }
            if (StoreName.Length > 0)
            {
                PrintLine(StoreName, "C");
            }
            if (StoreAddress.Length > 0)
            {
                PrintLine(StoreAddress, "C");
            }
            if (StoreCity.Length > 0)
            {
                // Printed only when the city is set; state and ZIP are appended even if they are
                // empty.
                PrintLine(StoreCity + ", " + StoreState + " " + StoreZip, "C");
            }
            if (StorePhone.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("Phone") + StorePhone, "C");
            }
            if (StoreFax.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("Fax") + StoreFax, "C");
            }
            PrintLine("", "L");
            /*---HEADER INFO---*/
                if (ReceiptType == SALES_RECEIPT)
                {
                    PrintLine(GetLocalizedPosLabel("SalesReceipt"), "C");
                }
                if (ReceiptType == RETURN_RECEIPT)
                {
                    PrintLine(GetLocalizedPosLabel("ReturnReceipt"), "C");
                }
                if (ReceiptType == EXCHANGE_RECEIPT)
                {
                    PrintLine(GetLocalizedPosLabel("ExchangeReceipt"), "C");
                }
                if (Voided)
                {
                    PrintLine("", "L");
                    PrintLine(GetLocalizedPosLabel("Void"), "C");
                    PrintLine("", "L");
                }

            PrintLine("", "L");
            /*---USER INFO---*/
            
            if (TransactionID.Length > 0)
            {
              // Label/value lines pad the label to xCWidth25 so the values line up in one column,
              // for example 25 characters in the wide profile.
              PrintLine(GetLocalizedPosLabel("Transaction#").PadRight(xCWidth25) + TransactionID, "L");
            }
            if (Account.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("SoldTo").PadRight(xCWidth25) + Account, "L");
            }
            if (CustomerAddress.Length > 0)
            {
                PrintLongText2("Address:", xCWidth25, CustomerAddress, xLWidth25);
            }
            if (CustomerPhone.Length > 0)
            {
                // This label is a fixed literal and is not localized, unlike its neighbours.
                PrintLine("Phone#:".PadRight(xCWidth25) + CustomerPhone, "L");
            }
            if (CustomerRefNumber.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("CustomerAccountNo").PadRight(xCWidth25) + CustomerRefNumber, "L");
            }
            // Short date and long time follow the current culture's formats.
            PrintLine(GetLocalizedPosLabel("TranDate").PadRight(xCWidth25) + TransactionDateTime.DateTime.ToShortDateString(), "L");
            PrintLine(GetLocalizedPosLabel("TranTime").PadRight(xCWidth25) + TransactionDateTime.DateTime.ToLongTimeString(), "L");
            if (Cashier.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("Cashier1").PadRight(xCWidth25) + Cashier, "L");
                // The register line shares the cashier condition, so it is omitted when no cashier
                // is set.
                PrintLine(GetLocalizedPosLabel("Register1").PadRight(xCWidth25) + RegisterID, "L");
            }
            if (CheckNumber.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("Check#1").PadRight(xCWidth25) + CheckNumber, "L");
            }
            if (GiftCardNumber.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("GiftCard#1").PadRight(xCWidth25) + GiftCardNumber, "L");
            }
            PrintLine("", "L");
            // One block per card with each non-empty field on its own line and a blank line after
            // the block; card fields are read with .Length, so they must not be null.
            foreach (var card in Cards)
            {
                if (card.CreditCardNumber.Length > 0)
                {
                    PrintLine(GetLocalizedPosLabel("Card#").PadRight(xCWidth25) + card.CreditCardNumber, "L");
                }
                if (card.CreditCardType.Length > 0)
                {
                    PrintLine(GetLocalizedPosLabel("CardType").PadRight(xCWidth25) + card.CreditCardType, "L");
                }
                if (card.CreditCardHolder.Length > 0)
                {
                    PrintLine(GetLocalizedPosLabel("CardHolder").PadRight(xCWidth25) + card.CreditCardHolder, "L");
                }
                if (card.CreditTranStatus.Length > 0)
                {
                    PrintLine(GetLocalizedPosLabel("CardTranStatus").PadRight(xCWidth25) + card.CreditTranStatus, "L");
                }
                if (card.CreditCardAproval.Length > 0)
                {
                    PrintLine(GetLocalizedPosLabel("AuthorizationCode").PadRight(xCWidth25) + card.CreditCardAproval, "L");
                }
                if (card.EmvData != null)
                {
                    // EMV entries are matched by property name after trimming, so stray spaces in
                    // the stored names do not prevent a match.
                    if (card.EmvData.Exists(o => o.EmvDataSetPropertyName.Trim() == "AppName"))
                    {
                     PrintLine("App Name".PadRight(xCWidth25) + card.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AppName").EmvDataSetPropertyValue.Trim(), "L");
                    }
                }
                if (!string.IsNullOrEmpty(card.EntryMethod) && card.EntryMethod != "None")
                {
                    PrintLine("Entry Method".PadRight(xCWidth25) +  card.EntryMethod, "L");
                }
                // EntryMethod may be null here, as the test above allows; a card with a null
                // EntryMethod simply does not match.
                if (string.Equals(card.EntryMethod, "fswipe", StringComparison.InvariantCultureIgnoreCase))
                {
                    PrintLine("Mode".PadRight(xCWidth25) + "Issuer", "L");
                }
                PrintLine("", "L");
            }
            // Card used for the third EMV supplemental line: the first card, or a freshly
            // constructed CardData when there are no cards.
            GenericPosPrinterBase.CardData selectcard = new GenericPosPrinterBase.CardData();
            if (Cards.Count > 0)
            {
                selectcard = Cards[0];
            }
            /*---ITEMS---*/
            PrintLine(GetLocalizedPosLabel("Item").PadRight(xITWidth25) + GetLocalizedPosLabel("Description").PadRight(xICWidth25) + GetLocalizedPosLabel("Amount").PadLeft(xDWidth25), "L");
            // Dash rule across the printer's full column count.
            PrintLine("".PadRight(iCharNum,'-'), "L");
            // Holds the zero-based position of the latest item that had a code. Example:
            // "A1^Phone^$10.00" raises it to 0, then "^Discount 5^-$5.00" keeps it at 0 and takes
            // its label from EquipmentRebates[0] if that entry is above zero. A discount before
            // any coded item sees -1 and keeps its own text.
            int counterReb = -1;
            for (int i = 0; i < items.Count; i++)
            {
                // Each item is a "code^description^amount" string. At least three fields are
                // needed, because item[1] and item[2] are read without a length check.
                string[] item = items[i].ToString().Split('^');
                if (item.Length > 1 && item[1].StartsWith("Discount") && counterReb >= 0 && counterReb < (EquipmentRebates.Count) && EquipmentRebates[counterReb] > 0)
                {
                    item[1] = GetLocalizedPosLabel("EquipmentRebate");
                }

                if (item.Length != 0 && !(string.IsNullOrEmpty(item[0])))
                {
                    counterReb++;
                }
                // Long descriptions are wrapped to the description column. The first piece prints
                // beside the code and amount, and each later piece prints alone in that column
                // with a blank amount.
                if (item[1].Length>xICWidth25)
                {
                    string[] description = makeMultiLine(item[1], xICWidth25);
                    PrintLine(item[0].PadRight(xITWidth25) + description[0].PadRight(xICWidth25) + item[2].PadLeft(xDWidth25), "L");
                    for (int j = 2; j <= countLines(item[1], xICWidth25); j++)
                    {
                        string descriptionline = description[j-1];
                        PrintLine("".PadRight(xITWidth25) + descriptionline.PadRight(xICWidth25) + "".PadLeft(xDWidth25), "L");
                    }
                }
                else
                {
                    PrintLine(item[0].PadRight(xITWidth25) + item[1].PadRight(xICWidth25) + item[2].PadLeft(xDWidth25), "L");
                }
            }
            // The wide profile relies on right alignment by PrintLine with a trailing space, while
            // the other profiles pad the label to the full column count.
            if (pr_m == "Wide")
            {
                PrintLine(GetLocalizedPosLabel("-13") + " ", "R");
            }
            else
            {
                PrintLine(GetLocalizedPosLabel("-13").PadLeft(iCharNum), "L");
            }
            if (SubTotal.Length > 0)
            {
                // Total-section lines right-align the label in xLWidth25 and the value in
                // xLWidth10, for example 40 + 15 = 55 characters wide, matching the item rows.
                PrintLine(GetLocalizedPosLabel("SubTotal").PadLeft(xLWidth25) + SubTotal.PadLeft(xLWidth10), "L");
            }
            // Printed even when Discount is empty; the value column is then padded blank.
            PrintLine(GetLocalizedPosLabel("Discount").PadLeft(xLWidth25) + Discount.PadLeft(xLWidth10), "L");
            if (CouponsDiscount.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("CouponsDiscount").PadLeft(xLWidth25) + CouponsDiscount.PadLeft(xLWidth10), "L");
            }

            if (tblTaxes!=null)
            {
                // Rows are grouped by tax ID and short name, and amounts are summed per group.
                // Example: two rows for one tax holding 0.50 and 0.25 produce a single line of
                // 0.75, formatted as currency in the current culture.
                if (tblTaxes.Rows.Count > 0)
                    foreach (var taxName in from WW.Common.Data.WirelessDataSet.sl_SaleReceiptItemTaxReportRow n in tblTaxes group n by new { n.TaxID, n.TaxShortName } into g select new { TaxName = g.Key.TaxShortName, Amount = g.Sum(amt => amt.TaxAmount) })
                    {                    
                        PrintLine((taxName.TaxName + ": ").PadLeft(xLWidth25) + taxName.Amount.ToString("C").PadLeft(xLWidth10), "L");
                    }
            }
            if (Total.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("Total").PadLeft(xLWidth25) + Total.PadLeft(xLWidth10), "L");
            }
            PrintLine("", "L");
            /*---TENDER---*/
            if (CashTendered.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("CashTendered").PadLeft(xLWidth25) + CashTendered.PadLeft(xLWidth10), "L");
            }

            if (CheckTendered.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("CheckTendered").PadLeft(xLWidth25) + CheckTendered.PadLeft(xLWidth10), "L");
            }

            if (GiftCardTendered.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("GiftCardTendered").PadLeft(xLWidth25) + GiftCardTendered.PadLeft(xLWidth10), "L");
            }


            // Cards.First() needs at least one card whenever a credit or debit amount is set. The
            // currency symbol and a space go before the amount, for example "$ 12.00", and that
            // string is then padded as a unit.
            if (CreditCardTendered.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("CreditCardTendered").PadLeft(xLWidth25) + (Cards.First().CurrencySymbol + " " + CreditCardTendered).PadLeft(xLWidth10), "L");
            }

            if (DebitCardTendered.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("DebitCardTendered").PadLeft(xLWidth25) + (Cards.First().CurrencySymbol + " " + DebitCardTendered).PadLeft(xLWidth10), "L");
            }
            PrintLine("", "L");

            

            // Verification and EMV detail per card. Any card with EMV entries must include an
            // "AuthorizationMode" entry, because the Mode line reads it with First and no
            // existence check.
            foreach (var card in Cards)
            {
                if (card.CardType == 2)
                {
                    PrintLine("VERIFIED BY PIN", "C");
                    PrintLine("", "L");
                }

                if (card.EmvData != null && card.EmvData.Any())
                {
                    if (card.EmvData.Exists(o => o.EmvDataSetPropertyName.Trim() == "CVM"))
                    {
                        if (card.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "CVM").EmvDataSetPropertyValue.Trim() == "Pin")
                        {
                            PrintLine("VERIFIED BY PIN", "C");
                            PrintLine("", "L");
                        }
                    }

                    if (card.EmvData.Exists(o => o.EmvDataSetPropertyName.Trim() == "CVM"))
                    {
                        if (card.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "CVM").EmvDataSetPropertyValue.Trim() == "PinBypassed")
                        {
                            PrintLine("PIN BYPASSED", "C");
                            PrintLine("", "L");
                        }
                    }
                    PrintLine("Mode".PadRight(xCWidth25) + card.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AuthorizationMode").EmvDataSetPropertyValue.Trim(), "L");
                    // AID, TVR, IAD, TSI and ARC each print only if present, with values trimmed.
                    if (card.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "AID") != null)
                    {
                        PrintLine("AID".PadRight(xCWidth25) + card.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AID").EmvDataSetPropertyValue.Trim(), "L");
                    }
                    if (card.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "TVR") != null)
                    {
                        PrintLine("TVR".PadRight(xCWidth25) + card.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "TVR").EmvDataSetPropertyValue.Trim(), "L");
                    }
                    if (card.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "IAD") != null)
                    {
                        PrintLine("IAD".PadRight(xCWidth25) + card.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "IAD").EmvDataSetPropertyValue.Trim(), "L");
                    }
                    if (card.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "TSI") != null)
                    {
                        PrintLine("TSI".PadRight(xCWidth25) + card.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "TSI").EmvDataSetPropertyValue.Trim(), "L");
                    }
                    if (card.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "ARC") != null)
                    {
                        PrintLine("ARC".PadRight(xCWidth25) + card.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "ARC").EmvDataSetPropertyValue.Trim(), "L");
                    }
                }
            }
            /*---OTHERS---*/
            if (StoreAccount.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("StoreAccount").PadLeft(xLWidth25) + StoreAccount.PadLeft(xLWidth10), "L");
            }

            if (PreviousBalance.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("PreviousBalance").PadLeft(xLWidth25) + PreviousBalance.PadLeft(xLWidth10), "L");
            }

            if (NewBalance.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("NewBalance").PadLeft(xLWidth25) + NewBalance.PadLeft(xLWidth10), "L");
            }

            // Each extra payment is printed as its media name, with notes in parentheses when
            // present, followed by a colon, and its amount in currency format.
            foreach (var paymentsRow in otherPayments)
            {
                var strDescription = paymentsRow.PaymentTypeMedia;
                strDescription += string.IsNullOrEmpty(paymentsRow.Notes) ? "" : " (" + paymentsRow.Notes + ")";
                strDescription += ":";

                // Descriptions longer than the label column are wrapped. Only the first piece
                // carries the amount, and the rest are right-aligned with blank values. In the
                // wide profile, a 45-character description wraps because it exceeds 40.
                if (strDescription.Length > xLWidth25)
                {
                    var description = makeMultiLine(strDescription, xLWidth25);
                    PrintLine(description[0].PadLeft(xLWidth25) + paymentsRow.Amount.ToString("C").PadLeft(xLWidth10), "L");
                    for (var j = 1; j < description.GetLength(0); j++)
                    {
                        var descriptionline = description[j];
                        PrintLine(descriptionline.PadLeft(xLWidth25) + "".PadLeft(xLWidth10), "L");
                    }
                }
                else
                {
                    PrintLine(strDescription.PadLeft(xLWidth25) + paymentsRow.Amount.ToString("C").PadLeft(xLWidth10), "L");
                }
            }

            PrintLine("", "L");

            if (ChangeDue.Length > 0)
            {
                PrintLine(GetLocalizedPosLabel("ChangeDue").PadLeft(xLWidth25) + ChangeDue.PadLeft(xLWidth10), "L");
            }




            PrintLine("", "L");
            PrintLine("", "L");
            /*---EMV APPLICATION LABELS INFORMATION---*/
            if (!string.IsNullOrEmpty(AppLabel) || !string.IsNullOrEmpty(Aid) || !string.IsNullOrEmpty(TvrARQC))
            {
                if (!string.IsNullOrEmpty(AppLabel))
                    PrintLine(AppLabelCaption.PadRight(xCWidth25) + AppLabel, "L");
                if (!string.IsNullOrEmpty(Aid))
                    PrintLine(GetLocalizedPosLabel("Aid").PadRight(xCWidth25) + Aid, "L");
                if (!string.IsNullOrEmpty(TvrARQC))
                {
                    // The TVR at ARQC time is left off voided receipts, while the application
                    // label and AID still print.
                    if (!Voided)
                        PrintLine(GetLocalizedPosLabel("TvrARQC").PadRight(xCWidth25) + TvrARQC, "L");
                }
                PrintLine("", "L");
            }

            /*---EMV TERMINAL DECISION INFORMATION---*/
            if (!string.IsNullOrEmpty(ARQC))
            {
                PrintLine(GetLocalizedPosLabel("ARQC").PadRight(xCWidth25) + ARQC, "L");
            }
            // Both this line and the TcAcc line below depend on the two TVR values differing. When
            // they are equal, neither prints, whatever TcAcc holds.
            if (!string.IsNullOrEmpty(TvrTcAcc) && TvrTcAcc!= TvrARQC)
            {
                PrintLine(GetLocalizedPosLabel("TvrTcAcc").PadRight(xCWidth25) + TvrTcAcc, "L");
            }

            if (!string.IsNullOrEmpty(TcAcc) && TvrTcAcc != TvrARQC)
            {
                PrintLine(GetLocalizedPosLabel("TcAcc").PadRight(xCWidth25) + TcAcc, "L");
            }            
            
            /*---EMV SUPLEMENTAL INFORMATION---*/
            var emvInfo1 = EMVSupplementalData1();
            var emvInfo2 = EMVSupplementalData2();
            var emvInfo3 = selectcard.EMVSupplementalData3();
            if (!string.IsNullOrEmpty(emvInfo1) || !string.IsNullOrEmpty(emvInfo2) || !string.IsNullOrEmpty(emvInfo3))
            {
                PrintLine("", "L");
                if (!string.IsNullOrEmpty(emvInfo1))
                    PrintLine(emvInfo1, "C");
                if (!string.IsNullOrEmpty(emvInfo2))
                    PrintLine(emvInfo2, "C");
                if (!string.IsNullOrEmpty(emvInfo3))
                    PrintLine(emvInfo3, "C");
                PrintLine("", "L");
            }



            
            // The retain-this-copy notice appears only on receipts that involve a card.
            if (Cards.Count > 0)
            {
                PrintLine(GetLocalizedPosLabel("RetainThisCopy1"), "C");
                PrintLine(GetLocalizedPosLabel("RetainThisCopy2"), "C");
                PrintLine("", "L");
            }

            if (vAlrerenDisclaimer.Length > 0)
            {
                string align = "L";
                // The Alreren disclaimer takes its alignment from Disclaimer1Align; it has no
                // alignment setting of its own.
                if (vDisclaimer1Align == "Center")
                {
                    align = "C";
                }
                else if (vDisclaimer1Align == "Rigth")
                {
                    align = "R";
                }

                // Text shorter than xLWidth40 prints as one line; anything that long or longer is
                // wrapped into pieces of that width. In the narrow profile, a text of exactly 40
                // characters is wrapped.
                if (vAlrerenDisclaimer.Length < xLWidth40)
                {
                    PrintLine(vAlrerenDisclaimer, align);
                }
                else
                {
                    string[] line = makeMultiLine(vAlrerenDisclaimer, xLWidth40);
                    for (int i = 0; i < line.Length; i++)
                    {
                        PrintLine(line[i], align);
                    }
                }
                PrintLine("", "L");
            }

            // Disclaimer1 and Disclaimer2 follow the same wrap rule as above, each using its own
            // alignment value.
            if (vDisclaimer1.Length > 0)
            {
                string align = "L";
                if (vDisclaimer1Align == "Center")
                {
                    align = "C";
                }
                else if (vDisclaimer1Align == "Rigth")
                {
                    align = "R";
                }

                if (vDisclaimer1.Length < xLWidth40)
                {
                    PrintLine(vDisclaimer1, align);
                }
                else
                {
                    string[] line = makeMultiLine(vDisclaimer1, xLWidth40);
                    for (int i = 0; i < line.Length; i++)
                    {
                        PrintLine(line[i], align);
                    }
                }
                PrintLine("", "L");
            }

            if (vDisclaimer2.Length > 0)
            {
                string align = "L";
                if (vDisclaimer2Align == "Center")
                {
                    align = "C";
                }
                else if (vDisclaimer2Align == "Rigth")
                {
                    align = "R";
                }

                if (vDisclaimer2.Length < xLWidth40)
                {
                    PrintLine(vDisclaimer2, align);
                }
                else
                {
                    string[] line = makeMultiLine(vDisclaimer2, xLWidth40);
                    for (int i = 0; i < line.Length; i++)
                    {
                        PrintLine(line[i], align);
                    }
                }
                PrintLine("", "L");
            }
            PrintLine("", "L");
            // A signature line appears when SignatureAndDate is set, or on any voided receipt that
            // involves a card. The label pair is chosen by profile name alone.
            if (SignatureAndDate || (Voided && Cards.Count > 0))
            {
                if (pr_m == "Typical")
                {
                    PrintLine(GetLocalizedPosLabel("SignatureAndDateAt30Underline"), "L");
                    PrintLine(GetLocalizedPosLabel("SignatureAndDateAt30"), "L");
                }
                else if (pr_m == "Narrow")
                {
                    PrintLine(GetLocalizedPosLabel("SignatureAndDateAt38Underline"), "L");
                    PrintLine(GetLocalizedPosLabel("SignatureAndDateAt38"), "L");
                }
                else
                {
                    PrintLine(GetLocalizedPosLabel("SignatureAndDateAt52Underline"), "L");
                    PrintLine(GetLocalizedPosLabel("SignatureAndDateAt52"), "L");
                }
                PrintLine("", "L");
                PrintLine("", "L");
            }

            // The failure warning applies only to chip transactions that neither completed nor
            // were voided. The wording depends on whether Alreren was used and on how many cards took
            // part.
            if (Cards.Any(o => o.EmvData != null && o.EmvData.Any()) && !IsCompletedTransaction && !Voided)
            {
                if (!IsAlrerenTransaction)
                {
                    PrintLine("Transaction was not processed successfully due to network issue. Please process transaction again or reach out to Customer Support at 555.010.0100 Option 2", "L");
                }
                else if (Cards.Count == 1)
                {
                    PrintLine("There could be a problem with the completion of your Alreren transaction due to poor internet connection. Do not run the same transaction again to avoid duplicate charge. Please make sure that Alreren payment was successful. If not, please void WS transaction manually in order to return money to the card and process the transaction again or process the Alreren payment outside of WS. You can also call ValnoLia support at 555.010.0100 Option 2.", "L");
                }
                else
                {
                    PrintLine("Service transaction was not successful but Credit Card payment was successful.  You can also call ValnoLia support at 555.010.0100 Option 2.", "L");
                }
                PrintLine("", "L");
            }
            // Printed verbatim on its own line just before the thank-you message.
            if (!string.IsNullOrEmpty(PuertoRicoControlNumber))
            {
                PrintLine(PuertoRicoControlNumber, "L");
                PrintLine("", "L");
            }

            PrintLine(GetLocalizedPosLabel("ThankForShopping"), "C");
            PrintLine("", "L");
            PrintLine("", "L");

            // Printers whose name starts with this prefix get four extra blank lines of feed at
            // the end.
            if (oPOSPrinterInfo.Name.StartsWith("Tysso PRP-058"))
            {
                PrintLine("", "L");
                PrintLine("", "L");
                PrintLine("", "L");
                PrintLine("", "L");
            }
        }

        /// <summary>
        /// Defaults to false, so a chip receipt prints the failure warning unless the caller sets
        /// this to true.
        /// </summary>
        public bool IsCompletedTransaction
        {
            get; set;
        }

        public bool IsAlrerenTransaction
        {
            get; set;
        }


        public string GiftCardTendered
        {
            get { return giftCardTendered; }
            // A value of exactly "$0.00" is stored as empty, so the gift card line is skipped.
            // Other zero spellings, such as "0.00", are stored as given.
            set { giftCardTendered = value == "$0.00" ? "" : value; }
        }

        public string SubTotal
        {
            get
            {
                return vSubTotal;
            }
            set
            {
                vSubTotal = value;
            }
        }

        public string Tax
        {
            get
            {
                return vTax;
            }
            set
            {
                vTax = value;
            }
        }

        public string CashTendered
        {
            get
            {
                return vCashTendered;
            }
            set
            {
                // A value of exactly "$0.00" is ignored and leaves the previous value in place,
                // which starts out empty. The same rule applies to the check, credit, debit, EBT
                // and store account setters below.
                if (value != "$0.00")
                    vCashTendered = value;
            }
        }

        public string CheckTendered
        {
            get
            {
                return vCheckTendered;
            }
            set
            {
                if (value != "$0.00")
                    vCheckTendered = value;
            }
        }

        public string CreditCardTendered
        {
            get
            {
                return vCreditCardTendered;
            }
            set
            {
                if (value != "$0.00")
                    vCreditCardTendered = value;
            }
        }

        public string DebitCardTendered
        {
            get
            {
                return vDebitCardTendered;
            }
            set
            {
                if (value != "$0.00")
                    vDebitCardTendered = value;
            }
        }

        public string EbtCardTendered
        {
            get
            {
                return vEbtCardTendered;
            }
            set
            {
                if (value != "$0.00")
                    vEbtCardTendered = value;
            }
        }

        public string StoreAccount
        {
            get
            {
                return vStoreAccount;
            }
            set
            {
                if (value != "$0.00")
                    vStoreAccount = value;
            }
        }

        public string PreviousBalance
        {
            get
            {
                return vPreviousBalance;
            }
            set
            {
                vPreviousBalance = value;
            }
        }

        public string NewBalance
        {
            get
            {
                return vNewBalance;
            }
            set
            {
                vNewBalance = value;
            }
        }

        public string ChangeDue
        {
            get
            {
                return vChangeDue;
            }
            set
            {
                vChangeDue = value;
            }
        }

        public string Account
        {
            get
            {
                return vAccount;
            }
            set
            {
                vAccount = value;
            }
        }

        /// <summary>
        /// PrintReceipt compares this against SALES_RECEIPT, RETURN_RECEIPT and EXCHANGE_RECEIPT.
        /// </summary>
        public int ReceiptType
        {
            get
            {
                return vReceiptType;
            }
            set
            {
                vReceiptType = value;
            }
        }

        /// <summary>
        /// Printed before Disclaimer1 and aligned by Disclaimer1Align.
        /// </summary>
        public string AlrerenDisclaimer
        {
            get
            {
                return vAlrerenDisclaimer;
            }
            set
            {
                vAlrerenDisclaimer = value;
            }
        }

        public string Disclaimer1
        {
            get
            {
                return vDisclaimer1;
            }
            set
            {
                vDisclaimer1 = value;
            }
        }

        public string Disclaimer2
        {
            get
            {
                return vDisclaimer2;
            }
            set
            {
                vDisclaimer2 = value;
            }
        }

        /// <summary>
        /// Also sets the alignment of AlrerenDisclaimer.
        /// </summary>
        public string Disclaimer1Align
        {
            get
            {
                return vDisclaimer1Align;
            }
            set
            {
                vDisclaimer1Align = value;
            }
        }

        public string Disclaimer2Align
        {
            get
            {
                return vDisclaimer2Align;
            }
            set
            {
                vDisclaimer2Align = value;
            }
        }

        public bool SignatureAndDate
        {
            get
            {
                return bSignatureAndDate;
            }
            set
            {
                bSignatureAndDate = value;
            }
        }

        public string Discount
        {
            get { return _discount; }
            set { _discount = value; }
        }

        /// <summary>
        /// The setter replaces the list instance. Assigning null makes PrintReceipt throw on the
        /// first item whose description starts with "Discount" once a coded item has been seen.
        /// </summary>
        public List<decimal> EquipmentRebates
        {
            get { return _equipmentRebates; }
            set { _equipmentRebates = value; }
        }

        public string CouponsDiscount
        {
            get { return _couponsDiscount; }
            set { _couponsDiscount = value; }
        }

        /// <summary>
        /// Rows may be in any order; grouping happens at print time.
        /// </summary>
        public WW.Common.Data.WirelessDataSet.sl_SaleReceiptItemTaxReportDataTable TaxesTable
        {
            get { return tblTaxes; }
            set { tblTaxes = value; }
        }

        public List<WW.Common.Data.WirelessDataSet.sl_SaleReceiptPaymentsRow> OtherPayments
        {
            get { return otherPayments; }
            set { otherPayments = value; }
        }

        /// <summary>
        /// Null or empty means no control number line.
        /// </summary>
        public string PuertoRicoControlNumber { get; set; }
    }
}
