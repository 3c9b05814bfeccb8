using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MelreVex.Wireless.Client;
using Newtonsoft.Json;
using WW.Common.Data;

namespace ValnoLia.Client.PosPrinter
{
    public class CCPrinterTransit : CCPrinter
    {
        private bool _declined;
        private readonly bool _declinedAtStart;

        public CCPrinterTransit(string PrinterName, bool declined) : base(PrinterName)
        {
            _declined = declined;
            _declinedAtStart = declined;
        }

        #region Print

        public override bool Print()
        {
            int iPad1 = 0;
            // Label column width. Known widths use fixed values, with a wider column for French
            // labels at 36; any other width uses 40% of the width plus one. For example, 42 gives
            // 16 + 1 = 17 and 32 gives 12 + 1 = 13.
            if (iWidth == 26)
                iPad1 = 9;
            else if (iWidth == 36)
                if (GetSelectedLanguage() == "fr-CA") 
                    iPad1 = 20;
                else
                    iPad1 = 13;
            else
                iPad1 = Convert.ToInt32(Math.Truncate(iWidth*4/(decimal) 10)) + 1;

            foreach (CardData cardData in Cards)
            {
                if (cardData.CardType >= 0)
                {
                    BeginPrint();

                    if (CompanyName.Length > 0)
                        PrintLine(CompanyName, PrinterAlignment.Center);

                    if (!String.IsNullOrEmpty(Line1))
                        PrintLine(Line1, PrinterAlignment.Center);
                    else if (StoreName.Length > 0)
                        PrintLine(StoreName, PrinterAlignment.Center);

                    if (!String.IsNullOrEmpty(Line2))
                        PrintLine(Line2, PrinterAlignment.Center);
                    else if (StoreAddress.Length > 0)
                        PrintLine(StoreAddress, PrinterAlignment.Center);

                    if (!String.IsNullOrEmpty(Line3))
                        PrintLine(Line3, PrinterAlignment.Center);
                        else if (StoreCity.Length > 0)
                            PrintLine(StoreCity + ", " + StoreState + " " + StoreZip, PrinterAlignment.Center);

                    if (!String.IsNullOrEmpty(Line4))
                        PrintLine(Line4, PrinterAlignment.Center);
                    else if (StorePhone.Length > 0)
                        PrintLine(GetLocalizedPosLabel("Phone") + StorePhone, PrinterAlignment.Center);

                    if (!String.IsNullOrEmpty(Line5))
                        PrintLine(Line5, PrinterAlignment.Center);
                    else if (StoreFax.Length > 0)
                        PrintLine(GetLocalizedPosLabel("Fax") + StoreFax, PrinterAlignment.Center);

                    PrintEmpty();

                    decimal amount;
                    // Accounting-style text such as "($12.50)" becomes "-12.50" so refunds parse
                    // as negative. If parsing fails, amount stays 0 and the receipt prints as a
                    // Sale.
                    Decimal.TryParse((cardData.TotalCreditCardAmount ?? string.Empty).Replace("$", "").Replace("(", "-").Replace(")", ""), out amount);

                    var responseMessage = "decline";
                    string persistencestr = Convert.ToString(cardData.Row["Persistence"]);

                    //declined stuff//
                    var responsecodename = Convert.ToString(cardData.Row["ResponseCodeName"]) ?? "";
                    // A row counts as declined unless its ResponseCodeName contains "Approv" or
                    // "APPRV", case-insensitively; an empty or missing name therefore declines.
                    // The flag is recomputed for each card from the constructor value and this
                    // row's response code name.
                    _declined = _declinedAtStart ||
                                (responsecodename.IndexOf("Approv", StringComparison.InvariantCultureIgnoreCase) < 0
                                 && responsecodename.IndexOf("APPRV", StringComparison.InvariantCultureIgnoreCase) < 0);
                    if (!String.IsNullOrEmpty(persistencestr))
                    {
                        string response;
                        var persistencedict = PersistenceStringToDict(persistencestr);
                        var HasResponse = persistencedict.TryGetValue("Response", out response);
                        if (HasResponse)
                        {
                            // The Response value must be a flat JSON object of string values;
                            // nested objects or non-string values make DeserializeObject throw,
                            // and there is no catch here.
                            var json = JsonConvert.DeserializeObject<Dictionary<string, string>>(response);
                            if (_declined)
                            {
                                string hostResponseCode;
                                json.TryGetValue("hostResponseCode", out hostResponseCode);

                                // An empty approval code is filled from hostResponseCode so the
                                // Decline Code line further down has something to show.
                                if (string.IsNullOrEmpty(cardData.CreditCardAproval))
                                {
                                    cardData.CreditCardAproval = hostResponseCode;
                                }

                                string responseMessageGateway;
                                json.TryGetValue("responseMessage", out responseMessageGateway);
                                // When the gateway sends no responseMessage, the "decline"
                                // default is kept.
                                if (responseMessageGateway != null) responseMessageGateway = responseMessageGateway.ToUpper();
                                responseMessage = responseMessageGateway ?? responseMessage;
                                // Z3 overrides whatever message the gateway sent.
                                if (hostResponseCode == "Z3")
                                    responseMessage = "UNABLE TO GO ONLINE";
                            }
                        }
                    }

                    var cardtype = Convert.ToInt32(cardData.Row["PaymentType"]);
                    // Payment types 2 and 6 print as credit and 90 as EBT cash; every other value,
                    // including unknown ones, prints as debit.
                    var tender = cardtype == 90 ? "EBT Cash Card" : (cardtype ==2||cardtype == 6  ? "Credit Card" : "Debit Card");

                    // A missing amount is treated as a sale. Only a parsed negative amount prints
                    // Refund.
                    if (string.IsNullOrEmpty(cardData.TotalCreditCardAmount) || amount >= 0)
                        PrintLine(GetLocalizedPosLabel(tender) + " " + GetLocalizedPosLabel("Sale"), PrinterAlignment.Center);
                    else
                        PrintLine(GetLocalizedPosLabel(tender) + " " + GetLocalizedPosLabel("Refund"), PrinterAlignment.Center);

                    if (Voided)
                    {
                        PrintEmpty();
                        PrintLine(GetLocalizedPosLabel("Void"), PrinterAlignment.Center);
                        PrintEmpty();
                    }

                    PrintEmpty();

                    if (!String.IsNullOrEmpty(TransactionID) && TransactionID != "0")
                    {
                        PrintLine("%BarCode%");
                        PrintLine(GetLocalizedPosLabel("Transaction#").PadRight(iPad1) + TransactionID,
                            PrinterAlignment.Left);
                    }
                    else if (!string.IsNullOrEmpty(OrderID))
                        PrintLine(GetLocalizedPosLabel("OrderID").PadRight(iPad1) + OrderID, PrinterAlignment.Left);
                    PrintLine(GetLocalizedPosLabel("TranDate").PadRight(iPad1) + TransactionDateTime.DateTime.ToShortDateString(), PrinterAlignment.Left); 
                    PrintLine(GetLocalizedPosLabel("TranTime").PadRight(iPad1) + TransactionDateTime.DateTime.ToLongTimeString(), PrinterAlignment.Left);

                    if (Cashier.Length > 0)
                    {
                        PrintLine(GetLocalizedPosLabel("Cashier").PadRight(iPad1) + Cashier,
                            PrinterAlignment.Left);
                        PrintLine(GetLocalizedPosLabel("Register").PadRight(iPad1) + RegisterID,
                            PrinterAlignment.Left);
                    }


                    if (CheckNumber.Length > 0)
                    {
                        PrintSplitedLines2(GetLocalizedPosLabel("Check#"), iPad1, CheckNumber, iWidth - iPad1, ";");
                    }
                    if (GiftCardNumber.Length > 0)
                    {
                        PrintSplitedLines2(GetLocalizedPosLabel("GiftCard#"), iPad1, GiftCardNumber, iWidth - iPad1,
                            ";");
                    }

                    //after this the lines should be printed to the left not centered

                    PrintEmpty();

                    string aid = string.Empty;
                    // The AID is trimmed here, and later exact comparisons against it depend on
                    // that trimming.
                    if (cardData.EmvData != null && cardData.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "AID") != null)
                    {
                        aid = cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AID").EmvDataSetPropertyValue.Trim();
                    }
                    var cardBrand = cardData.CreditCardType;
                    // Only a card reported as plain "Debit Card" is relabelled from its AID
                    // prefix. A later match overrides an earlier one, but the prefixes do not
                    // overlap.
                    if (aid != null && "Debit Card".Equals(cardBrand, StringComparison.OrdinalIgnoreCase))
                    {
                        // Dukpt based PIN block inside EMV data is not returned by GMSG
                        // so we cannot set card brand as NETS

                        if (aid.StartsWith("A0000000042203") || aid.StartsWith("A0000000043060"))
                        {
                            cardBrand = "MasterCard";
                        }
                        if (aid.StartsWith("A0000000980840") || aid.StartsWith("A0000000033010"))
                        {
                            cardBrand = "Visa";
                        }
                        if (aid.StartsWith("A0000001524010"))
                        {
                            cardBrand = "Discover";
                        }
                    }
                    // When the formatted card number is too long to fit after the label column,
                    // the label is narrowed so the number ends at the right edge. For example,
                    // width 36, pad 13 and a 25-character number give a padding of 11.
                    var iMaskACPad = PosPrinter.FormatCreditCardNumber(cardData.CreditCardNumber).Length > iWidth - iPad1 ? iWidth - PosPrinter.FormatCreditCardNumber(cardData.CreditCardNumber).Length : iPad1;
                    PrintLine(
                        GetLocalizedPosLabel("Card#").AddColon().PadRight(iMaskACPad) +
                        PosPrinter.FormatCreditCardNumber(cardData.CreditCardNumber),
                        PrinterAlignment.Left);

                    // for easy link tran, print REC# from authnetwork name
                    if (!string.IsNullOrEmpty(cardData.AuthNetworkName))
                    {
                        PrintLine(
                            GetLocalizedPosLabel("REC#").AddColon().PadRight(iMaskACPad) +
                            PosPrinter.FormatCreditCardNumber(cardData.AuthNetworkName),
                            PrinterAlignment.Left);
                    }

                    PrintLine((GetLocalizedPosLabel("CardBrand") + " ").AddColon().PadRight(iPad1) + cardBrand, PrinterAlignment.Left);

                    /*****  Print the Trans. Data Source *****/
                    String dataSource = "";
                    // "keyed" wins over chip data. Chip data with an FSwipe entry method prints as
                    // MAGSTRIPE, not CHIP READ.
                    if (cardData.EntryMethod.Equals("keyed", StringComparison.InvariantCultureIgnoreCase))
                    {
                        dataSource = "MANUAL";
                    }
                    else if (cardData.EmvData != null && (cardData.EmvData.Any() && !"FSwipe".Equals(cardData.EntryMethod, StringComparison.OrdinalIgnoreCase)))
                    {
                        dataSource = "CHIP READ";

                    }
                    else
                    {
                        dataSource = "MAGSTRIPE";
                    }
                    PrintLine(GetLocalizedPosLabel("Trans.Data Source").AddColon() + dataSource, PrinterAlignment.Left);
                    if (!String.IsNullOrEmpty(cardData.CreditCardHolder))
                        PrintLongText2(GetLocalizedPosLabel("CardHolder").AddColon(), iPad1,
                            cardData.CreditCardHolder, iWidth - iPad1);
                    if (_declined)
                    {
                        PrintLongText2(GetLocalizedPosLabel("CardTranStatus").AddColon(), iPad1, "Declined",
                            iWidth - iPad1);
                        PrintLine(GetLocalizedPosLabel("Decline Code").AddColon().PadRight(iPad1) + cardData.CreditCardAproval, PrinterAlignment.Left);
                    }
                    else
                    {
                        PrintLongText2(GetLocalizedPosLabel("CardTranStatus").AddColon(), iPad1,
                            cardData.CreditTranStatus, iWidth - iPad1);
                        PrintLine(GetLocalizedPosLabel("APCode").AddColon().PadRight(iPad1) + cardData.CreditCardAproval, PrinterAlignment.Left);
                    }

                    if (cardData.EmvData != null && cardData.EmvData.Exists(o => o.EmvDataSetPropertyName.Trim() == "AID"))
                    {
                        if (!string.IsNullOrEmpty(cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AID").EmvDataSetPropertyValue.Trim()))
                            PrintLongText2("AID".AddColon(), iPad1,
                                cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AID")
                                        .EmvDataSetPropertyValue.Trim(), iWidth - iPad1);
                    }

                    // AppName is preferred; AppLabel is printed under the same caption only when
                    // AppName is absent or blank.
                    if (cardData.EmvData != null && cardData.EmvData.Exists(o => o.EmvDataSetPropertyName.Trim() == "AppName")
                        && !string.IsNullOrEmpty(cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AppName").EmvDataSetPropertyValue.Trim()))
                    {
                        PrintLongText2("AID Name".AddColon(), iPad1,
                            cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AppName")
                                    .EmvDataSetPropertyValue.Trim(), iWidth - iPad1);
                    }
                    else if (cardData.EmvData != null && cardData.EmvData.Exists(o => o.EmvDataSetPropertyName.Trim() == "AppLabel"))
                    {
                        if (!String.IsNullOrEmpty(cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AppLabel").EmvDataSetPropertyValue.Trim()))
                            PrintLongText2("AID Name".AddColon(), iPad1,
                                cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AppLabel")
                                        .EmvDataSetPropertyValue.Trim(), iWidth - iPad1);
                    }

                    var dataSourceEntry = "";
                   
                    // EntryMethod is dereferenced before the empty check below, so a null value
                    // throws here. Unrecognised values are printed as they stand.
                    if (cardData.EntryMethod.Equals("fswipe", StringComparison.InvariantCultureIgnoreCase))
                    {
                        dataSourceEntry = "FALLBACK";
                    }
                    else if (cardData.EntryMethod.Equals("swiped", StringComparison.InvariantCultureIgnoreCase))
                    {
                        dataSourceEntry = "STRIPE READ";
                    }
                    else if (cardData.EntryMethod.Equals("keyed", StringComparison.InvariantCultureIgnoreCase))
                    {
                        dataSourceEntry = "KEYED";
                    }
                    else if (cardData.EntryMethod.StartsWith("chip", StringComparison.InvariantCultureIgnoreCase))
                    {
                        dataSourceEntry = "CONTACT";
                    }
                    else if (cardData.EntryMethod.Equals("contactless", StringComparison.InvariantCultureIgnoreCase))
                    {
                        dataSourceEntry = "CONTACTLESS";
                    }
                    else
                    {
                        dataSourceEntry = cardData.EntryMethod;
                    }
                    if (!string.IsNullOrEmpty(cardData.EntryMethod) && cardData.EntryMethod != "None")
                    {
                        PrintLine("Entry Mode".AddColon().PadRight(iPad1) + dataSourceEntry, PrinterAlignment.Left);
                    }

                    if (cardData.EmvData != null && cardData.EmvData.Exists(o => o.EmvDataSetPropertyName.Trim() == "AC"))
                    {
                        if (!String.IsNullOrEmpty(cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AC").EmvDataSetPropertyValue.Trim()))
                            PrintLongText2("AC".AddColon(), iPad1,
                                cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "AC")
                                        .EmvDataSetPropertyValue.Trim(), iWidth - iPad1);
                    }

                    
                    PrintEmpty();

                    var printwithoutsignature = false;


                    PrintLine(GetLocalizedPosLabel("TotalAmount").PadRight(iPad1) + "USD " + cardData.TotalCreditCardAmount, PrinterAlignment.Left);

                    // Card type 2, or card type 0 when swiped, is treated as PIN-verified unless
                    // declined. The EMV CVM block below may overwrite printwithoutsignature either
                    // way.
                    if (cardData.CardType == 2 ||
                        (cardData.CardType == 0 && cardData.EntryMethod == "Swiped"))
                    {
                        if (!_declined)
                        {
                            PrintEmpty();
                            PrintLine("PIN VERIFIED", PrinterAlignment.Center);
                            PrintLine("NO SIGNATURE REQUIRED", PrinterAlignment.Center);
                            PrintLine("", PrinterAlignment.Left);

                            printwithoutsignature = true;
                        }
                    }

                    /***** Any EMV based print logic here ****/

                    if (cardData.EmvData != null && cardData.EmvData.Any())
                    {
                        if (cardData.EmvData.Exists(o => o.EmvDataSetPropertyName.Trim() == "CVM"))
                        {
                            PrintEmpty();
                            // The value 12 is passed as the padding argument, but PrintEmvData
                            // does not use it.
                            printwithoutsignature = PrintEmvData(cardData, 12);
                        }
                    }

                    if (!String.IsNullOrEmpty(AppLabel) || !String.IsNullOrEmpty(Aid) || !String.IsNullOrEmpty(TvrARQC))
                    {
                        PrintEmpty();

                        if (!String.IsNullOrEmpty(AppLabel))
                            PrintLine(AppLabelCaption.PadRight(iPad1) + AppLabel, PrinterAlignment.Left);

                        if (!String.IsNullOrEmpty(Aid))
                            PrintLine(GetLocalizedPosLabel("Aid").PadRight(iPad1) + Aid, PrinterAlignment.Left);

                        if (!String.IsNullOrEmpty(TvrARQC))
                            PrintLine(GetLocalizedPosLabel("TvrARQC").PadRight(iPad1) + TvrARQC, PrinterAlignment.Left);

                        PrintEmpty();
                    }

                    if (!String.IsNullOrEmpty(ARQC))
                        PrintLine(GetLocalizedPosLabel("ARQC").PadRight(iPad1) + ARQC, PrinterAlignment.Left);
                    // The TC lines are suppressed when their TVR matches the ARQC TVR. The TcAcc
                    // line is gated on the TVR comparison, not on TcAcc itself.
                    if (!String.IsNullOrEmpty(TvrTcAcc) && TvrTcAcc != TvrARQC)
                        PrintLine(GetLocalizedPosLabel("TvrTcAcc").PadRight(iPad1) + TvrTcAcc, PrinterAlignment.Left);
                    if (!String.IsNullOrEmpty(TcAcc) && TvrTcAcc != TvrARQC)
                        PrintLine(GetLocalizedPosLabel("TcAcc").PadRight(iPad1) + TcAcc, PrinterAlignment.Left);

                    // Without a real transaction id, the retain-copy notice replaces the barcode
                    // block printed earlier.
                    if (String.IsNullOrEmpty(TransactionID) || TransactionID == "0")
                    {
                        PrintEmpty();
                        PrintLine(GetLocalizedPosLabel("RetainThisCopy1"), PrinterAlignment.Center);
                        PrintLine(GetLocalizedPosLabel("RetainThisCopy2"), PrinterAlignment.Center);
                    }

                    var szSupplementalData1 = EMVSupplementalData1();
                    var szSupplementalData2 = EMVSupplementalData2();
                    var szSupplementalData3 = cardData.EMVSupplementalData3();

                    if (!string.IsNullOrEmpty(szSupplementalData1) || !string.IsNullOrEmpty(szSupplementalData2) || !string.IsNullOrEmpty(szSupplementalData3))
                    {
                        PrintEmpty();
                        if (!string.IsNullOrEmpty(szSupplementalData1))
                        {
                            PrintLine(szSupplementalData1, PrinterAlignment.Center);
                        }
                        if (!string.IsNullOrEmpty(szSupplementalData2))
                        {
                            PrintLine(szSupplementalData2, PrinterAlignment.Center);
                        }
                        if (!string.IsNullOrEmpty(szSupplementalData3))
                        {
                            PrintLine(szSupplementalData3, PrinterAlignment.Center);
                        }
                        PrintEmpty();
                    }

                    // The agreement, signature and decline sections only print for a real
                    // transaction that was not PIN or no-CVM verified; otherwise only the copy
                    // caption prints.
                    if (!String.IsNullOrEmpty(TransactionID) && TransactionID != "0" && !printwithoutsignature)
                    {
                        if (!printwithoutsignature && !_declined)
                        {
                            if (!string.IsNullOrEmpty(Convert.ToString(Config.GetConfigurationParameter("Sales.CardHoldersAgreement"))))
                            {
                                var v = (Config.GetConfigurationParameter("Sales.CardHoldersAgreement"))
                                    .ToString();
                                // A configured agreement that fits on one line is printed as is;
                                // longer text is wrapped to the paper width.
                                if (v.Length < iWidth)
                                {
                                    PrintLine(v, PrinterAlignment.Left);
                                }
                                else
                                {
                                    var lines = PosPrinter.PrepareText(v, iWidth, false);

                                    for (int i = 0; i < lines.Length; i++)
                                    {
                                        PrintLine(lines[i], PrinterAlignment.Left);
                                    }
                                }
                            }
                            else
                            {
                                if (!Voided)
                                {
                                    PrintLine(GetLocalizedPosLabel("BuyerAgrees1"), PrinterAlignment.Left);
                                    PrintLine(GetLocalizedPosLabel("BuyerAgrees2"), PrinterAlignment.Left);
                                    PrintLine(GetLocalizedPosLabel("BuyerAgrees3"), PrinterAlignment.Left);
                                }
                            }
                        }

                        if (cardData.EmvData != null && cardData.EmvData.Any())
                        {
                            var cvmdata =
                                cardData.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "CVM");
                            // A signature line is needed when the CVM is anything other than a
                            // PIN, a bypass or no CVM. It is also needed for no CVM on the three
                            // listed AIDs when the total reaches the card limit. Note that the
                            // limit being exactly equal to the total both requires a signature
                            // here and suppresses it in PrintEmvData. An empty amount needs no
                            // signature; decimal.Parse throws when the amount is unparseable.
                            if (cvmdata != null &&
                                (cvmdata.EmvDataSetPropertyValue.Trim() != "Pin"
                                 && cvmdata.EmvDataSetPropertyValue.Trim() != "PinBypassed"
                                 && cvmdata.EmvDataSetPropertyValue.Trim() != "NoCvm"
                                 || (cvmdata.EmvDataSetPropertyValue.Trim() == "NoCvm" &&
                                     (aid == "A0000000042203" || aid == "A0000000980840" || aid == "A0000001524010")
                                     &&
                                     (!string.IsNullOrEmpty(cardData.TotalCreditCardAmount) &&
                                      cardData.CardAmountLimit <=
                                      decimal.Parse(cardData.TotalCreditCardAmount, NumberStyles.Currency))
                                     )
                                    )
                                )
                            {
                                PrintLine(GetLocalizedPosLabel("Signature"), PrinterAlignment.Left);
                                if (CustomerSignature != null &&
                                    !cardData.EntryMethod.Equals("none", StringComparison.InvariantCultureIgnoreCase)
                                    && !cardData.EntryMethod.Equals("keyed",
                                        StringComparison.InvariantCultureIgnoreCase))
                                {
                                    PrintLine("%CustomerSignature%", PrinterAlignment.Left);
                                }
                                PrintLine(GetLocalizedPosLabel("X -35"), PrinterAlignment.Left);
                                // As in the non-EMV branch, the holder line needs a name and a
                                // non-contactless entry.
                                if (!string.IsNullOrEmpty(cardData.CreditCardHolder) &&
                                    !"Contactless".Equals(cardData.EntryMethod, StringComparison.OrdinalIgnoreCase))
                                    PrintLine("(" + cardData.CreditCardHolder + ")", PrinterAlignment.Right);
                            }
                        }
                        else
                        {
                            // Without EMV data, signature need comes from the CvmIndicator codes
                            // or fallback entry. Card type 2 never gets a signature line.
                            if (string.IsNullOrEmpty(CvmIndicator) || CvmIndicator == "S" || CvmIndicator == "B" ||
                                CreditEnterType == "F" || CvmIndicator == "G")
                            {
                                if (cardData.CardType != 2)
                                {
                                    PrintLine(GetLocalizedPosLabel("Signature"), PrinterAlignment.Left);
                                    if (CustomerSignature != null &&
                                        !cardData.EntryMethod.Equals("none",
                                            StringComparison.InvariantCultureIgnoreCase)
                                        && !cardData.EntryMethod.Equals("keyed",
                                            StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        PrintLine("%CustomerSignature%", PrinterAlignment.Left);
                                    }
                                    PrintLine(GetLocalizedPosLabel("X -35"), PrinterAlignment.Left);
                                    if (!string.IsNullOrEmpty(cardData.CreditCardHolder)
                                        &&
                                        !"Contactless".Equals(cardData.EntryMethod,
                                            StringComparison.OrdinalIgnoreCase))
                                        PrintLine("(" + cardData.CreditCardHolder + ")", PrinterAlignment.Right);
                                }
                            }


                        }

                        /*** Decline block cvm text here ***/

                        if (_declined)
                        {
                            // This keeps the default text when the gateway omitted responseMessage.
                            PrintLine(responseMessage, PrinterAlignment.Center);
                        }

                        PrintEmpty();
                        PrintLine(GetLocalizedPosLabel("CardholderCopy"), PrinterAlignment.Center);
                        PrintEmpty();

                        PrintAgreement();

                        PrintEmpty();
                    }
                    else
                    {
                        PrintEmpty();
                        PrintLine(GetLocalizedPosLabel("CardholderCopy"), PrinterAlignment.Center);
                    }

                    // The loop stops on the first card whose print job fails; cards already
                    // printed stay printed.
                    if (!EndPrint())
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when a PIN, PIN-bypass or no-CVM-under-limit message was printed, so the
        /// caller can skip the signature. Nothing is printed for declined transactions. A missing
        /// AID entry leaves the AID null.
        /// </summary>
        private bool PrintEmvData(CardData cardData, int iPad1)
        {                
            var printwithoutsignature = false;
            if (cardData.EmvData != null && cardData.EmvData.Any())
            {
                PrintEmpty();
                var aid = cardData.EmvData.FirstOrDefault(o => o.EmvDataSetPropertyName.Trim() == "AID")?.EmvDataSetPropertyValue.Trim();
                if (!_declined)
                {
                    if (cardData.EmvData.Exists(o => o.EmvDataSetPropertyName.Trim() == "CVM"))
                    {
                        if (
                            cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "CVM")
                                    .EmvDataSetPropertyValue.Trim() == "Pin")
                        {
                            PrintLine("PIN VERIFIED", PrinterAlignment.Center);
                            if (cardData.CardType == 0)
                                PrintLine("NO SIGNATURE REQUIRED", PrinterAlignment.Center);
                            PrintEmpty();
                            printwithoutsignature = true;
                        }
                    }
                }

                if (!_declined)
                {
                    if (cardData.EmvData.Exists(o => o.EmvDataSetPropertyName.Trim() == "CVM"))
                    {
                        if (
                            cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "CVM")
                                    .EmvDataSetPropertyValue.Trim() == "PinBypassed")
                        {
                            PrintLine("PIN BYPASSED", PrinterAlignment.Center);
                            PrintEmpty();

                            printwithoutsignature = true;
                        }
                    }
                }

                if (!_declined)
                {
                    if (cardData.EmvData.Exists(o => o.EmvDataSetPropertyName.Trim() == "CVM"))
                    {
                        if (
                            cardData.EmvData.First(o => o.EmvDataSetPropertyName.Trim() == "CVM")
                                    .EmvDataSetPropertyValue.Trim() == "NoCvm")
                        {
                            // No CVM needs no signature when the total is missing or at or below
                            // the card limit, or when the AID is not one of the three listed. This
                            // AID is trimmed, as in Print.
                            if (string.IsNullOrEmpty(cardData.TotalCreditCardAmount) ||
                                cardData.CardAmountLimit >=
                                decimal.Parse(cardData.TotalCreditCardAmount, NumberStyles.Currency)
                                ||
                                (
                                    aid != "A0000000042203"
                                    && aid != "A0000000980840"
                                    && aid != "A0000001524010"
                                )
                                )
                            {
                                PrintLine("NO SIGNATURE REQUIRED", PrinterAlignment.Center);
                                PrintLine("", PrinterAlignment.Left);

                                printwithoutsignature = true;
                            }
                        }
                    }
                }
                PrintEmpty();
            }
            return printwithoutsignature;
        }

        /// <summary>
        /// Converts the persistence XML into key/value pairs, reading the first child of each item
        /// as the key and the second as the value. A repeated key makes Add throw, and malformed
        /// XML makes LoadXml throw.
        /// </summary>
        private static IDictionary<string, string> PersistenceStringToDict(string persistencestr)
        {
            var dict = new Dictionary<string, string>();
            //example <persistence><item><key>Response</key><value>{\"hostResponseCode\":\"Z3\",\"avsResponse\":null,\"paymentType\":null}</value></item></persistence>

            if (String.IsNullOrEmpty(persistencestr)) {
                return dict;
            }

            var doc = new System.Xml.XmlDocument();
            // With no resolver, the parser does not fetch external entities or DTDs.
            doc.XmlResolver = null;
            doc.LoadXml(persistencestr);
            foreach (System.Xml.XmlElement kvpair in doc.GetElementsByTagName("item"))
            {
                var k = kvpair.ChildNodes.Item(0).InnerText;
                var v = kvpair.ChildNodes.Item(1).InnerText;
                dict.Add(k, v);
            }
            return dict;
        }
        #endregion
    }
}
