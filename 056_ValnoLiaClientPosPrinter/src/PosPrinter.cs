/*
 * Builds a receipt as a list of fixed-width text lines and prints it through
 * System.Drawing.Printing in bold Courier New. The constructor works out how many characters fit
 * on a line from the named printer's paper. It also starts an asynchronous request for the store
 * logo. Subclasses override Print: they call BeginPrint, then the Print* helpers that append to
 * the line buffer, then EndPrint. EndPrint waits until the logo has arrived or been given up, and
 * OnPrintPage draws the buffer page by page, putting the logo on the first page and turning
 * placeholder lines into signatures and barcodes. The nested CardData class and the EMV properties
 * hold values a receipt shows, and several of them are blanked or translated when read.
 */
namespace ValnoLia.Client.PosPrinter
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;

    using MelreVex.Wireless.Client;
    using Newtonsoft.Json;
    using WirelessClient = global::WirelessClient;
    using WW.Common.Data;
    using QUAVIRA.OPOS;

    using wscommon;

    /// <summary>
    /// PosPrinter.
    /// </summary>
    public class PosPrinter
        : PosLocalizer
    {
        /// <summary>
        /// Derives the per-printer layout. paperSizeWidth is the paper width from the default page
        /// settings, in hundredths of an inch, less a margin for some printer names. iWidth is the
        /// number of characters per line. The constructor also sets the bold Courier New font, the
        /// horizontal resolution used to place the logo and, for one printer family, a page limit
        /// of 20 lines.
        /// </summary>
        public PosPrinter(string PrinterName, int fontSize = 9)
        {
            _printerName = PrinterName;

            var m_Document = new System.Drawing.Printing.PrintDocument();
            m_Document.PrinterSettings.PrinterName = _printerName;

            // Names are matched by substring and the first matching branch wins, so a name
            // containing both strings takes the first branch's margin.
            if (m_Document.PrinterSettings.PrinterName.Contains("CITIZEN CT-S310"))
            {
                paperSizeWidth = m_Document.DefaultPageSettings.PaperSize.Width - 35;
            }
            else if (m_Document.PrinterSettings.PrinterName.Contains("TM-T88"))
            {
                maxLines = 20;
                paperSizeWidth = m_Document.DefaultPageSettings.PaperSize.Width - 55;
            }
            else
            {
                paperSizeWidth = m_Document.DefaultPageSettings.PaperSize.Width;
            }

            // This check is separate from the branches above, so it can combine with any of them;
            // the smaller font lets more characters fit on a line.
            if (m_Document.PrinterSettings.PrinterName.Contains("PRP-058"))
            {
                fontSize--;
            }

            // The expression reduces to paperSizeWidth / (fontSize - 1), truncated. With a
            // 315-wide paper and fontSize 9 that is 3150 / 80 = 39.375, so 39 characters; under
            // the CITIZEN CT-S310 branch the same paper gives 280 * 10 / 80 = 35.
            iWidth = Convert.ToInt32(Math.Truncate(paperSizeWidth * 10 / (decimal)(fontSize * 10 - 10)));
            _printFont = new System.Drawing.Font("Courier New", fontSize, System.Drawing.FontStyle.Bold);
            printerResolutionX = m_Document.DefaultPageSettings.PrinterResolution.X;

            // The logo request only starts here; its result arrives in onGetLocationData, and
            // EndPrint waits for it before printing.
            if (this.PrintImage)
            {
                LocationLogoLoad();
            }
        }

        /// <summary>
        /// Index in _text of the first line of the next page to draw; OnPrintPage advances it and
        /// BeginPrint resets it to 0.
        /// </summary>
        private int currPos = 0;
        private System.Drawing.Font _printFont;
        /// <summary>
        /// Receipt lines in print order, filled by the Print* helpers and read by OnPrintPage.
        /// </summary>
        private List<string> _text = new List<string>();
        /// <summary>
        /// Objects queued by AddPrintItem for a subclass's Print to use; nothing in this class
        /// reads them.
        /// </summary>
        internal List<Object> _printItems = new List<Object>();
        /// <summary>
        /// Lines per printed page. Field initializers run before the constructor body, so this
        /// stays 100000 unless the TM-T88 branch sets it to 20.
        /// </summary>
        private int maxLines = 100000;
        /// <summary>
        /// Cleared whenever the logo request or its response fails or carries no logo. That skips
        /// the logo on the page and also lets LogoLoaded return true without an image.
        /// </summary>
        protected bool PrintImage = true;

        protected string _printerName;
        /// <summary>
        /// Paper width after the printer-specific margin; OnPrintPage divides it by 100 to compare
        /// it with the logo width in inches.
        /// </summary>
        protected int paperSizeWidth;
        /// <summary>
        /// Characters per line; every aligned PrintLine is padded or cut to this width.
        /// </summary>
        protected int iWidth;
        protected int printerResolutionX;
        protected System.Drawing.Image image;

        private string vTransactionID = "";
        public string TransactionID
        {
            get { return vTransactionID; }
            set { vTransactionID = value; }
        }

        private string vCreditEnterType = "";

        /// <summary>
        /// Gets or sets ARQC.
        /// </summary>
        public string ARQC
        {
            get
            {
                // For entry types F and G the ARQC reads as empty; the same rule blanks Aid,
                // AppLabel and AppLabelCaption.
                if (this.CreditEnterType == "F" || this.CreditEnterType == "G")
                {
                    return "";
                }

                return arqc;
            }

            set
            {
                arqc = value;
            }
        }

        /// <summary>
        /// Gets or sets TvrTcAcc.
        /// </summary>
        public string TvrTcAcc
        {
            get
            {
                return tvrTcAcc;
            }

            set
            {
                tvrTcAcc = value;
            }
        }

        /// <summary>
        /// Gets or sets TcAcc.
        /// </summary>
        public string TcAcc
        {
            get
            {
                return tcAcc;
            }

            set
            {
                tcAcc = value;
            }
        }

        /// <summary>
        /// Gets or sets CvmIndicator.
        /// </summary>
        public string CvmIndicator
        {
            get { return cvmIndicator; }
            set { cvmIndicator = value; }
        }

        /// <summary>
        /// Gets or sets appLabel.
        /// </summary>
        public string AppLabel
        {
            get
            {
                if (this.CreditEnterType == "F" || this.CreditEnterType == "G")
                {
                    return string.Empty;
                }

                // The label comes from the first non-empty value among AppName, the stored
                // appLabel and CardPlan. AppLabelCaption checks the same fields in the same order
                // so that the caption names the value shown, and the two must change together.
                if (!string.IsNullOrEmpty(this.AppName))
                {
                    return this.AppName;
                }
                else if (!string.IsNullOrEmpty(this.appLabel))
                {
                    return this.appLabel;
                }
                else if (!string.IsNullOrEmpty(this.CardPlan))
                {
                    return this.CardPlan;
                }

                return string.Empty;
            }

            set
            {
                appLabel = value;
            }
        }

        /// <summary>
        /// Gets AppLabelCaption.
        /// </summary>
        public string AppLabelCaption
        {
            get
            {
                if (this.CreditEnterType == "F" || this.CreditEnterType == "G")
                {
                    return string.Empty;
                }

                if (!string.IsNullOrEmpty(this.AppName))
                {
                    return GetLocalizedPosLabel("AppName");
                }
                else if (!string.IsNullOrEmpty(this.appLabel))
                {
                    return GetLocalizedPosLabel("AppLabel");
                }
                else if (!string.IsNullOrEmpty(this.CardPlan))
                {
                    return GetLocalizedPosLabel("CardPlan");
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets appName.
        /// </summary>
        public string AppName
        {
            get
            {
                return appName;
            }

            set
            {
                appName = value;
            }
        }

        /// <summary>
        /// Gets or sets CardPlan.
        /// </summary>
        public string CardPlan
        {
            get
            {
                return cardPlan;
            }

            set
            {
                cardPlan = value;
            }
        }

        /// <summary>
        /// Gets or sets aid.
        /// </summary>
        public string Aid
        {
            get
            {
                if (this.CreditEnterType == "F" || this.CreditEnterType == "G")
                {
                    return "";
                }

                return aid;
            }

            set
            {
                aid = value;
            }
        }

        /// <summary>
        /// Gets or sets tvrARQC.
        /// </summary>
        public string TvrARQC
        {
            get
            {
                return tvrARQC;
            }

            set
            {
                tvrARQC = value;
            }
        }

        protected string vStoreName = "";
        public string StoreName
        {
            get { return vStoreName; }
            set { vStoreName = value; }
        }

        protected string vStoreAddress = "";
        public string StoreAddress
        {
            get { return vStoreAddress; }
            set { vStoreAddress = value; }
        }

        protected string vStoreCity = "";
        public string StoreCity
        {
            get { return vStoreCity; }
            set { vStoreCity = value; }
        }

        protected string vStoreState = "";
        public string StoreState
        {
            get { return vStoreState; }
            set { vStoreState = value; }
        }

        protected string vStoreZip = "";
        public string StoreZip
        {
            get { return vStoreZip; }
            set { vStoreZip = value; }
        }

        private string line1 = "";
        public string Line1
        {
            get { return line1; }
            set { line1 = value; }
        }

        private string line2 = "";
        public string Line2
        {
            get { return line2; }
            set { line2 = value; }
        }

        private string line3 = "";
        public string Line3
        {
            get { return line3; }
            set { line3 = value; }
        }

        private string line4 = "";
        public string Line4
        {
            get { return line4; }
            set { line4 = value; }
        }

        private string line5 = "";
        public string Line5
        {
            get { return line5; }
            set { line5 = value; }
        }

        private string footer = "";
        public string Footer
        {
            get { return footer; }
            set { footer = value; }
        }

        private string appLabel = "";
        private string appName = "";
        private string cardPlan = "";
        private string aid = "";
        private string tvrARQC = "";
        private string cvmIndicator = "";
        private string arqc = "";
        private string tvrTcAcc = "";
        private string tcAcc = "";

        private bool verifiedByPin;

        private bool isNewTemplate = false;
        public bool IsNewTemplate
        {
            get
            {
                return isNewTemplate;
            }

            set
            {
                isNewTemplate = value;
            }
        }

        /// <summary>
        /// Values for one card on the receipt, kept in the Cards list. Reads of CreditCardType and
        /// CreditTranStatus may return localized text instead of the stored value.
        /// </summary>
        public class CardData
            : PosLocalizer
        {
            public List<WirelessDataSet.CardEmvDataRow> EmvData { get; set; }

            public string EntryMethod { get; set; }
            public string CurrencySymbol { get; set; }

            public DataRow Row { get; set; }

            private string vTransactionID = "";
            public string TransactionID
            {
                get { return vTransactionID; }
                set { vTransactionID = value; }
            }

            private string vCreditCardNumber = "";
            public string CreditCardNumber
            {
                get { return vCreditCardNumber; }
                set { vCreditCardNumber = value; }
            }

            private string vCreditCardType = "";
            public string CreditCardType
            {
                get
                {
                    // Three stored type texts are swapped for localized labels; any other text is
                    // returned as stored.
                    if (this.vCreditCardType == "Carte de crédit")
                    {
                        return GetLocalizedPosLabel("CreditCard");
                    }

                    if (this.vCreditCardType == "Cheque")
                    {
                        return GetLocalizedPosLabel("Chequing");
                    }

                    if (this.vCreditCardType == "Épargne")
                    {
                        return GetLocalizedPosLabel("Savings");
                    }

                    return this.vCreditCardType;
                }
                set { vCreditCardType = value; }
            }

            private int vCardType = -1;
            public int CardType
            {
                get { return vCardType; }
                set { vCardType = value; }
            }

            public bool IsExternalTransaction { get; set; }

            private string vCreditCardHolder = "";
            public string CreditCardHolder
            {
                get { return vCreditCardHolder; }
                set { vCreditCardHolder = value; }
            }

            public string MerchantId { get; set; }
            public string TerminalId { get; set; }
            public string AuthNetworkName { get; set; }

            private string vCreditCardAproval = "";
            public string CreditCardAproval
            {
                get { return vCreditCardAproval; }
                set { vCreditCardAproval = value; }
            }

            private string vTotalCreditCardAmount = "";
            public string TotalCreditCardAmount
            {
                get { return vTotalCreditCardAmount; }
                set { vTotalCreditCardAmount = value; }
            }

            public decimal CardAmountLimit { get; set; }

            private string vCreditTranStatus = "";
            public string CreditTranStatus
            {
                get
                {
                    // The status is only translated when there is no transaction ID. The stored
                    // code is kept, so every read gives the same label.
                    if (string.IsNullOrEmpty(TransactionID) || TransactionID == "0")
                    {
                        int tmp = -3;
                        // int.TryParse sets tmp to 0 when parsing fails, so the -3 start value
                        // never survives. A non-numeric code therefore reads as NotApproved, while
                        // a numeric code outside -2 to 1, such as 5, falls back to NotCompleted.
                        int.TryParse(this.vCreditTranStatus, out tmp);

                        string sStatus = GetLocalizedPosLabel("NotCompleted");

                        if (tmp == -2)
                        {
                            sStatus = GetLocalizedPosLabel("Cancelled");
                        }
                        else if (tmp == -1)
                        {
                            sStatus = GetLocalizedPosLabel("NotCompleted");
                        }
                        else if (tmp == 0)
                        {
                            sStatus = GetLocalizedPosLabel("NotApproved");
                        }
                        else if (tmp == 1)
                        {
                            sStatus = GetLocalizedPosLabel("Approved");
                        }

                        return sStatus;
                    }

                    return vCreditTranStatus;
                }
                set { vCreditTranStatus = value; }
            }

            private string vCreditBankRefNumb = "";
            public string CreditBankRefNumb
            {
                get { return vCreditBankRefNumb; }
                set { vCreditBankRefNumb = value; }
            }

            private string vCreditRespCode = "";
            public string CreditRespCode
            {
                get { return vCreditRespCode; }
                set { vCreditRespCode = value; }
            }

            private string vCreditRespIsoCode = "";
            public string CreditRespIsoCode
            {
                get { return vCreditRespIsoCode; }
                set { vCreditRespIsoCode = value; }
            }

            public bool IsResponseCodeApproved
            {
                get
                {
                    var responseCode = -1;

                    // An empty or non-numeric code leaves responseCode at -1, so only codes 0 to 49
                    // count as approved.
                    if (!string.IsNullOrEmpty(this.CreditRespCode) && !int.TryParse(this.CreditRespCode, out responseCode))
                    {
                        responseCode = -1;
                    }

                    // For example, "00" parses to 0 and counts as approved, while "51" does not.
                    return responseCode >= 0 && responseCode < 50;
                }
            }

            public string EMVSupplementalData3()
            {
                var sPrintText = string.Empty;
                // Only response codes 990 and 991, compared as exact strings, give supplemental
                // text; any other code gives an empty string.
                if (CreditRespCode == "990")
                {
                    sPrintText = GetLocalizedPosLabel("EMVSD_990");
                }
                else if (CreditRespCode == "991")
                {
                    sPrintText = GetLocalizedPosLabel("EMVSD_991");
                }

                return sPrintText;
            }
        }

        protected delegate void onResponseFunctionPointer(string message);

        public List<CardData> Cards = new List<CardData>();

        protected System.Drawing.Image[] customerSignature;
        public System.Drawing.Image[] CustomerSignature
        {
            get { return customerSignature; }
            set { customerSignature = value; }
        }

        /// <summary>
        /// Index of the next signature image; OnPrintPage advances it once for each
        /// %CustomerSignature% line it draws.
        /// </summary>
        private int customerSignatureIndex = 0;

        public string CreditEnterType
        {
            get { return vCreditEnterType; }
            set { vCreditEnterType = value; }
        }

        private string customerRefNumber = String.Empty;
        public string CustomerRefNumber
        {
            get { return customerRefNumber; }
            set { customerRefNumber = value; }
        }

        private string customerAddress = String.Empty;
        private string customerPhone = String.Empty;

        /// <summary>
        /// Gets or sets CustomerPhone.
        /// </summary>
        public string CustomerPhone
        {
            get
            {
                return customerPhone;
            }

            set
            {
                // Only a 10-character value is stored, reformatted so that "1234567890" becomes
                // "(123) 456-7890". Any other length leaves the previous value in place, so the
                // getter never returns raw input.
                if (value.Length == 10)
                {
                    customerPhone = "(" + value.Substring(0, 3) + ") " + value.Substring(3, 3) + "-" + value.Substring(6, 4);
                }
            }
        }

        /// <summary>
        /// Gets or sets CustomerAddress.
        /// </summary>
        public string CustomerAddress
        {
            get
            {
                return customerAddress;
            }

            set
            {
                customerAddress = value;
            }
        }

        public string EMVSupplementalData1()
        {
            var SDTEXT1 = string.Empty;
            // Entry types Q, F and G each have their own localized text; any other type gives an
            // empty string.
            if (this.CreditEnterType == "Q")
            {
                SDTEXT1 = GetLocalizedPosLabel("EMVSD_Q");
            }
            else if (this.CreditEnterType == "F")
            {
                SDTEXT1 = GetLocalizedPosLabel("EMVSD_F");
            }
            else if (this.CreditEnterType == "G")
            {
                SDTEXT1 = GetLocalizedPosLabel("EMVSD_G");
            }

            return SDTEXT1;
        }

        public string EMVSupplementalData2()
        {
            var SDTEXT1 = string.Empty;
            // CVM indicators P and B both give the PIN text; any other value gives an empty
            // string.
            if (this.CvmIndicator == "P" || this.CvmIndicator == "B")
            {
                SDTEXT1 = GetLocalizedPosLabel("EMVSD_PIN");
            }

            return SDTEXT1;
        }

        /// <summary>
        /// Must run before a receipt is built. It empties the buffer and rewinds the page cursor,
        /// so a reused instance neither repeats old lines nor starts drawing partway through the
        /// buffer.
        /// </summary>
        protected void BeginPrint()
        {
            this._text.Clear();
            currPos = 0;
        }

        protected void PrintEmpty()
        {
            this._text.Add(String.Empty);
        }

        /// <summary>
        /// Adds the text as it is, without padding or cutting to iWidth, so a longer line can run
        /// past the paper edge.
        /// </summary>
        protected void PrintLine(string text)
        {
            this._text.Add(text);
        }

        /// <summary>
        /// The text is first shortened by dropping spaces, then padded or cut to exactly iWidth by
        /// FormatString.
        /// </summary>
        protected void PrintLine(string text, PrinterAlignment align)
        {
            this._text.Add(FormatString(FormatText(text), iWidth, align));
        }

        private string FormatText(string text)
        {
            // Removes spaces from the right, one per pass, until the text fits or no space is
            // left. With iWidth 10, "a b c d e f" (11 characters) becomes "a b c d ef". Text with
            // no spaces stays long and is later cut by FormatString.
            while (text.Length > iWidth && text.Contains(" "))
            {
                text = text.Remove(text.LastIndexOf(' '), 1);
            }

            return text;
        }

        protected void PrintSplitedLines(string label, string text, PrinterAlignment align, string separator = ";")
        {
            // Each non-empty piece between separators becomes its own line with the label in
            // front. "A;B;" with label "X: " prints "X: A" and "X: B"; text without the separator
            // prints as one line.
            if (text.IndexOf(separator) >= 0)
            {
                foreach (var hLine in text.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries))
                {
                    this.PrintLine(label + hLine, align);
                }
            }
            else
            {
                this.PrintLine(label + text, align);
            }
        }

        protected void PrintSplitedLines2(string label, int iPad1, string text, int iPad2, string separator = ";")
        {
            // Splits the same way, but each piece goes through PrintLongText2, so a long piece
            // also wraps inside its column.
            if (text.IndexOf(separator) >= 0)
            {
                foreach (var hLine in text.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries))
                {
                    this.PrintLongText2(label, iPad1, hLine, iPad2);
                }
            }
            else
            {
                this.PrintLongText2(label, iPad1, text, iPad2);
            }
        }

        protected void PrintLWC()
        {
            // Produces a line exactly iWidth characters long with an asterisk at each end. For
            // iWidth 5, "*" plus "*".PadLeft(4) gives "*   *".
            this._text.Add(string.Concat("*", "*".PadLeft(iWidth - 1)));
        }

        /// <summary>
        /// Печать подвала.
        /// </summary>
        protected void PrintAgreement()
        {
            this.PrintEmpty();
            this.PrintEmpty();

            // A new template prints only the configured Footer, wrapped to iWidth, and prints
            // nothing when the Footer is empty; the older layout uses built-in thank-you text
            // instead.
            if (IsNewTemplate)
            {
                if (!string.IsNullOrEmpty(this.Footer))
                {
                    this.PrintLongText(this.Footer, iWidth, PrinterAlignment.Center);
                }
            }
            else if (iWidth < 36)
            {
                // Below 36 characters per line, the thank-you text is split into two localized
                // lines.
                this.PrintLine(GetLocalizedPosLabel("ThankForShoppingIn2Lines.1"), PrinterAlignment.Center);
                this.PrintLine(GetLocalizedPosLabel("ThankForShoppingIn2Lines.2"), PrinterAlignment.Center);
            }
            else
            {
                this.PrintLine(GetLocalizedPosLabel("ThankForShopping"), PrinterAlignment.Center);
            }

            this.PrintEmpty();
            this.PrintEmpty();
        }

        protected bool EndPrint()
        {
            // Keeps processing window messages until LogoLoaded is true, that is, until
            // onGetLocationData has set image or cleared PrintImage. OnPrintPage draws image on
            // the first page whenever PrintImage is set, so printing must not start before this.
            while (!this.LogoLoaded())
            {
                System.Windows.Forms.Application.DoEvents();
            }

            var m_Document = new System.Drawing.Printing.PrintDocument();
            m_Document.PrinterSettings.PrinterName = _printerName;
            // Print raises PrintPage once per page; OnPrintPage uses currPos and HasMorePages to
            // carry the buffer on to each later page.
            m_Document.PrintPage += new PrintPageEventHandler(OnPrintPage);

            try
            {
                m_Document.Print();
            }
            catch (Exception e)
            {
                // Any printing error is logged and shown to the user, and the false result tells
                // the caller that nothing was printed.
                WirelessClient.ApplicationClient.WriteExceptionToLog(e);
                System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.PosCannotPrint), ResManager.DefaultMessageCaption);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Splits long text to multiple lines and prints these lines
        /// </summary>
        /// <param name="text">text</param>
        /// <param name="width">max line width</param>
        /// <param name="align">alignment</param>
        protected void PrintLongText(string text, int width, PrinterAlignment align)
        {
            // Blank or whitespace-only text still takes one empty line, which keeps the receipt's
            // spacing.
            if (string.IsNullOrWhiteSpace(text))
            {
                this.PrintEmpty();
                return;
            }

            // Text shorter than width skips wrapping; text of exactly width characters still goes
            // through PrepareText.
            if (text.Length < width)
            {
                PrintLine(text, align);
                return;
            }

            // Empty lines are kept here, so line breaks inside the text keep their place on the
            // receipt.
            string[] lines = PrepareText(text, width, false);
            for (int i = 0; i < lines.Length; i++)
                PrintLine(lines[i], align);
        }

        protected void PrintLongText(string longString, int iPad1, string value, int iPad2)
        {
            // Prints a label and a value side by side. The label is right-aligned in an iPad1
            // column and wraps there if it is longer. The value is right-aligned in an iPad2
            // column on the first line only, and later lines leave that column blank.
            if (longString.Length > iPad1)
            {
                string[] vals = PrepareText(longString, iPad1, false);

                PrintLine((vals[0].PadLeft(iPad1) + value.PadLeft(iPad2)), PrinterAlignment.Left);

                for (int i = 1; i < vals.GetLength(0); i++)
                {
                    string vLine = vals[i];

                    PrintLine((vLine.PadLeft(iPad1) + "".PadLeft(iPad2)), PrinterAlignment.Left);
                }
            }
            else
            {
                PrintLine((longString.PadLeft(iPad1) + value.PadLeft(iPad2)), PrinterAlignment.Left);
            }
        }

        protected void PrintLongText2(string value, int iPad1, string longString, int iPad2)
        {
            // Left-aligned counterpart with the roles swapped. value fills an iPad1 label column,
            // and longString wraps in an iPad2 column with empty lines dropped. Continuation lines
            // are indented by iPad1 spaces.
            if (longString.Length > iPad2)
            {
                string[] vals = PrepareText(longString, iPad2, true);

                PrintLine((value.PadRight(iPad1) + vals[0].PadRight(iPad2)), PrinterAlignment.Left);

                for (int i = 1; i < vals.GetLength(0); i++)
                {
                    string vLine = vals[i];

                    PrintLine(("".PadRight(iPad1) + vLine.PadRight(iPad2)), PrinterAlignment.Left);
                }
            }
            else
            {
                PrintLine((value.PadRight(iPad1) + longString.PadRight(iPad2)), PrinterAlignment.Left);
            }
        }

        /// <summary>
        /// Requests the logo of the current store location;
        /// on failure the logo is not printed
        /// </summary>
        private void LocationLogoLoad()
        {
            try
            {
                // Asks the server, through a stored-procedure request, for the current store's
                // logo, returned as a table named LocationLogo.
                wscommon.RequestMessage r = new wscommon.RequestMessage("sp_execute", "spLocationLogo_GetInfo");
                r.addParameter("LocationID", (long)WirelessClient.ApplicationClient.GetCurrentStoreIdentity()); // Request parameters
                r.addParameter("RETURN_TABLE", "LocationLogo");
                // Request returns before the reply arrives; the reply comes to onGetLocationData.
                // Any exception while sending turns logo printing off, so EndPrint does not wait
                // for a logo.
                WirelessClient.ApplicationClient.Instance.cltCommunicationManager.Request(new onResponseFunctionPointer(onGetLocationData), r.ToString()); //  send request
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                this.PrintImage = false;
            }
        }
        private void onGetLocationData(string response)
        {
            try
            {
                // Only the Logo column of the first row of the first table in the returned XML is
                // used.
                ResponseMessage r = ResponseMessage.RestoreObject(response);

                using (DataSet ds = new DataSet())
                {
                    ds.ReadXml(new System.IO.StringReader(r.Data));
                    // A missing row, a null logo or an empty byte array turns logo printing off.
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["Logo"] != System.DBNull.Value)
                    {
                        byte[] photo = (byte[])ds.Tables[0].Rows[0]["Logo"];
                        if (photo.Length > 0)
                        {
                            // GDI+ expects the source stream of an image to stay open. Closing it
                            // straight after FromStream can make a later draw fail, so it is left
                            // open for the image's life.
                            System.IO.MemoryStream ms = new System.IO.MemoryStream(photo);
                            // Setting image is what makes LogoLoaded true while PrintImage stays
                            // set.
                            image = System.Drawing.Image.FromStream(ms);
                        }
                        else
                        {
                            this.PrintImage = false;
                        }
                    }
                    else
                    {
                        this.PrintImage = false;
                    }
                }
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                this.PrintImage = false;
            }
        }
        public bool LogoLoaded()
        {
            // True once the logo is ready or has been given up; EndPrint waits on this.
            return !this.PrintImage || this.image != null;
        }

        /// <summary>
        /// this function prints the receipt described by _printItems
        /// </summary>
        /// <returns>true on success, false - on error</returns>
        public virtual bool Print()
        {
            // The base class prints nothing and reports success; subclasses override Print to fill
            // the buffer between BeginPrint and EndPrint.
            return true;
        }

        public void AddPrintItem(object obj)
        {
            _printItems.Add(obj);
        }

        private void OnPrintPage(object sender, PrintPageEventArgs ev)
        {
            int cur_Y = 0;
            // Width, in characters, that an ERCdata label is padded to before the barcode is drawn
            // on the same line.
            int padLeftStr = 20;

            // Mono's printed page takes the graphics' units (hundredths of an inch) as points, so
            // a line as wide as the paper ran off the page (the amounts at its end were cut).
            if (Type.GetType("Mono.Runtime") != null)
                ev.Graphics.ScaleTransform(0.72f, 0.72f);

            // The logo goes only on the first page, which is the page drawn while currPos is still
            // 0.
            if (PrintImage && currPos == 0)
            {
                // The X offset is the paper width in inches minus the logo width in inches,
                // divided by 4, times the printer's horizontal dpi. With paperSizeWidth 280, a
                // 200-pixel logo at 100 dpi and a 203 dpi printer, that is (2.8 - 2.0) / 4 * 203 =
                // 40.6, rounded to 41.
                ev.Graphics.DrawImage(image, new Point(Convert.ToInt32((this.paperSizeWidth / 100f - (image.Width / image.HorizontalResolution)) / 4 * printerResolutionX), 0));
                // Text starts one font line below the logo, with 20 more units when the logo is
                // taller than 45.
                cur_Y = image.Height + _printFont.Height;
                if (image.Height > 45)
                {
                    cur_Y += 20;
                }
            }

            int lineIndex = currPos;
            for (; lineIndex < Math.Min(maxLines + currPos, _text.Count); lineIndex++)
            {
                string currentLine = _text[lineIndex];

                if (currentLine.Contains("%CustomerSignature%"))
                {
                    // Signature images are used in order, one per placeholder line. Once all are
                    // used, further placeholder lines draw nothing and take no height, and the
                    // placeholder text itself is never printed.
                    if (customerSignature != null && customerSignature.Length > customerSignatureIndex)
                    {
                        System.Drawing.Image image = customerSignature[customerSignatureIndex];
                        customerSignatureIndex++;

                        var loc = new System.Drawing.Rectangle()
                        {
                            X = _printFont.Height,
                            Y = cur_Y,
                            Width = image.Size.Width,
                            Height = image.Height
                        };

                        ev.Graphics.DrawImage(image, loc);
                        cur_Y += image.Height;
                    }
                }
                else if (currentLine.Contains("%BarCode%") && !string.IsNullOrEmpty(TransactionID))
                {
                    System.Drawing.Font font = new System.Drawing.Font("MRV Code39S", 11.0f);
                    // The transaction ID is left-padded with '=' to at least 8 characters and put
                    // in brackets, so "1234" becomes "[====1234]". Without a TransactionID, the
                    // line falls through to the later checks.
                    string text = "[" + TransactionID.PadLeft(8, '=') + "]";
                    var textSize = ev.Graphics.MeasureString(text, font);

                    // The barcode starts half a text line higher and is centered in the printable
                    // width. Afterwards the cursor moves down by the barcode's height plus that
                    // half line.
                    cur_Y -= _printFont.Height / 2;
                    ev.Graphics.DrawString(
                    text,
                    font,
                    Brushes.Black,
                    (int)(ev.PageSettings.PrintableArea.Width - textSize.Width) / 2,
                    cur_Y,
                    new StringFormat());

                    cur_Y += (int)textSize.Height + _printFont.Height / 2;
                }
                else if (currentLine.Contains("%BarLabel%"))
                {
                    System.Drawing.Font font = new System.Drawing.Font("MRV Code39S", 11.0f);
                    // The text left after removing the placeholder is bracketed and drawn with the
                    // same font and centering as the transaction barcode.
                    string text = "[" + currentLine.Replace("%BarLabel%", "") + "]";
                    var textSize = ev.Graphics.MeasureString(text, font);

                    cur_Y -= _printFont.Height / 2;
                    ev.Graphics.DrawString(
                    text,
                    font,
                    Brushes.Black,
                    (int)(ev.PageSettings.PrintableArea.Width - textSize.Width) / 2,
                    cur_Y,
                    new StringFormat());
                    cur_Y += (int)textSize.Height + _printFont.Height / 2;
                }
                else if (currentLine.Contains("ERCdata="))
                {
                    System.Drawing.Font font = new System.Drawing.Font("Code 128", 32);
                    var indexOfErcData = currentLine.IndexOf("ERCdata=");
                    // The line splits at ERCdata=. The trimmed part before it is printed at the
                    // left as a label in the receipt font, and the part after it is drawn as a
                    // Code 128 barcode on the same line.
                    string label = currentLine.Substring(0, indexOfErcData).Trim();
                    string text = currentLine.Substring(indexOfErcData).Replace("ERCdata=", "");
                    var textSize = ev.Graphics.MeasureString(text, font);

                    // By operator precedence, this moves the cursor up by half the font height
                    // minus 10.
                    cur_Y -= _printFont.Height / 2 - 10;
                    ev.Graphics.DrawString(label.PadRight(padLeftStr, ' '), _printFont, Brushes.Black, 0, cur_Y, new StringFormat());
                    this.PrintEmpty();

                    // Lines containing #: draw the barcode 27.5 units right of center, because 55
                    // is taken off the measured width before halving.
                    if (currentLine.Contains("#:"))
                    {
                        ev.Graphics.DrawString(text,
                            font,
                            Brushes.Black,
                            (int)(ev.PageSettings.PrintableArea.Width - (textSize.Width - 55)) / 2,
                            cur_Y,
                            new StringFormat());
                    }
                    else
                    {
                        ev.Graphics.DrawString(
                            text,
                            font,
                            Brushes.Black,
                            (int)(ev.PageSettings.PrintableArea.Width - textSize.Width) / 2,
                            cur_Y,
                            new StringFormat());
                    }

                    cur_Y += (int)textSize.Height + _printFont.Height / 2;
                }
                else
                {
                    // Ordinary lines are drawn at the left edge and advance the cursor by one font
                    // height.
                    ev.Graphics.DrawString(currentLine, _printFont, Brushes.Black, 0, cur_Y, new StringFormat());
                    cur_Y += _printFont.Height;
                }
            }
            // Another page is requested while lines remain, and currPos keeps the place for the
            // next PrintPage call.
            ev.HasMorePages = lineIndex < _text.Count;
            currPos = lineIndex;
        }

        /// <summary>
        /// Splits Text into lines not longer than LineWidth, breaking at spaces and cutting words longer than LineWidth. Example: string[] StringArray=PrepareText("123",2);
        /// </summary>
        /// <param name="Text">Text to split; line breaks start new lines</param>
        /// <param name="LineWidth">Maximum line width in characters</param>
        /// <param name="omitEmptyLines">Skip empty lines</param>
        /// <returns>Returns array with the lines</returns>
        public static string[] PrepareText(string Text, int LineWidth, bool omitEmptyLines = false)
        {
            // A zero width returns no lines, which also keeps the divisions below from dividing by
            // zero.
            if (LineWidth == 0)
                return new string[] { };

            System.Collections.ArrayList lines = new System.Collections.ArrayList(); //final receipt's list
            // After \r\n becomes \n, splitting on both characters makes every remaining line break
            // start a new source line.
            Text = Text.Replace("\r\n", "\n");
            foreach (string LString in Text.Split(new char[] { '\r', '\n' }))
            {
                string[] Words = LString.Split(' ');
                ArrayList croppedStrings = new ArrayList();
                //1st part. cut string if needed
                for (int i = 0; i < Words.Length; i++)
                {
                    // Words that fit get a trailing space. Longer words are cut into
                    // LineWidth-long chunks with no space, so "123" at width 2 gives "12" and "3".
                    if (Words[i].Length <= LineWidth)
                    {
                        //leave as is
                        croppedStrings.Add(Words[i] + ' ');
                    }
                    else
                    {
                        //word is longer than LineWidth - cut it into parts with length of {LineWidth}
                        for (int k = 0; k <= Words[i].Length / LineWidth; k++)
                        {
                            if (Words[i].Length <= ((k + 1) * LineWidth))
                            {
                                croppedStrings.Add(Words[i].Substring(k * LineWidth));
                            }
                            else
                            {
                                croppedStrings.Add(Words[i].Substring(k * LineWidth, LineWidth));
                            }
                        }
                    }
                }

                //2nd part. now we have strings wit words remaned and others cut to fit
                //+ concatenate them in new strings
                string currentString = "";
                for (int i = 0; i < croppedStrings.Count; i++)
                {
                    // The extra 1 means a piece joins only if one more character would still fit,
                    // and trailing spaces count. So "ab cd ef" at width 6 gives "ab ", "cd " and
                    // "ef ", each on its own line, because 3 + 3 + 1 = 7 > 6.
                    if ((currentString.Length + croppedStrings[i].ToString().Length + 1) <= LineWidth)
                    {
                        currentString += croppedStrings[i];   //concatenate to long string
                    }
                    else
                    {
                        //відфільтрували всі порожні рядки
                        if (!string.IsNullOrEmpty(currentString))
                            lines.Add(currentString);
                        // A full line is flushed only when it is not empty, and the piece that did
                        // not fit then starts the next line.
                        currentString = "";
                        currentString += croppedStrings[i];   //begin a new string and concatenate words with it
                    }
                }

                // The last line of each source line is added unless omitEmptyLines is set and that
                // line is empty.
                if (!omitEmptyLines || !string.IsNullOrEmpty(currentString))
                    lines.Add(currentString);
            }

            return (string[])lines.ToArray(typeof(string));
        }

        /// <summary>
        /// Print a line, aligning it to left
        /// </summary>
        /// <param name="Text">Line text</param>
        /// <param name="LineWidth">Width of line in character symbols</param>
        /// <returns>Formatted line</returns>
        public static string FormatStringLeft(string Text, int LineWidth)
        {
            string Line = String.Empty;
            // Text longer than the width is cut to it; otherwise it is padded with spaces on the
            // right to exactly LineWidth.
            if (Text.Length > LineWidth)
                Line = Text.Substring(0, LineWidth);
            else
                Line = Text.PadRight(LineWidth, ' ');
            return Line;
        }

        /// <summary>
        /// Print a line, aligning it to right
        /// </summary>
        /// <param name="Text">Line text</param>
        /// <param name="LineWidth">Width of line in character symbols</param>
        /// <returns>Formatted line</returns>
        public static string FormatStringRight(string Text, int LineWidth)
        {
            string Line = String.Empty;
            // Text is cut to LineWidth, or padded on the left so that it ends at the right edge.
            if (Text.Length > LineWidth)
                Line = Text.Substring(0, LineWidth);
            else
                Line = Text.PadLeft(LineWidth, ' ');
            return Line;
        }

        /// <summary>
        /// Print a line, aligning it to center
        /// </summary>
        /// <param name="Text">Line text</param>
        /// <param name="LineWidth">Width of line in character symbols</param>
        /// <returns>Formatted line</returns>
        public static string FormatStringCenter(string Text, int LineWidth)
        {
            string Line = String.Empty;
            // Centered text gets only left padding, to a total length of (LineWidth + length) / 2.
            // With width 40 and "Test Page" (9 characters) that is 24: 15 spaces, then the text,
            // with nothing to its right.
            if (Text.Length > LineWidth)
                Line = Text.Substring(0, LineWidth);
            else
                Line = Text.PadLeft((LineWidth + Text.Length) / 2);
            return Line;
        }

        /// <summary>
        /// Print a line with the given alignment
        /// </summary>
        /// <param name="Text">Line text</param>
        /// <param name="LineWidth">Width of line in character symbols</param>
        /// <returns>Formatted line</returns>
        public static string FormatString(string Text, int LineWidth, PrinterAlignment Alignment)
        {
            switch (Alignment)
            {
                case PrinterAlignment.Left:
                    return FormatStringLeft(Text, LineWidth);
                case PrinterAlignment.Right:
                    return FormatStringRight(Text, LineWidth);
                case PrinterAlignment.Center:
                    return FormatStringCenter(Text, LineWidth);
                // An alignment not handled here prints as an empty line.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Format credit card number: trims surrounding spaces
        /// </summary>
        /// <param name="sCCN"></param>
        /// <returns></returns>
        public static string FormatCreditCardNumber(string sCCN)
        {
            return sCCN.Trim();
        }

        /// <summary>
        /// Identify the exact type of a credit card
        /// </summary>
        /// <param name="sCCN">Credit Card Number</param>
        /// <returns>Association </returns>
        public static string IdentifyCreditCardType(string sCCN)
        {
            // Prefixes are tested in order and the first match wins, so a number starting with 4
            // is VISA whatever follows. A number shorter than a prefix still being tested throws
            // from Substring, and an empty string throws at sCCN[0]. Non-digits in the first four
            // characters throw from Convert.ToInt32 if that check is reached. For example, 3530...
            // matches none of the earlier prefixes, falls in 3528 to 3589 and gives JCB.
            if (sCCN[0] == '4') // must begin with 4
                return "VISA";
            else if (sCCN.Substring(0, 2) == "34" || sCCN.Substring(0, 2) == "37") // must begin with 34 or 37
                return "AMEX";
            else if (sCCN.Substring(0, 2) == "51" || sCCN.Substring(0, 2) == "52" || sCCN.Substring(0, 2) == "53" || sCCN.Substring(0, 2) == "54" || sCCN.Substring(0, 2) == "55" || sCCN.Substring(0, 2) == "56" || sCCN.Substring(0, 2) == "57") // must begin with 51 to 57
                return "MasterCard";
            else if (sCCN.Substring(0, 4) == "6011") // must begin with 6011
                return "DISCOVER";
            else if (sCCN.Substring(0, 3) == "300" || sCCN.Substring(0, 3) == "301" || sCCN.Substring(0, 3) == "302" || sCCN.Substring(0, 3) == "303" || sCCN.Substring(0, 3) == "304" || sCCN.Substring(0, 3) == "305" || sCCN.Substring(0, 2) == "36" || sCCN.Substring(0, 2) == "38") // must begin with 300,301,302,303,304,305, 36 or 38
                return "Diners Club";
            else if ((Convert.ToInt32(sCCN.Substring(0, 4)) >= 3528) && (Convert.ToInt32(sCCN.Substring(0, 4)) <= 3589)) // must begin with 3528 to 3589
                return "JCB";
            else // invalid card type
                return "";
        }
    }
}
