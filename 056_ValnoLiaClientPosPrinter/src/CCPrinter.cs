/*
 * Prints one card-payment receipt for each entry in the inherited Cards collection, using the
 * line-printing helpers inherited from PosPrinter. Print skips cards with a negative CardType and
 * wraps each remaining receipt in BeginPrint and EndPrint. Each receipt runs from a store header
 * through a purchase or refund banner, transaction and card details and EMV fields, to an optional
 * signature and agreement block. PrintEmvData prints a card's chip data and returns whether it
 * printed a PIN or no-signature statement; Print uses that flag to leave out the signature block.
 * Every receipt reads the properties set before Print is called.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using Newtonsoft.Json;
using ValnoLia.Client.Common;
using WW.Common.Data;
using static WW.Common.Data.WirelessDataSet;



namespace ValnoLia.Client.PosPrinter
{
    /// <summary>
    /// Receipt layout for card payments. Print reads the header, cashier and transaction values
    /// from the fields below, and the same values appear on every card's receipt.
    /// </summary>
    public class CCPrinter : PosPrinter
    {
        /// <summary>
        /// When true, Print adds a centered Void banner, and the default three buyer-agreement
        /// lines are not printed.
        /// </summary>
        private bool bVoided;

        /// <summary>
        /// Print shows only the DateTime part, as a short date and a long time in the current
        /// culture's format; the offset itself is not printed.
        /// </summary>
        private DateTimeOffset dtTransaction;

        private string vRegisterID;

        private string vCashier;

        private string vCompanyName;

        private string vStorePhone;

        private string vStoreFax;

        /// <summary>
        /// Printed after the Check# label through PrintSplitedLines2 with a semicolon separator,
        /// and only when not empty.
        /// </summary>
        private string checkNumber;

        /// <summary>
        /// Printed like the check number, after the GiftCard# label with a semicolon separator, and
        /// only when not empty.
        /// </summary>
        private string giftCardNumber;

        /// <summary>
        /// 新增OrderID屬性接受所屬元件的訂單編號
        /// </summary>
        private string orderID;

        /// <summary>
        /// Every string field starts empty, so the Length checks in Print skip the matching lines
        /// when nothing was set.
        /// </summary>
        public CCPrinter(string PrinterName) : base(PrinterName, 9)
        {
            vRegisterID = string.Empty;

            vCashier = string.Empty;

            vCompanyName = string.Empty;

            vStorePhone = string.Empty;

            vStoreFax = string.Empty;

            checkNumber = string.Empty;

            giftCardNumber = string.Empty;

            orderID = string.Empty;
        }

        public string RegisterID
        {
            get
            {
                return vRegisterID;
            }
            set
            {
                vRegisterID = value;
            }
        }

        public string Cashier
        {
            get
            {
                return vCashier;
            }
            set
            {
                vCashier = value;
            }
        }

        public string CompanyName
        {
            get
            {
                return vCompanyName;
            }
            set
            {
                vCompanyName = value;
            }
        }

        public string StorePhone
        {
            get
            {
                return vStorePhone;
            }
            set
            {
                // Only a value of exactly ten characters is taken and reformatted, e.g. 5551234567
                // becomes (555) 123-4567; any other length is ignored and the earlier value stays.
                if (value.Length == 10)
                    vStorePhone = "(" + value.Substring(0, 3) + ") " + value.Substring(3, 3) + "-" + value.Substring(6, 4);
            }
        }

        public string StoreFax
        {
            get
            {
                return vStoreFax;
            }
            set
            {
                // Same ten-character rule and format as StorePhone; a value of any other length
                // leaves the stored fax unchanged.
                if (value.Length == 10)
                    vStoreFax = "(" + value.Substring(0, 3) + ") " + value.Substring(3, 3) + "-" + value.Substring(6, 4);
            }
        }

        public DateTimeOffset TransactionDateTime
        {
            get
            {
                return dtTransaction;
            }
            set
            {
                dtTransaction = value;
            }
        }

        public string CheckNumber
        {
            get
            {
                return checkNumber;
            }
            set
            {
                checkNumber = value;
            }
        }

        public string GiftCardNumber
        {
            get
            {
                return giftCardNumber;
            }
            set
            {
                giftCardNumber = value;
            }
        }

        public bool Voided
        {
            get
            {
                return bVoided;
            }
            set
            {
                bVoided = value;
            }
        }

        public string CreditCardProcessor { get; set; }

        public string OrderID
        {
            get { return orderID; }
            set { orderID = value; }
        }

        /// <summary>
        /// Returns true once every printable card has been printed, or false as soon as one
        /// EndPrint fails; cards after the failing one are not printed. The label column width
        /// iPad1 is worked out once and shared by all cards.
        /// </summary>
        public override bool Print()
        {
            int iPad1 = 0;

            // Label column width by paper width: 26 gives 9, 36 gives 20 for fr-CA and 13
            // otherwise, and any other width gives 40 percent rounded down plus one, e.g. 42 gives
            // 168/10 = 16.8, truncated to 16, plus 1 = 17.
            if (iWidth == 26)
                iPad1 = 9;
            else if (iWidth == 36)
            {
                if (this.GetSelectedLanguage() == "fr-CA")
                    iPad1 = 20;
                else iPad1 = 13;
            }
            else
                iPad1 = (Convert.ToInt32(Math.Truncate(new decimal(iWidth * 4) / new decimal(10))) + 1);
            foreach (CardData crdData in Cards)
            {
                // A negative CardType means no receipt for that card; it is skipped before
                // BeginPrint, so no empty receipt is started.
                if (crdData.CardType < 0)
                    continue;

                BeginPrint();

                if (CompanyName.Length > 0)
                    PrintLine(CompanyName, PrinterAlignment.Center);

                // Each of the five header lines prints its Line property if set, otherwise the
                // matching store field; an empty fallback prints nothing, so the header can have
                // fewer than five lines.
                if (!string.IsNullOrEmpty(Line1))
                    PrintLine(Line1, PrinterAlignment.Center);//optional header
                else if (StoreName.Length > 0)
                    PrintLine(StoreName, PrinterAlignment.Center);

                if (!string.IsNullOrEmpty(Line2))
                    PrintLine(Line2, PrinterAlignment.Center);//optional header
                else if (StoreAddress.Length > 0)
                    PrintLine(StoreAddress, PrinterAlignment.Center);

                if (!string.IsNullOrEmpty(Line3))
                    PrintLine(Line3, PrinterAlignment.Center);//optional header
                else if (StoreCity.Length > 0)
                    PrintLine(StoreCity + ", " + StoreState + " " + StoreZip, PrinterAlignment.Center);

                if (!string.IsNullOrEmpty(Line4))
                    PrintLine(Line4, PrinterAlignment.Center);//optional header
                else if (StorePhone.Length > 0)
                    PrintLine(GetLocalizedPosLabel("Phone") + StorePhone, PrinterAlignment.Center);

                if (!string.IsNullOrEmpty(Line5))
                    PrintLine(Line5, PrinterAlignment.Center);//optional header
                else if (StoreFax.Length > 0)
                    PrintLine(GetLocalizedPosLabel("Fax") + StoreFax, PrinterAlignment.Center);

                PrintEmpty();

                decimal decAmount = 0;

                // The total is cleaned before parsing, so "($12.50)" becomes "-12.50" and gives
                // -12.50, which selects REFUND; an empty or unparseable total leaves 0 and prints
                // PURCHASE.
                decimal.TryParse((crdData.TotalCreditCardAmount ?? string.Empty).Replace("$", "").Replace("(", "-").Replace(")", ""), out decAmount);

                if (string.IsNullOrEmpty(crdData.TotalCreditCardAmount) || decAmount >= 0)
                    PrintLine(GetLocalizedPosLabel("PURCHASE"), PrinterAlignment.Center);
                else
                    PrintLine(GetLocalizedPosLabel("REFUND"), PrinterAlignment.Center);

                if (Voided)
                {
                    PrintEmpty();
                    PrintLine(GetLocalizedPosLabel("Void"), PrinterAlignment.Center);
                    PrintEmpty();
                }

                PrintEmpty();

                // A transaction number counts only when it is non-empty and not "0"; the same test
                // later decides the retain-copy lines and the signature block. The %BarCode% token
                // is printed as a line of its own, ahead of the number.
                if (!string.IsNullOrEmpty(TransactionID) && TransactionID != "0")
                {
                    PrintLine("%BarCode%");
                    PrintLine(GetLocalizedPosLabel("Transaction#").PadRight(iPad1) + TransactionID, PrinterAlignment.Left);
                }
                else if (!string.IsNullOrEmpty(OrderID))
                {
                    PrintLine(GetLocalizedPosLabel("OrderID").PadRight(iPad1) + OrderID, PrinterAlignment.Left);
                }

                PrintLine(GetLocalizedPosLabel("TranDate").PadRight(iPad1) + TransactionDateTime.DateTime.ToShortDateString(), PrinterAlignment.Left);
                PrintLine(GetLocalizedPosLabel("TranTime").PadRight(iPad1) + TransactionDateTime.DateTime.ToLongTimeString(), PrinterAlignment.Left);

                // The register number is printed only together with a cashier name.
                if (Cashier.Length > 0)
                {
                    PrintLine(GetLocalizedPosLabel("Cashier").PadRight(iPad1) + Cashier, PrinterAlignment.Left);
                    PrintLine(GetLocalizedPosLabel("Register").PadRight(iPad1) + RegisterID, PrinterAlignment.Left);
                }

                if (CheckNumber.Length > 0)
                    PrintSplitedLines2(GetLocalizedPosLabel("Check#"), iPad1, CheckNumber, iWidth - iPad1, ";");

                if (GiftCardNumber.Length > 0)
                    PrintSplitedLines2(GetLocalizedPosLabel("GiftCard#"), iPad1, GiftCardNumber, iWidth - iPad1, ";");
                PrintEmpty();

                // aid stays empty unless the EMV data has a row whose trimmed name is AID; its
                // trimmed value is then used both for the brand mapping and for the NoCvm
                // signature test further down.
                string aid = string.Empty;
                if (crdData.EmvData != null)
                {
                    var aidRow = crdData.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "AID");
                    if (aidRow != null)
                        aid = crdData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AID").EmvDataSetPropertyValue.Trim();
                }
                var cardTypesb = crdData.CreditCardType;
                // A card reported as Debit Card is shown under a brand name when the AID starts
                // with one of the listed prefixes; matching is by prefix here, but by exact value
                // in the NoCvm tests.
                if (aid != null && "Debit Card".Equals(cardTypesb, StringComparison.OrdinalIgnoreCase))
                {
                    if (aid.StartsWith("A0000000042203") || aid.StartsWith("A0000000043060"))
                        cardTypesb = "MasterCard";
                    if (aid.StartsWith("A0000000980840") || aid.StartsWith("A0000000033010"))
                        cardTypesb = "Visa";
                    if (aid.StartsWith("A0000001524010"))
                        cardTypesb = "Discover";
                }
                // If the formatted card number does not fit after the label column, the label pad
                // shrinks so the number ends at the right edge, e.g. width 36, iPad1 13, a
                // 25-character number gives 36 - 25 = 11; otherwise iPad1 is used.
                int iPad2 = (FormatCreditCardNumber(crdData.CreditCardNumber).Length > iWidth - iPad1 ? iWidth - (FormatCreditCardNumber(crdData.CreditCardNumber).Length) : iPad1);
                if (!string.IsNullOrEmpty(crdData.MerchantId))
                {
                    // Labels from here on get a colon appended before padding, unlike the
                    // transaction labels above.
                    PrintLine(GetLocalizedPosLabel("MerchantId").AddColon().PadRight(iPad1) + crdData.MerchantId, PrinterAlignment.Left);
                }
                if (!string.IsNullOrEmpty(crdData.TerminalId))
                {
                    PrintLine(GetLocalizedPosLabel("TerminalId").AddColon().PadRight(iPad1) + crdData.TerminalId, PrinterAlignment.Left);
                }
                PrintLine(GetLocalizedPosLabel("Card#").AddColon().PadRight(iPad2) + FormatCreditCardNumber(crdData.CreditCardNumber), PrinterAlignment.Left);
                PrintLine(GetLocalizedPosLabel("CardType").AddColon().PadRight(iPad1) + cardTypesb, PrinterAlignment.Left);
                // CHIP Read is printed whenever EMV data is present, unless the entry method is
                // FSwipe (case-insensitive).
                if (crdData.EmvData != null && crdData.EmvData.Any() && !"FSwipe".Equals(crdData.EntryMethod, StringComparison.OrdinalIgnoreCase))
                {
                    PrintLine(GetLocalizedPosLabel("Trans.Data Source").AddColon() + "CHIP Read", PrinterAlignment.Left);
                }
                // The cardholder line is left out only when the holder name is empty and the entry
                // method is Contactless; in every other case it prints, even with an empty name.
                if (!string.IsNullOrEmpty(crdData.CreditCardHolder) || !"Contactless".Equals(crdData.EntryMethod, StringComparison.OrdinalIgnoreCase))
                    PrintLongText2(GetLocalizedPosLabel("CardHolder").AddColon(), iPad1, crdData.CreditCardHolder, iWidth - iPad1);
                PrintLongText2(GetLocalizedPosLabel("CardTranStatus").AddColon(), iPad1, crdData.CreditTranStatus, iWidth - iPad1);
                PrintLine(GetLocalizedPosLabel("AuthorizationCode").AddColon().PadRight(iPad1) + crdData.CreditCardAproval, PrinterAlignment.Left);

                if(crdData.EmvData != null)
                {
                    // A non-empty AppName row is preferred; an AppLabel row is used only when
                    // AppName is missing or blank, and it too is printed only if non-empty.
                    if (crdData.EmvData.Exists(o => o.EmvDataSetPropertyName.Trim() == "AppName") &&
                        !string.IsNullOrEmpty(crdData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AppName").EmvDataSetPropertyValue.Trim()))
                    {
                        PrintLongText2("App.Name".AddColon(), iPad1, crdData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AppName").EmvDataSetPropertyValue.Trim(), iWidth - iPad1);
                    }
                    else if (crdData.EmvData.Exists(o => o.EmvDataSetPropertyName.Trim() == "AppLabel"))
                    {
                        if (!string.IsNullOrEmpty(crdData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AppLabel").EmvDataSetPropertyValue.Trim()))
                        {
                            PrintLongText2("App.Label".AddColon(), iPad1, crdData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AppLabel").EmvDataSetPropertyValue.Trim(), iWidth - iPad1);
                        }
                    }
                }
                
                // Entry method is printed unless it is empty or exactly "None"; an FSwipe entry
                // then also gets an Issuer authorization mode line.
                if (!string.IsNullOrEmpty(crdData.EntryMethod) && crdData.EntryMethod != "None")
                    PrintLine("Entry Method ".AddColon().PadRight(iPad1) + crdData.EntryMethod, PrinterAlignment.Left);

                if ("fswipe".Equals(crdData.EntryMethod, StringComparison.InvariantCultureIgnoreCase))
                {
                    PrintLine("Auth.Mode".AddColon().PadRight(iPad1) + " Issuer", PrinterAlignment.Left);
                }
                if(!string.IsNullOrEmpty(crdData.AuthNetworkName))
                {
                    PrintLine(GetLocalizedPosLabel("AuthNetworkName").AddColon().PadRight(iPad1) + crdData.AuthNetworkName, PrinterAlignment.Left);
                }
                PrintEmpty();

                // Becomes true once a PIN or no-signature statement is on the receipt; a true
                // value leaves out the whole signature and agreement block below.
                bool emvPrinted = false;

                PrintLine(GetLocalizedPosLabel("TotalAmount").PadRight(iPad1) + crdData.CurrencySymbol + " " + crdData.TotalCreditCardAmount, PrinterAlignment.Left);
                // CardType 2, or CardType 0 with the entry method exactly "Swiped"
                // (case-sensitive), prints the PIN statement without looking at the EMV data.
                if (crdData.CardType == 2 || (crdData.CardType == 0 && crdData.EntryMethod == "Swiped"))
                {
                    PrintEmpty();
                    PrintLine("VERIFIED BY PIN", PrinterAlignment.Center);
                    PrintLine("", PrinterAlignment.Left);
                    emvPrinted = true;
                }

                if(crdData.EmvData!=null && crdData.EmvData.Any())
                {
                   if( crdData.EmvData.Exists(o=>o.EmvDataSetPropertyName.Trim()=="CVM") )
                    {
                        PrintEmpty();
                        // PrintEmvData is called only when a CVM row exists and uses a fixed label
                        // width of 12, not iPad1. Its return value replaces any true set by the
                        // branch above.
                        emvPrinted = PrintEmvData(crdData, 12);
                    }
                }
                
                // These values come from the base class rather than the card, so the same
                // AppLabel, Aid and TvrARQC lines repeat on every card's receipt.
                if (!string.IsNullOrEmpty(AppLabel) ||
                    !string.IsNullOrEmpty(Aid) ||
                    !string.IsNullOrEmpty(TvrARQC))
                {
                    PrintEmpty();
                    if (!string.IsNullOrEmpty(AppLabel))
                    {
                        PrintLine(AppLabelCaption.PadRight(iPad1) + AppLabel, PrinterAlignment.Left);
                    }
                    if (!string.IsNullOrEmpty(Aid))
                    {
                        PrintLine(GetLocalizedPosLabel("Aid").PadRight(iPad1) + Aid, PrinterAlignment.Left);
                    }

                    if (!string.IsNullOrEmpty(TvrARQC))
                    {
                        PrintLine(GetLocalizedPosLabel("TvrARQC").PadRight(iPad1) + TvrARQC, PrinterAlignment.Left);
                    }
                    PrintEmpty();
                }
                if (!string.IsNullOrEmpty(ARQC))
                {
                    PrintLine(GetLocalizedPosLabel("ARQC").PadRight(iPad1) + ARQC, PrinterAlignment.Left);
                }
                // TvrTcAcc is printed only when it differs from TvrARQC, and TcAcc uses that same
                // comparison, not its own value, as its second condition.
                if (!string.IsNullOrEmpty(TvrTcAcc) && TvrTcAcc != TvrARQC)
                {
                    PrintLine(GetLocalizedPosLabel("TvrTcAcc").PadRight(iPad1) + TvrTcAcc, PrinterAlignment.Left);
                }

                if (!string.IsNullOrEmpty(TcAcc) && TvrTcAcc != TvrARQC)
                {
                    PrintLine(GetLocalizedPosLabel("TcAcc").PadRight(iPad1) + TcAcc, PrinterAlignment.Left);
                }
                // Without a usable transaction number the receipt ends its body with the two
                // retain-this-copy lines instead of a signature block.
                if (string.IsNullOrEmpty(TransactionID) || TransactionID == "0")
                {
                    PrintEmpty();
                    PrintLine(GetLocalizedPosLabel("RetainThisCopy1"), PrinterAlignment.Center);
                    PrintLine(GetLocalizedPosLabel("RetainThisCopy2"), PrinterAlignment.Center);
                }
                // The first two supplemental lines come from the printer and the third from the
                // card; the group and its blank lines appear only if at least one is non-empty.
                string supdata1 = EMVSupplementalData1();
                string supdata2 = EMVSupplementalData2();
                string supdata3 = crdData.EMVSupplementalData3();
                if (!string.IsNullOrEmpty(supdata1) || !string.IsNullOrEmpty(supdata2) || !string.IsNullOrEmpty(supdata3))
                {
                    PrintEmpty();
                    if (!string.IsNullOrEmpty(supdata1))
                    {
                        PrintLine(supdata1, PrinterAlignment.Center);
                    }
                    if (!string.IsNullOrEmpty(supdata2))
                    {
                        PrintLine(supdata2, PrinterAlignment.Center);
                    }
                    if (!string.IsNullOrEmpty(supdata3))
                    {
                        PrintLine(supdata3, PrinterAlignment.Center);
                    }
                    PrintEmpty();
                }
                
                // The signature and agreement block needs a usable transaction number and no PIN
                // or no-signature statement printed for this card.
                if (!string.IsNullOrEmpty(TransactionID) && TransactionID != "0" && !emvPrinted)
                {
                    if (crdData.EmvData != null && crdData.EmvData.Any())
                    {
                        var cvmRow = crdData.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "CVM");
                        // A signature line is added for any CVM value other than Pin, PinBypassed
                        // or NoCvm. For NoCvm it is added only when the AID exactly matches one of
                        // the three values and the total is at least the card limit, e.g. limit 50
                        // and total $75.00. decimal.Parse throws if that total does not parse; a
                        // missing CVM row adds no signature.
                        if (cvmRow != null && 
                            (cvmRow.EmvDataSetPropertyValue.Trim() != "Pin" && cvmRow.EmvDataSetPropertyValue.Trim() != "PinBypassed" && cvmRow.EmvDataSetPropertyValue.Trim() != "NoCvm" ||
                            (cvmRow.EmvDataSetPropertyValue.Trim() == "NoCvm" && (aid == "A0000000042203" || aid == "A0000000980840" || aid == "A0000001524010") && crdData.CardAmountLimit <= decimal.Parse(crdData.TotalCreditCardAmount, NumberStyles.Currency) )))
                        {
                            PrintLine(GetLocalizedPosLabel("Signature"), PrinterAlignment.Left);
                            // The %CustomerSignature% token is printed only when a captured
                            // signature exists and the card was neither keyed nor entered with
                            // method none.
                            if (CustomerSignature != null && !crdData.EntryMethod.Equals("none", StringComparison.InvariantCultureIgnoreCase) && !crdData.EntryMethod.Equals("keyed", StringComparison.InvariantCultureIgnoreCase))
                            {
                                PrintLine("%CustomerSignature%", PrinterAlignment.Left);
                            }
                            PrintLine(GetLocalizedPosLabel("X -35"), PrinterAlignment.Left);
                        }
                    }
                    else if (string.IsNullOrEmpty(CvmIndicator) || CvmIndicator == "S" || CvmIndicator == "B" || CreditEnterType == "F" || CvmIndicator == "G")
                    {
                        if (crdData.CardType != 2)
                        {

                            PrintLine(GetLocalizedPosLabel("Signature"), PrinterAlignment.Left);
                            if (CustomerSignature != null && !crdData.EntryMethod.Equals("none", StringComparison.InvariantCultureIgnoreCase) && !crdData.EntryMethod.Equals("keyed", StringComparison.InvariantCultureIgnoreCase))
                            {
                                PrintLine("%CustomerSignature%", PrinterAlignment.Left);
                            }
                            PrintLine(GetLocalizedPosLabel("X -35"), PrinterAlignment.Left);
                        }
                    }
                    if (!emvPrinted)
                    {
                        // A configured card-holder agreement replaces the default buyer lines.
                        // Text shorter than the paper width prints on one line; longer text is
                        // wrapped by PrepareText into width-sized lines.
                        if (!string.IsNullOrEmpty(Convert.ToString(Config.GetConfigurationParameter("Sales.CardHoldersAgreement"))))
                        {
                            String cardHoldersAgreement = Config.GetConfigurationParameter("Sales.CardHoldersAgreement").ToString();
                            if (cardHoldersAgreement.Length < iWidth)
                            {
                                PrintLine(cardHoldersAgreement, PrinterAlignment.Left);
                            }
                            else
                            {
                                String[] saAgreement = PrepareText(cardHoldersAgreement, iWidth, false);

                                for (int x = 0; x < saAgreement.Length; x++)
                                {
                                    PrintLine(saAgreement[x], PrinterAlignment.Left);
                                }
                            }
                        }
                        else
                        {
                            // The default three buyer-agreement lines are left out on voided
                            // receipts, but a configured agreement text prints either way.
                            if (!Voided)
                            {
                                PrintLine(GetLocalizedPosLabel("BuyerAgrees1"), PrinterAlignment.Left);
                                PrintLine(GetLocalizedPosLabel("BuyerAgrees2"), PrinterAlignment.Left);
                                PrintLine(GetLocalizedPosLabel("BuyerAgrees3"), PrinterAlignment.Left);
                            }
                        }
                    }
                    PrintEmpty();
                    PrintAgreement();
                    PrintEmpty();
                }

                // EndPrint closes this card's receipt; on failure Print returns at once, so later
                // cards are not printed.
                if (!EndPrint())
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Prints the CVM statement and the raw EMV rows of one card, using iPad1 as a fixed label
        /// width. Returns true only when it printed VERIFIED BY PIN, PIN BYPASSED or NO SIGNATURE
        /// TRANSACTION. Empty or null EMV data prints nothing and returns false.
        /// </summary>
        private bool PrintEmvData(CardData cardData, int iPad1)
        {
            var emvPrinted = false;
            if (cardData.EmvData != null && cardData.EmvData.Any())
            {
                PrintEmpty();
                // The AID value is trimmed here, as in Print.
                var aid = cardData.EmvData.Where(o => o.EmvDataSetPropertyName.Trim() == "AID").Select(o => o.EmvDataSetPropertyValue.Trim()).FirstOrDefault();
                // The three CVM checks are independent, but they all read the first CVM row, so at
                // most one statement is printed.
                if (cardData.EmvData.Exists(o => o.EmvDataSetPropertyName.Trim() == "CVM"))
                {
                    if (cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "CVM").EmvDataSetPropertyValue.Trim() == "Pin")
                    {
                        PrintLine("VERIFIED BY PIN", PrinterAlignment.Center);
                        PrintEmpty();
                        emvPrinted = true;
                    }
                }
                if (cardData.EmvData.Exists(o => o.EmvDataSetPropertyName.Trim() == "CVM"))
                {
                    if (cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "CVM").EmvDataSetPropertyValue.Trim() == "PinBypassed")
                    {
                        PrintLine("PIN BYPASSED", PrinterAlignment.Center);
                        PrintEmpty();
                        emvPrinted = true;
                    }
                }
                if (cardData.EmvData.Exists(o => o.EmvDataSetPropertyName.Trim() == "CVM"))
                {
                    // With limit 50, a total of $30.00 gives 50 >= 30, so the statement prints and
                    // true is returned. A total of $75.00 with a listed AID prints nothing, which
                    // leaves Print free to add a signature line.
                    if (cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "CVM").EmvDataSetPropertyValue.Trim() == "NoCvm")
                    {
                        // NO SIGNATURE TRANSACTION is printed when the total is empty or does not
                        // parse, when it is within the card amount limit, or when the AID is not
                        // one of the three listed. This is the reverse of the NoCvm test that adds
                        // a signature line in Print.
                        if (!decimal.TryParse(cardData.TotalCreditCardAmount, NumberStyles.Currency, CultureInfo.CurrentCulture, out var amount) || cardData.CardAmountLimit >= amount || (
                            aid != "A0000000042203" &&
                            aid != "A0000000980840" &&
                            aid != "A0000001524010"
                            ))
                        {
                            PrintLine("NO SIGNATURE TRANSACTION", PrinterAlignment.Center);
                            PrintLine("", PrinterAlignment.Left);
                            emvPrinted = true;
                        }
                    }
                }
                // Requires an AuthorizationMode row: First throws InvalidOperationException when
                // none exists, so every card with EMV data that reaches this point must carry one.
                PrintLine("Auth.Mode ".PadRight(iPad1) + cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AuthorizationMode").EmvDataSetPropertyValue.Trim(), PrinterAlignment.Left);
                // The AID, TVR, IAD, TSI and ARC lines are each optional and printed only when
                // their row exists, always in this order.
                if (cardData.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "AID") != null)
                {
                    PrintLine("AID".PadRight(iPad1) + aid, PrinterAlignment.Left);
                }
                if (cardData.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "TVR") != null)
                {
                    PrintLine("TVR".PadRight(iPad1) + cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "TVR").EmvDataSetPropertyValue.Trim(), PrinterAlignment.Left);
                }
                if (cardData.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "IAD") != null)
                {
                    string iad = cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "IAD").EmvDataSetPropertyValue.Trim();
                    // IAD values can exceed one line, so they go through PrintLongText2 with the
                    // remaining width iWidth - iPad1 for wrapping.
                    PrintLongText2("IAD", iPad1, iad, iWidth - iPad1);
                }
                if (cardData.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "TSI") != null)
                {
                    PrintLine("TSI".PadRight(iPad1) + cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "TSI").EmvDataSetPropertyValue.Trim(), PrinterAlignment.Left);
                }
                if (cardData.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "ARC") != null)
                {
                    PrintLine("ARC".PadRight(iPad1) + cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "ARC").EmvDataSetPropertyValue.Trim(), PrinterAlignment.Left);
                }
                // A trailing blank line ends the EMV section; Print has already printed one before
                // calling, so the section is framed by blank lines.
                PrintEmpty();
            }

            return emvPrinted;
        }
    }
}
