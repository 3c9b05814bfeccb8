/*
 * Base class for receipt printers that write raw control bytes and text straight to a port. Open
 * takes the port name from configuration, runs mode.com first for COM ports and opens the port
 * with CreateFileA. It wraps the handle in a FileStream, then ResetPrinter sends setup bytes and
 * splits DeviceMode into dev_mode. The line, barcode and cut methods write the byte signals held
 * by POSPrinterInfo around the text, and makeMultiLine splits text into column-sized pieces for
 * the PrintLongText methods. Store, transaction, customer and card details are set through
 * properties before a subclass's PrintReceipt override reads them. The calls must run in the order
 * constructor, Open, printing, Close, because every write goes through the stream that Open
 * creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using WirelessClient;
using System.Diagnostics;
using WW.Common.Data;

namespace QUAVIRA.OPOS {

    public class GenericPosPrinterBase : PosLocalizer
	{
		//FillValues for opening Port
		public const int CREATE_NEW			= 1;
		public const int CREATE_ALWAYS		= 2;
		/// <summary>
		/// These are the Win32 creation disposition values; Open passes a literal 3 in that
		/// position, which matches OPEN_EXISTING.
		/// </summary>
		public const int OPEN_EXISTING		= 3;
		public const int OPEN_ALWAYS		= 4;
		public const int TRUNCATE_EXISTING	= 5;

		//Variables for Port and Buffers
		protected FileStream stream;
		/// <summary>
		/// Holds a nonzero value only after Open has obtained a valid handle, and CheckHealth
		/// reports its state from this field.
		/// </summary>
		protected IntPtr handle;
		protected IntPtr nullPtr;
        /// <summary>
        /// Scratch buffer shared by ResetPrinter and PrintLine, which overwrite it on each call.
        /// </summary>
        protected byte[] bytes;
        protected POSPrinterInfo oPOSPrinterInfo;
		/// <summary>
		/// Each entry is one string of the form ID^description^amount, built by addItem.
		/// </summary>
		protected ArrayList items;
        /// <summary>
        /// Set only after ResetPrinter's first write succeeds, and null before that; PrintBarCode
        /// and subclasses read its Length and throw while it is null.
        /// </summary>
        protected string[] dev_mode;
		protected bool bVoided;
		protected DateTimeOffset dtTransaction;
        private bool verifiedByPin;

        /// <summary>
        /// The ANSI CreateFile entry point; on failure it returns INVALID_HANDLE_VALUE, which is
        /// -1, and Open checks for that value.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "CreateFileA")]
		protected static extern IntPtr CreateFileA([MarshalAs(UnmanagedType.LPStr)] string lpFileName, UInt32 dwDesiredAccess, UInt32 dwShareMode, IntPtr lpSecurityAttributes, UInt32 dwCreationDisposition, UInt32 dwFlagsAndAttributes, IntPtr hTemplateFile);
		[DllImport("Kernel32.dll", EntryPoint = "GetLastError")]
		protected static extern UInt32 GetLastError();

		protected string vRegisterID		= "";
		protected string vTransactionID		= "";
		protected string vCashier			= "";
		protected string vCompanyName		= "";
		protected string vStoreName			= "";
		protected string vStoreAddress		= "";
		protected string vStoreCity			= "";
		protected string vStoreState		= "";
		protected string vStoreZip			= "";
		protected string vStorePhone		= "";
		protected string vStoreFax			= "";
        protected string checkNumber        = "";
        protected string giftCardNumber     = "";
        /// <summary>
        /// entry Type for the Credit card
        /// </summary>
        protected string vCreditEnterType = "";

        protected string vTotal				= "";

        private string appLabel = "";
        private string appName = "";
        private string cardPlan = "";
        private string aid = "";
        private string tvrARQC = "";

        private string cvmIndicator = "";
        private string arqc = "";
        private string tvrTcAcc = "";
        private string tcAcc = "";
        private string customerRefNumber = string.Empty;
        private string customerPhone = string.Empty;
        private string customerAddress = string.Empty;

        /// <summary>
        /// One entry per card used in the transaction, each holding its own status, response code
        /// and EMV rows.
        /// </summary>
        public List<CardData> Cards = new List<CardData>();

		/// <summary>
		/// Only builds the printer description and the item list; no port is opened until Open is
		/// called.
		/// </summary>
		public GenericPosPrinterBase(string sPOSPrinterName)
		{
            oPOSPrinterInfo = new POSPrinterInfo(sPOSPrinterName);
			items = new ArrayList();
		}

        public void Open()
        {
            nullPtr = IntPtr.Zero;
            string portName = oPOSPrinterInfo.Port;
            // The configured port name replaces the one from the printer info, so the
            // configuration setting decides where output goes.
            portName = Convert.ToString(MelreVex.Wireless.Client.Config.GetConfigurationParameter("POSEquipmets.PrinterPort"));
            // The port is set up only for names beginning with COM and only when PortInfo is not
            // empty; for example "COM1" needs at least three characters to pass the Substring
            // test.
            if (portName.Length >= 3 && portName.Substring(0, 3) == "COM" && oPOSPrinterInfo.PortInfo.Length > 0)
            {
                var oProcess = new Process();
                var oStartInfo = new ProcessStartInfo("mode.com");
                oStartInfo.UseShellExecute = false;
                oStartInfo.RedirectStandardInput = false;
                oStartInfo.RedirectStandardOutput = false;
                oStartInfo.RedirectStandardError = false;
                oStartInfo.CreateNoWindow = true;
                // The port name and PortInfo are joined with no separator, so PortInfo has to
                // begin with whatever mode.com expects after the port name.
                oStartInfo.Arguments = string.Format("{0}{1}", portName, oPOSPrinterInfo.PortInfo);
                oProcess.StartInfo = oStartInfo;
                oProcess.Start();
                // The process is awaited so that the port settings are in place before CreateFileA
                // opens the port.
                oProcess.WaitForExit();
                oProcess.Dispose();
            }

            handle = CreateFileA(

                   portName,            // File Name
                         3,					// Desired Access Option
                         3,					// Share Mode
                         nullPtr,					// Do not modify
                         3,					// Create Option
                         0,					// Do not modify
                         nullPtr					// Do not modify
                         );					// if handle is NULL, Open failed

            // Success is judged by the returned handle; on failure handle
            // is zeroed and stream stays null, so ResetPrinter's write throws and is logged, and
            // CheckHealth returns false.
            if (handle != IntPtr.Zero && handle != new IntPtr(-1))
            {
                // With ownsHandle set to true the stream owns the handle, so closing the stream
                // also closes the port; writes are buffered in 1024 bytes until a Flush.
                stream = new FileStream(handle, FileAccess.ReadWrite, true, 1024, false);
            }
            else
            {
                handle = IntPtr.Zero;
            }

            ResetPrinter();
        }

        protected void ResetPrinter()
        {
            try
            {
                // This fixed sequence is the first thing written; when Open failed the stream is
                // null, the write throws, the catch logs it, and the remaining steps, including
                // setting dev_mode, are skipped.
                byte[] tmpBytes = new byte[] { 0x1B, 0x40, 0x00 };

                stream.Write(tmpBytes, 0, tmpBytes.Length);
                stream.Flush();
                // DeviceMode is expected as "mode,width", for example "Star,Narrow"; any other
                // number of comma-separated parts falls back to Epson and Wide.
                dev_mode = oPOSPrinterInfo.DeviceMode.Split(new char[] { ',' });
                string sDevMode, sDevWide;
                if (dev_mode.Length == 2)
                {
                    sDevMode = dev_mode[0];
                    sDevWide = dev_mode[1];
                }
                else
                {
                    sDevMode = "Epson";
                    sDevWide = "Wide";
                }
                // Both Epson and Star send the PrintingArea bytes, whatever the width value is;
                // other modes send no printing area at all.
                if ((sDevMode == "Epson"))
                {
                    if (sDevWide == "Narrow")
                    {
                        tmpBytes = oPOSPrinterInfo.PrintingArea;
                    }
                    else
                    {
                        tmpBytes = oPOSPrinterInfo.PrintingArea;
                    }
                    stream.Write(tmpBytes, 0, tmpBytes.Length);
                    stream.Flush();
                }
                else if (sDevMode == "Star")
                {
                    tmpBytes = oPOSPrinterInfo.PrintingArea;
                    stream.Write(tmpBytes, 0, tmpBytes.Length);
                    stream.Flush();
                }
                bytes = oPOSPrinterInfo.SetCodePageSignal;
                // The code page signal is optional and is not flushed here, so it goes out
                // together with the next write that calls Flush.
                if (bytes != null)
                {
                        stream.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception ex)
			{
                // Any failure is only logged, so Open returns normally and the caller has to use
                // CheckHealth to learn whether the port is usable.
                ApplicationClient.WriteExceptionToLog(ex);
			}
        }
		
		public void Close()
		{
			// Needs the stream from a successful Open; because the stream owns the handle, this
			// also closes the port.
			stream.Close();
		}

		public void Cut()
		{
            // The cut bytes are written and flushed at once, so anything still buffered reaches
            // the printer before the cut.
            byte[] message = oPOSPrinterInfo.CutSignal;
			stream.Write(message, 0, message.Length);
			stream.Flush();
		}

		/// <summary>
		/// Writes the barcode centered: the height signal is sent only in Epson mode, then the
		/// barcode command, the data and a terminator byte for the mode, then the same text again
		/// as a human-readable line, and finally left alignment is restored.
		/// </summary>
		public void PrintBarCode(string sBarCode)
		{
            string sDevMode;
            // Any mode other than Epson, including an unknown one, takes the Star path below and
            // gets the Star terminator.
            if (dev_mode.Length == 2)
                sDevMode = dev_mode[0];
            else
                sDevMode = "Epson";

            byte[] message = oPOSPrinterInfo.AlignCenterSignal; stream.Write(message, 0, message.Length);
            if (sDevMode == "Epson")
            {
                message = oPOSPrinterInfo.BarCodeHeightSignal; stream.Write(message, 0, message.Length);
            }
            message = oPOSPrinterInfo.BarCodeSignal; stream.Write(message, 0, message.Length);
			// Encoding.ASCII turns each character outside ASCII into '?', so the barcode data
			// should be plain ASCII.
			byte[] barcode = System.Text.Encoding.ASCII.GetBytes(sBarCode);
            stream.Write(barcode, 0, barcode.Length);
            if (sDevMode == "Epson")
                stream.Write(new byte[] { 0x00 }, 0, 1); // needed for Epson
            else
                stream.Write(new byte[] { 0x1E }, 0, 1); // needed for Star
            message = oPOSPrinterInfo.NewLineSignal; stream.Write(message, 0, message.Length);
            stream.Write(barcode, 0, barcode.Length);
			message = oPOSPrinterInfo.NewLineSignal; stream.Write(message, 0, message.Length);
            message = oPOSPrinterInfo.AlignLeftSignal; stream.Write(message, 0, message.Length);
			stream.Flush();
		}

        public bool CheckHealth()
        {
            // Reports only whether Open obtained a handle; it sends nothing to the printer and
            // does not check the device state.
            if (handle != IntPtr.Zero)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The base version prints nothing; subclasses override it to lay out their own receipt.
        /// </summary>
        public virtual void PrintReceipt()
        {

        }

		public void addItem(string ID, string description, string amount)
		{
			// Fields are joined with '^' without escaping, so a '^' inside a field cannot be told
			// apart from the separator.
			items.Add(ID + "^" + description + "^" + amount);
		}

        protected void PrintLine(string sLine, string sAlign)
        {
            // Each line is written as font signal, alignment signal, text bytes and newline, then
            // flushed, so every line reaches the port as soon as it is printed.
            byte[] tmpBytes = oPOSPrinterInfo.FontSignal;
            stream.Write(tmpBytes, 0, tmpBytes.Length);
            // An empty string and "L" both mean left; any value other than L, R or C leaves
            // tmpBytes holding the font signal, which is then written a second time in place of an
            // alignment.
            if (sAlign == "" || sAlign == "L")
            {
                tmpBytes = oPOSPrinterInfo.AlignLeftSignal;
            }
            if (sAlign == "R")
            {
                tmpBytes = oPOSPrinterInfo.AlignRightSignal;
            }
            if (sAlign == "C")
            {
                tmpBytes = oPOSPrinterInfo.AlignCenterSignal;
            }
            stream.Write(tmpBytes, 0, tmpBytes.Length);
            tmpBytes = oPOSPrinterInfo.NewLineSignal;
            // The text is turned into bytes by the printer info's own conversion, and the result
            // replaces the shared bytes field.
            bytes = oPOSPrinterInfo.GetStringToPOSLocatedBytes(sLine);
            stream.Write(bytes, 0, bytes.Length);
            stream.Write(tmpBytes, 0, tmpBytes.Length);
            stream.Flush();
        }

        protected void PrintLongText(string longString, int iPad1, string value, int iPad2)
        {
            // The long text fills a right-aligned column of iPad1 characters with the value
            // right-aligned in iPad2 after it; only the first wrapped piece carries the value, and
            // later pieces get a blank value column.
            if (longString.Length > iPad1)
            {
                // With iPad1 at zero and non-empty text, makeMultiLine returns an empty array and
                // strings[0] throws, so iPad1 must be positive here.
                string[] strings = makeMultiLine(longString, iPad1);
                PrintLine(strings[0].PadLeft(iPad1) + value.PadLeft(iPad2), "L");
                for (int i = 1; i < strings.GetLength(0); i++)
                {
                    string nextString = strings[i];
                    PrintLine(nextString.PadLeft(iPad1) + "".PadLeft(iPad2), "L");
                }
            }
            else
            {
                PrintLine(longString.PadLeft(iPad1) + value.PadLeft(iPad2), "L");
            }
        }

        protected void PrintLongText2(string value, int iPad1, string longString, int iPad2)
        {
            // Mirrors PrintLongText but wraps the right-hand column and prints right-aligned;
            // continuation lines get a blank left column iPad1 wide.
            if (longString.Length > iPad2)
            {
                string[] strings = makeMultiLine(longString, iPad2);
                PrintLine(value.PadLeft(iPad1) + strings[0].PadLeft(iPad2), "R");
                for (int i = 1; i < strings.GetLength(0); i++)
                {
                    string nextString = strings[i];
                    PrintLine("".PadLeft(iPad1) + nextString.PadLeft(iPad2), "R");
                }
            }
            else
            {
                PrintLine(value.PadLeft(iPad1) + longString.PadLeft(iPad2), "R");
            }
        }

        /// <summary>
        /// Splits at CR, LF or CRLF first, then by spaces, and cuts any word longer than
        /// charsPerLine into pieces of charsPerLine characters; words that fit keep one trailing
        /// space.
        /// </summary>
        protected string[] makeMultiLine(string str, int charsPerLine)
        {

            if (charsPerLine == 0)
            {
                return new string[0];
            }
            // this function will break a string into mutliple lines not only by the delimiter 
            // but also in between words as well

            // 1. break the string into words
            // 2. split words longer than a line into line-sized segments
            // 3. if the total char is greater than max len then create a new fragment
            ArrayList arr = new ArrayList();

            // CRLF is merged to LF first so that one Windows line break gives one split and not an
            // extra empty line.
            str = str.Replace("\r\n", "\n"); ;

            foreach (string line in str.Split(new char[] { '\r', '\n' }))
            {
                string[] words = line.Split(new char[] { ' ' });
                ArrayList wordList = new ArrayList();
                for (int i = 0; i < words.Length; i++)
                {
                    if (words[i].Length <= charsPerLine)
                    {
                        wordList.Add(words[i] + " ");
                    }
                    else
                    {
                        // A 25-character word with charsPerLine 10 gives wordSegements 2, so the
                        // loop makes the pieces 0-9, 10-19 and 20-24; these pieces get no trailing
                        // space.
                        int wordSegements = words[i].Length / charsPerLine;
                        for (int j = 0; j <= wordSegements; j++)
                        {
                            if (words[i].Length <= (j + 1) * charsPerLine)
                            {
                                wordList.Add(words[i].Substring(j * charsPerLine));
                            }
                            else
                            {
                                wordList.Add(words[i].Substring(j * charsPerLine, charsPerLine));
                            }

                        }
                    }
                }

                string newStr = "";
                for (int i = 0; i < wordList.Count; i++)
                {
                    // The stored word already ends in a space, and one more is counted on top;
                    // with width 10, "Extra large coffee" gives "Extra ", "large " and "coffee ",
                    // because 6 + 6 + 1 = 13 is more than 10.
                    if (newStr.Length == 0 || newStr.Length + wordList[i].ToString().Length + 1 <= charsPerLine)
                    {
                        // if it is short enough just keep it in
                        newStr += wordList[i].ToString();
                    }
                    else
                    {
                        arr.Add(newStr);
                        newStr = "";
                        newStr += wordList[i].ToString();
                    }
                }
                // The last piece of every input line is added even when it is short, so an empty
                // input gives one piece holding a single space, and a blank line inside the text
                // also gives one.
                arr.Add(newStr);
            }
            
            return (string[])arr.ToArray(typeof(string));
        }

        protected int countLines(string str, int charsPerLine)
        {
            // Counts the pieces makeMultiLine would produce, for example 3 for "Extra large
            // coffee" at width 10; for any positive width the count is at least 1.
            return makeMultiLine(str, charsPerLine).GetLength(0);
        }

        /// <summary>
        /// Holds one card payment; some getters turn stored codes into localized labels through
        /// GetLocalizedPosLabel and leave the stored field unchanged.
        /// </summary>
        public class CardData : PosLocalizer
        {
            private string vTransactionID = "";
            private string vCreditCardNumber = "";
            private string vCreditCardType = "";
            private string vCreditCardHolder = "";
            private string vCreditCardAproval = "";
            private string vTotalCreditCardAmount = "";
            private string vCreditTranStatus = "";
            private string vCreditBankRefNumb = "";
            private string vCreditRespIsoCode = "";
            private string vCreditRespCode = "";
            /// <summary>
            /// Stays -1 until a card type is assigned.
            /// </summary>
            private int vCardType = -1;

            public List<WirelessDataSet.CardEmvDataRow> EmvData { get; set; }
            public string EntryMethod { get; set; }
            public string CurrencySymbol { get; set; }
            
            public int CardType
            {
                get { return vCardType; }
                set { vCardType = value; }
            }

            public string TransactionID
            {
                get { return vTransactionID; }
                set { vTransactionID = value; }
            }
            public string CreditCardNumber
            {
                get { return vCreditCardNumber; }
                set { vCreditCardNumber = value; }
            }
            public string CreditCardType
            {
                get
                {
                    // Only these three exact stored values are replaced by localized labels; any
                    // other type is returned as it was stored.
                    if (vCreditCardType == "Carte de crédit")
                    {
                        return GetLocalizedPosLabel("CreditCard");
                    }
                    if (vCreditCardType == "Cheque")
                    {
                        return GetLocalizedPosLabel("Chequing");
                    }
                    if (vCreditCardType == "Épargne")
                    {
                        return GetLocalizedPosLabel("Savings");
                    }
                    return vCreditCardType;
                }
                set { vCreditCardType = value; }
            }
            public string CreditCardHolder
            {
                get { return vCreditCardHolder; }
                set { vCreditCardHolder = value; }
            }
            public string CreditCardAproval
            {
                get { return vCreditCardAproval; }
                set { vCreditCardAproval = value; }
            }
            public string TotalCreditCardAmount
            {
                get { return vTotalCreditCardAmount; }
                set { vTotalCreditCardAmount = value; }
            }
            public string CreditTranStatus 
            {
                get
                {
                    // With no transaction ID, the stored status code is converted to a label on
                    // each read, and the field keeps the code; a non-numeric code becomes
                    // NotCompleted.
                    if (string.IsNullOrEmpty(TransactionID) || TransactionID =="0")
                    {
                        // Int32.TryParse writes 0 to its out value when parsing fails, so this -3
                        // is always replaced: a non-numeric or empty code shows NotApproved, and
                        // any number outside -2 to 1 shows NotCompleted.
                        int CreditTranStatus = -3;
                        Int32.TryParse(vCreditTranStatus, out CreditTranStatus);
                        string sStatus = GetLocalizedPosLabel("NotCompleted");
                        if (CreditTranStatus == -2) sStatus = GetLocalizedPosLabel("Cancelled");
                        else if (CreditTranStatus == -1) sStatus = GetLocalizedPosLabel("NotCompleted");
                        else if (CreditTranStatus == 0) sStatus = GetLocalizedPosLabel("NotApproved");
                        else if (CreditTranStatus == 1) sStatus = GetLocalizedPosLabel("Approved");
                        return sStatus;
                    }
                    return vCreditTranStatus;
                }
                set { vCreditTranStatus = value; }
            }
            public string CreditBankRefNumb
            {
                get { return vCreditBankRefNumb; }
                set { vCreditBankRefNumb = value; }
            }
            public string CreditRespCode
            {
                get { return vCreditRespCode; }
                set { vCreditRespCode = value; }
            }
            public string CreditRespIsoCode
            {
                get { return vCreditRespIsoCode; }
                set { vCreditRespIsoCode = value; }
            }
            public bool IsResponseCodeApproved
            {
                get
                {
                    int code = -1;
                    // An empty code keeps -1 and a non-numeric one is reset to -1; a code counts
                    // as approved only from 0 to 49, so "027" gives true and "050" gives false.
                    if (!string.IsNullOrEmpty(CreditRespCode) && !int.TryParse(CreditRespCode, out code))
                        code = -1;
                    return code >= 0 && code < 50;
                }
            }

            public string EMVSupplementalData3()
            {
                string toReturn = string.Empty;
                // Only the exact codes "990" and "991" produce text; every other code gives an
                // empty string.
                if (CreditRespCode == "990")
                {
                    toReturn = GetLocalizedPosLabel("EMVSD_990");
                }
                else if (CreditRespCode == "991")
                {
                    toReturn = GetLocalizedPosLabel("EMVSD_991");
                }
                return toReturn;
            }

        }

        public string EMVSupplementalData1()
        {
            string toReturn = string.Empty;
            // Q, F and G each select their own label; because Q is neither F nor G, the later test
            // does not overwrite it, and any other entry type gives an empty string.
            if (CreditEnterType == "Q")
            {
                toReturn = GetLocalizedPosLabel("EMVSD_Q");
            }

            if (CreditEnterType == "F")
            {
                toReturn = GetLocalizedPosLabel("EMVSD_F");
            }
            else if (CreditEnterType == "G")
            {
                toReturn = GetLocalizedPosLabel("EMVSD_G");
            }
            return toReturn;
        }

        public string EMVSupplementalData2()
        {
            string toReturn = string.Empty;
            // Indicator P or B gives the PIN label; any other value gives an empty string.
            if (CvmIndicator == "P" || CvmIndicator == "B")
            {
                toReturn = GetLocalizedPosLabel("EMVSD_PIN");
            }
            return toReturn;
        }

        public string ARQC { get { return this.arqc; } set { this.arqc = value; } }

        public string TvrTcAcc { get { return this.tvrTcAcc; } set { this.tvrTcAcc = value; } }

        public string TcAcc { get { return this.tcAcc; } set { this.tcAcc = value; } }

        public string CvmIndicator { get { return this.cvmIndicator; } set { this.cvmIndicator = value; } }

        public string AppLabel
        {
            get
            {
                // For entry types F and G the result is always empty; for every other type the
                // first non-empty value of AppName, the stored label and CardPlan wins, so a value
                // set here may be hidden by AppName.
                if (this.CreditEnterType != "F" && CreditEnterType != "G") // swiped
                {
                    if (!string.IsNullOrEmpty(this.AppName))
                        return this.AppName;
                    if (!string.IsNullOrEmpty(appLabel))
                        return appLabel;
                    if (!string.IsNullOrEmpty(this.CardPlan))
                        return this.CardPlan;
                    return String.Empty;
                }
                return String.Empty;
            }
            set { this.appLabel = value; }
        }

        public string AppLabelCaption
        {
            get
            {
                // Uses the same order as AppLabel, so the caption always names the field whose
                // value AppLabel returned.
                if (this.CreditEnterType != "F" && CreditEnterType != "G") // swiped
                {
                    if (!string.IsNullOrEmpty(this.AppName))
                        return GetLocalizedPosLabel("AppName");
                    if (!string.IsNullOrEmpty(appLabel))
                        return GetLocalizedPosLabel("AppLabel");
                    if (!string.IsNullOrEmpty(this.CardPlan))
                        return GetLocalizedPosLabel("CardPlan");
                    return String.Empty;
                }
                return String.Empty;
            }
        }
        

        /// <summary>
        /// Applies to the receipt as a whole and is kept apart from each CardData's own
        /// CurrencySymbol.
        /// </summary>
        public string CurrencySymbol { get; set; }
        public string AppName { get { return this.appName; } set { this.appName = value; } }
        
        public string CardPlan { get { return this.cardPlan; } set { this.cardPlan = value; } }

        public string Aid { get { return this.aid; } set { this.aid = value; } }

        public string TvrARQC { get { return this.tvrARQC; } set { this.tvrARQC = value; } }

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
        public string RegisterID
		{
			get {return vRegisterID;}
			set {vRegisterID=value;}
		}
		public string TransactionID
		{
			get {return vTransactionID;}
			set {vTransactionID=value;}
		}
		public string Cashier
		{
			get {return vCashier;}
			set {vCashier=value;}
		}
		public string CompanyName
		{
			get {return vCompanyName;}
			set {vCompanyName=value;}
		}
		public string StoreName
		{
			get {return vStoreName;}
			set {vStoreName=value;}
		}
		public string StoreAddress
		{
			get {return vStoreAddress;}
			set {vStoreAddress=value;}
		}
		public string StoreCity
		{
			get {return vStoreCity;}
			set {vStoreCity=value;}
		}
		public string StoreState
		{
			get {return vStoreState;}
			set {vStoreState=value;}
		}
		public string StoreZip
		{
			get {return vStoreZip;}
			set {vStoreZip=value;}
		}
		public string StorePhone
		{
			get {return vStorePhone;}
			// Only a 10-character value is accepted and formatted, e.g. "5551234567" becomes
			// "(555) 123-4567"; other lengths leave the previous value in place, and null throws
			// on Length.
			set {if	(value.Length == 10)
					vStorePhone = "(" + value.Substring(0, 3) + ") " + 
							      value.Substring(3, 3) + "-" + 
								  value.Substring(6, 4);}
		}
		public string StoreFax
		{
			get {return vStoreFax;}
			// Same rule as StorePhone: only a 10-character value is stored, formatted as "(555)
			// 123-4567", and any other length is ignored.
			set {if	(value.Length == 10)
					vStoreFax = "(" + value.Substring(0, 3) + ") " + 
									value.Substring(3, 3) + "-" + 
									value.Substring(6, 4);}
		}
		
		public DateTimeOffset TransactionDateTime
		{
			// Holds the default DateTimeOffset until a value is assigned.
			get {return dtTransaction;}
			set {dtTransaction = value;}
		}
		public bool Voided
		{
			get {return bVoided;}
			set {bVoided = value;}
		}
		public string Total
		{
			get {return vTotal;}
			set {vTotal = value;}
        }

        public string CreditEnterType
        {
            get { return vCreditEnterType; }
            set { vCreditEnterType = value; }
        }

        public string CustomerRefNumber
        {
            get { return customerRefNumber; }
            set { customerRefNumber = value; }
        }

        public string CustomerPhone
        {
            get { return customerPhone; }
            set
            {
                // As with the store numbers, only a 10-character value is formatted and stored,
                // and any other length keeps the previous customer phone.
                if (value.Length == 10)
                    customerPhone = "(" + value.Substring(0, 3) + ") " + value.Substring(3, 3) + "-" + value.Substring(6, 4);
            }
        }

        public string CustomerAddress
        {
            get { return customerAddress; }
            set { customerAddress = value; }
        }
	}
}
