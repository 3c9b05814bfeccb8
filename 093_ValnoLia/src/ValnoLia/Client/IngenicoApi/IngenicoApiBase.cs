/*
 * Base class for the Ingenico terminal APIs. It keeps the card and transaction state for one
 * payment, parses the device's FS-separated "prefix+tag:length:value" records into EMV tag tuples,
 * and from them derives track 2, the PIN block fields and the cardholder-verification flags.
 * OnAc2Received turns a device reply into CardResponse and signals ResponseWaitHandle, which
 * WaitResponse blocks on for up to 15 seconds. Derived classes supply the transport through the
 * abstract and virtual hooks (SendOffline, ClosePort, CancelAndClearQueue, ProcessCardData). A
 * static map loaded once from PinData.txt can replace PIN blocks for listed accounts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ValnoLia.Client.IngenicoApi.Interfaces;
using ValnoLia.Client.IngenicoECR.Utils;
using ValnoLia.Common;
using RALDATIA.Helper;

namespace ValnoLia.Client.IngenicoApi
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public abstract class IngenicoApiBase
    {
        #region ControlsCommands

        protected const byte Ack = 0x06;
        protected const byte Nak = 0x15;
        protected const byte Stx = 0x02;
        protected const byte Etx = 0x03;
        protected const byte Fs = 0x1C;
        protected const byte Gs = 0x1D;

        /// <summary>
        /// Character forms of the separators, used with string.Split on device replies such as in
        /// OnAc2Received and ParseEmvTags.
        /// </summary>
        protected const char FsChar = (char)Fs;
        protected const char GsChar = (char)Gs;

        #endregion

        #region Commands

        /// <summary>
        /// Numeric command identifiers. SetVariableCommand has the same value as Fs, which is why
        /// ParseCommandArgs can compare raw bytes against it to find argument boundaries.
        /// </summary>
        public const int HealthStatCommand = 0x08;
        public const int OfflineCommand = 0x00;
        public const int OnlineCommand = 0x01;
        public const int SetPaymentTypeCommand = 0x04;
        public const int ResetCommand = 0x0A;
        public const int StatusCommand = 0x0B;
        public const int AmountMessage = 0x0D;
        public const int SetTransactionTypeCommand = 0x0E;
        /// <summary>
        /// Decimal identifiers combine a command number with a sub-code after the point, printed
        /// through the formats in DisplayLogFormat.
        /// </summary>
        public const decimal SetReturnTransactionType = 14.03m;
        public const decimal SoftResetCancelSigCapture = 15.1m;
        public const decimal ClearDisplayCommand = 15.8m;
        public const int SignatureRequestCommand = 0x14;
        public const int CardReadCommand = 0x17;
        public const int DisplayCustomForm = 0x18;
        public const int SetVariableCommand = 0x1C;
        public const decimal LineItemDisplay = 28.91000104m;
        public const decimal BottomLineDisplay = 28.91000120m;
        public const int GetVariableCommand = 0x1D;
        public const decimal GetVariableTrack1 = 29.00000406m;
        public const decimal GetVariableTrack2 = 29.00000407m;
        public const decimal GetVariablePinBlock = 29.00000408m;
        public const decimal GetVariableAmountOfSignatureBlocks = 29.00000712m;
        public const decimal GetVariableSignatureBlock = 29.000007m;
        public const decimal SsnInputRequest = 21.00010205m;
        public const int AuthCommand = 0x32;

        public const int UpdateScreenCommand = 0x46;

        #endregion

        #region DisplayLogFormat

        /// <summary>
        /// ShortCommandFormat prints two digits and a literal dot, so 8 becomes "08.";
        /// CommandFormat keeps one decimal and drops trailing zeros, so 15.1m gives "15.1" and
        /// 14.03m gives "14.03"; LongCommandFormat always prints eight decimals.
        /// </summary>
        protected const string ShortCommandFormat = "00'.'";
        protected const string LongCommandFormat = "00.00000000";
        protected const string OfflineCommandFormat = "00.0000";
        protected const string CommandFormat = "00.0########";

        #endregion

        #region EfrSigDispSetting

        protected const int BaseSignatureHeight = 50;
        protected const int BaseSignatureWidth = 270;
        protected const float BigSignatureScaleRatio = 2f;
        protected const int DefaultDisplayChartsWidth = 21;

        #endregion

        protected const int MaxAmountOfCommandRepeat = 3;

        protected const int DeviceNameArgOffset = 5;

        /// <summary>
        /// Shared by every instance and filled only by the static constructor; maps the account
        /// part of track 2 to a replacement 36-character PIN block used by ParsePinBlock.
        /// </summary>
        private static readonly Dictionary<string, string> _pinData = new Dictionary<string, string>();

        protected static int[] AuthResEmvTags = { 0x8a, 0x71, 0x72, 0x91, 0x9f36 };
        
        /// <summary>
        /// Capability dictionaries start empty and the wait handle starts unsignalled; it is
        /// manual-reset, so once OnAc2Received sets it, it stays signalled until Reset is called.
        /// </summary>
        protected IngenicoApiBase()
        {
            _emvTerminalCapabilitiesCredit = new Dictionary<string, TerminalCapability>();
            _emvTerminalCapabilitiesDebit = new Dictionary<string, TerminalCapability>();
            ResponseWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
        }

        /// <summary>
        /// Reads PinData.txt from the directory of the executing assembly's first module, one
        /// "key=value" pair per line. Blank lines and lines without exactly one '=' are skipped.
        /// Any exception, including a duplicate key thrown by Add, empties the whole map, so either
        /// the full file or nothing is used.
        /// </summary>
        static IngenicoApiBase()
        {
            try
            {
                string pinDataPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) ?? string.Empty, "PinData.txt");
                if (File.Exists(pinDataPath))
                {
                    string[] entries = File.ReadAllLines(pinDataPath);
                    foreach (string entry in entries)
                    {
                        if (!string.IsNullOrEmpty(entry))
                        {
                            string[] items = entry.Split('=');
                            if (items.Length == 2)
                            {
                                _pinData.Add(items[0], items[1]);
                            }
                        }
                    }
                }
            }
            catch
            {
                _pinData.Clear();
            }
        }

        #region Abstract methods

        public abstract void SendOffline();

        public abstract void SendOffline(int delayInSeconds);

        public abstract bool ValidateDevice(out string message);

        #endregion

        #region Properties & fields
        

        public bool IsPinBypassedAllowed { get; set; }

        public Action<int> SetStatus { get; set; }

        /// <summary>
        /// Backing field for TransactionType; ClearState copies it into PrevTransactionType before
        /// resetting it to Undefined.
        /// </summary>
        private TransactionType _transactionType = TransactionType.Undefined;
        protected TransactionType PrevTransactionType = TransactionType.Undefined;
        private bool _processing;

        /// <summary> Error code given from the credit card </summary>
        protected string ErrorRespCode;

        /// <summary> We have to capture account number in non-emv mode so we can store it somewhere </summary>
        protected string CardNumber = string.Empty;
        /// <summary>
        /// Card and PIN fields below are filled by ProcessEmvTags and ParsePinBlock and reset by
        /// ClearCardData.
        /// </summary>
        protected string AccountNumber;
        protected string ServiceCode;
        protected bool EmvServiceCode;

        /// <summary>
        /// Set to null, not empty, by ClearCardData.
        /// </summary>
        protected string TAKeyId;
        protected string TAEncryptedBlock;

        protected bool IsPinBypassed;
        protected bool IsUSCommonDebitMessageAdded;
        protected bool IsPinCanBeBypassed;

        protected bool AllowEmvCards;
        public bool SupportsSignatureCapture { get; protected set; }
        protected int AmountOfSignatureBlocks;
        protected bool ChipError;
        protected bool ContactlessPayment;
        protected string DeviceId;
        protected string EmvData;
        /// <summary>
        /// Incremented on a "CDIV" chip error and reset to 0 by most other error codes in
        /// OnAc2Received.
        /// </summary>
        protected int EmvFallbackCount;
        protected bool EmvIsRequiredSignature;
        protected bool NoCvm;
        /// <summary>
        /// ProcessEmvTags starts EmvIsRequiredSignature from this value, so a forced signature
        /// survives CVM parsing.
        /// </summary>
        protected bool ForceEmvIsRequiredSignature;
        protected bool EmvPayment;
        protected bool EmvToMsrFallback;
        protected bool EmvTrack2IsReady;
        public bool CardInserted { get; set; }
        protected string EncryptCounter;
        protected string Ksi;
        protected bool OfflineAfterCardRemoved;
        protected bool OnlinePin;
        protected bool HasPin;

        protected readonly Dictionary<string, TerminalCapability> _emvTerminalCapabilitiesCredit;
        protected readonly Dictionary<string, TerminalCapability> _emvTerminalCapabilitiesDebit;
        protected bool PaymentStarted;
        public bool PinPadOffline { get; set; }
        protected string Pin;
        protected bool PinDataIsReady;
        protected string PosEntryMode;
        protected EventWaitHandle ResponseWaitHandle;
        protected List<string> SignatureBlocks;
        protected string TerminalSerialNumber;
        protected string Track1;
        protected bool Track1IsReady;
        protected string Track2;
        protected string Track3;
        protected bool Track2IsReady;
        protected decimal TransactionAmount;
        protected string TransactionNumber;
        public string DeviceName;
        /// <summary>
        /// Signature capture is required only when the device supports it; a credit return or split
        /// return always requires it, an EMV flow follows the card's CVM result, and otherwise only
        /// credit payments require it.
        /// </summary>
        public bool IsRequiredSignatureCapture => SupportsSignatureCapture && (IsCreditSplitReturn() || (EmvFlowStarted ? EmvIsRequiredSignature : PaymentType == PaymentType.Credit));
        public Dictionary<string, TerminalCapability> EmvTerminalCapabilitiesCredit => _emvTerminalCapabilitiesCredit;

        public Dictionary<string, TerminalCapability> EmvTerminalCapabilitiesDebit => _emvTerminalCapabilitiesDebit;
        /// <summary>
        /// Setting Processing also calls the SetProcessing hook so derived classes can react;
        /// OnAc2Received reads it to decide whether an "ARRT" error cancels the transaction.
        /// </summary>
        public bool Processing
        {
            get => _processing;
            set
            {
                _processing = value;
                SetProcessing(value);
            }
        }
        protected virtual void SetProcessing(bool value) { }

        /// <summary> Needs to remove the card in the terminal </summary>
        public bool NeedRemoveCard { get; protected set; }
        /// <summary> In EMV Chip flow </summary>
        public bool EmvFlowStarted { get; protected set; }
        /// <summary> Payment type </summary>
        public PaymentType PaymentType { get; set; }
        /// <summary> Transaction type </summary>
        public TransactionType TransactionType
        {
            get => _transactionType;
            protected set => _transactionType = value;
        }
        /// <summary> Credit card response </summary>
        public TransactionResponse CardResponse { get; protected set; }

        /// <summary> Returns true if the port is connected </summary>
        public virtual bool IsPortOpen => true;

        #endregion

        #region Events
        

        /// <summary> Triggers when the card data has been received </summary>
        public event CardDataReceived OnCardDataReceived;

        /// <summary> Triggers when the signature has been received </summary>
        public event SignatureReceived OnSignatureReceived;

        /// <summary> Triggers when the device status has been changed </summary>
        public event DeviceStatusChanged OnDeviceStatusChange;

        /// <summary> Triggers when the transaction has been canceled </summary>
        public event TransactionCanceled OnCancel;

        public event DeviceCommandReceived OnDeviceCommandReceived;

        public event EmvFallback OnEmvFallback;

        public event SsnReceived OnSsnReceived;

        #endregion

        #region Events helpers

        /// <summary>
        /// Clears only the card data, signature, cancel and device status subscribers; the device
        /// command, EMV fallback and SSN subscribers stay attached.
        /// </summary>
        protected void ClearEvents()
        {
            OnCardDataReceived = null;
            OnSignatureReceived = null;
            OnCancel = null;
            OnDeviceStatusChange = null;
        }

        #endregion

        #region Methods

        public virtual void Dispose()
        {
        }

        public virtual bool Connect()
        {
            return true;
        }

        /// <summary>
        /// Fills terminal serial number and transaction counter from tags 9F1E and 9F36, then sets
        /// the signature, no-CVM and PIN flags. When tag 9F34 is present its first byte decides
        /// them; otherwise "D"-prefixed attribute records in the raw data are checked for a value
        /// of "1". Track 2 is rebuilt from tag 57 only if it is still empty, an online PIN block is
        /// parsed from tag 99, and the flow finishes with ProcessCardData or CancelAndClearQueue
        /// depending on whether track 2 exists.
        /// </summary>
        protected void ProcessEmvTags(List<Tuple<string, string, string>> emvTags, string[] emvCardData)
        {
            TerminalSerialNumber = string.Empty;
            Tuple<string, string, string> tag5F1Etag = emvTags.FirstOrDefault(item => item.Item1 == "9F1E");
            if (tag5F1Etag != null)
            {
                TerminalSerialNumber = tag5F1Etag.Item3;
            }
            TransactionNumber = string.Empty;
            Tuple<string, string, string> tag9F36 = emvTags.FirstOrDefault(item => item.Item1 == "9F36");
            if (tag9F36 != null)
            {
                TransactionNumber = tag9F36.Item3;
            }

            // Flags are reset before each parse, except OnlinePin, which is only ever set to true
            // here and is cleared by ClearCardData.
            EmvIsRequiredSignature = ForceEmvIsRequiredSignature;
            NoCvm = false;
            HasPin = false;
            Tuple<string, string, string> tag9F34 = emvTags.FirstOrDefault(item => item.Item1 == "9F34"); // Cardholder Verification Method result
            if (tag9F34 != null)
            {
                // Only the first byte (two hex characters) of the CVM result is used; masking with
                // 0x3F drops the top two bits, so 0x5E and 0x1E both mean signature.
                if (int.TryParse(tag9F34.Item3.Substring(0, 2), NumberStyles.HexNumber, null, out int code))
                {
                    if ((code & 0x3F) == 0x1E)
                    {
                        EmvIsRequiredSignature = true; // Signature (paper)
                    }

                    if ((code & 0x3F) == 0x1F)
                    {
                        NoCvm = true; // No CVM required
                    }

                    // Codes 0x01 through 0x05 count as PIN; 0x02 sets both HasPin and OnlinePin.
                    if ((code & 0x3F) >= 0x01 && (code & 0x3F) <= 0x05)
                    {
                        HasPin = true; // PIN verification
                    }

                    if ((code & 0x3F) == 0x02)
                    {
                        OnlinePin = true; // Online PIN
                    }
                }
            }
            else
            {
                var tag4F4Attributes = emvCardData.FirstOrDefault(x => x.StartsWith("D101B"));
                if (tag4F4Attributes != null)
                {
                    // Record layout is "prefix+tag:length:value", so the third field without its
                    // first character is the value compared with "1".
                    var tag4F4Att = tag4F4Attributes.Split(':')[2].Substring(1);
                    if (tag4F4Att == "1")
                    {
                        OnlinePin = true; // Online PIN
                    }
                }

                var tag9F34Attributes = emvCardData.FirstOrDefault(x => x.StartsWith("D100F"));
                if (tag9F34Attributes != null)
                {
                    string tag9F34Att = tag9F34Attributes.Split(':')[2].Substring(1);
                    if (tag9F34Att == "1")
                    {
                        HasPin = true; // Offline plaintext PIN
                    }
                }

                var tag9F34Request = emvCardData.FirstOrDefault(x => x.StartsWith("D101C"));
                if (tag9F34Request != null)
                {
                    var tag5F2DAtt = tag9F34Request.Split(':')[2].Substring(1);
                    if (tag5F2DAtt == "1")
                    {
                        NoCvm = true; // No CVM required
                    }
                }

                var tag5F2DAttributes = emvCardData.FirstOrDefault(x => x.StartsWith("D1002"));
                if (tag5F2DAttributes != null)
                {
                    var tag5F2DAtt = tag5F2DAttributes.Split(':')[2].Substring(1);
                    if (tag5F2DAtt == "1")
                    {
                        EmvIsRequiredSignature = true; // Signature (paper)
                    }
                }
            }

            Tuple<string, string, string> tag57 = emvTags.FirstOrDefault(item => item.Item1 == "57");
            if (tag57 != null && string.IsNullOrEmpty(Track2))
            {
                string t57 = tag57.Item2;
                if (!string.IsNullOrEmpty(t57))
                {
                    // The length field is a hex byte count and each byte is two hex characters;
                    // for example a length of "13" gives 19 bytes, so 38 characters are passed to
                    // Tag57ToTrack2.
                    int len = int.Parse(t57, NumberStyles.HexNumber);
                    Track2 = Tag57ToTrack2(tag57.Item3.Substring(0, len * 2));
                }
            }

            Tuple<string, string, string> Tag99 = emvTags.FirstOrDefault(item => item.Item1 == "99");
            if (Tag99 != null)
            {
                // The PIN block in tag 99 is read only when a CVM result has already marked the
                // PIN as online and the tag carries a length.
                if (OnlinePin && !string.IsNullOrEmpty(Tag99.Item2))
                {
                    ParsePinBlock(Tag99.Item3);
                }
            }

            // A debit payment with no PIN gets a fixed block whose PIN field is all F;
            // ParsePinBlock then fills Ksi, DeviceId and EncryptCounter without setting OnlinePin,
            // unless PinData.txt has a block for this account.
            if (string.IsNullOrEmpty(Pin) && PaymentType == PaymentType.Debit)
            {
                ParsePinBlock("FFFFFFFFFFFFFFFF00000000000000000000");
            }

            EmvPayment = EmvFlowStarted;
            EmvData = TlvUtils.FormatTlv(emvTags);
            // ProcessCardData and CancelAndClearQueue are empty here; derived classes decide what
            // happens next.
            if (CheckEmvTrack2())
            {
                ProcessCardData();
            }
            else
            {
                CancelAndClearQueue();
            }
        }

        /// <summary>
        /// Normalises a null Track2 to an empty string so later code can read it without null
        /// checks.
        /// </summary>
        protected bool CheckEmvTrack2()
        {
            EmvTrack2IsReady = !string.IsNullOrEmpty(Track2);
            if (!EmvTrack2IsReady)
            {
                Track2 = string.Empty;
            }

            return EmvTrack2IsReady;
        }

        /// <summary>
        /// Splits a 36-character PIN block into PIN (16), Ksi (10), DeviceId (5) and EncryptCounter
        /// (5). Track2 must already be set for the PinData.txt lookup. Example: track 2
        /// ";1234=5678?" has '=' at index 5, so the key is "1234"; if that key is in the map its
        /// value replaces the incoming block before the length check. A block of any other length
        /// leaves all four fields untouched.
        /// </summary>
        protected void ParsePinBlock(string pinBlock)
        {
            if (_pinData.Count > 0 && Track2 != null)
            {
                int pos = Track2.IndexOf('=');
                if (pos > 1)
                {
                    string track = Track2.Substring(1, pos - 1);
                    if (_pinData.TryGetValue(track, out string value))
                    {
                        pinBlock = value;
                    }
                }
            }

            if (pinBlock == null || pinBlock.Length != 36)
            {
                return;
            }

            Pin = pinBlock.Substring(0, 16);
            Ksi = pinBlock.Substring(16, 10);
            DeviceId = pinBlock.Substring(26, 5);
            EncryptCounter = pinBlock.Substring(31, 5);
            // Any PIN field other than all F marks the PIN as online; an all-F field leaves
            // OnlinePin unchanged.
            if (Pin != "FFFFFFFFFFFFFFFF")
            {
                OnlinePin = true;
            }
        }

        /// <summary>
        /// Handles the device reply carrying the final card decision. A confirmation code of "E"
        /// selects an error code, which updates the chip-error and fallback flags and usually
        /// declines and raises OnCancel. Without an error, tag 8A decides Approved, Held or
        /// Declined. Every path except the credit-return early exit ends by setting
        /// ResponseWaitHandle, which releases WaitResponse.
        /// </summary>
        public virtual void OnAc2Received(string scommand)
        {
            string[] emvCardData = scommand.Split(new[] { FsChar }, StringSplitOptions.RemoveEmptyEntries);
            string confirmResponseCode = GetConfirmationResponseCode(emvCardData);
            string errResp = GetErrorResponseCode(emvCardData);
            if (!string.IsNullOrEmpty(errResp))
            {
                switch (errResp)
                {
                    // Chip read failure: counts one more fallback attempt and sets entry mode
                    // "80"; the transaction is not cancelled here.
                    case "CDIV":
                        ChipError = true;
                        PosEntryMode = "80";
                        ErrorRespCode = null;
                        EmvFallbackCount++;
                        break;
                    case "CNSUP":
                        ChipError = true;
                        EmvToMsrFallback = true;
                        break;
                    case "CABLK":
                        ChipError = true;
                        EmvFallbackCount = 0;
                        EmvToMsrFallback = false;
                        CardResponse = TransactionResponse.Declined;
                        OnCancelEvent(CancelReasons.CardBlocked, string.Empty);
                        break;
                    case "CRPRE":
                        ChipError = false;
                        EmvFallbackCount = 0;
                        EmvToMsrFallback = false;
                        CardResponse = TransactionResponse.Declined;
                        OnCancelEvent(CancelReasons.CardRemoved, string.Empty);
                        break;
                    case "ARRT":
                        ChipError = true;
                        EmvFallbackCount = 0;
                        EmvToMsrFallback = false;
                        // While Processing is true this code only sets the flags; the decline and
                        // cancel happen only when no processing is in progress.
                        if (!Processing)
                        {
                            CardResponse = TransactionResponse.Declined;
                            OnCancelEvent(CancelReasons.UserAction, string.Empty);
                        }
                        break;
                    case "CAN":
                        // A "CAN" with no transaction or payment type chosen yet only asks for the
                        // card to be removed; no cancel event is raised.
                        if (TransactionType == TransactionType.Undefined && PaymentType == PaymentType.Undefined)
                        {
                            NeedRemoveCard = true;
                            break;
                        }

                        ChipError = true;
                        EmvFallbackCount = 0;
                        EmvToMsrFallback = false;
                        CardResponse = TransactionResponse.Declined;
                        OnCancelEvent(CancelReasons.UserAction, string.Empty);
                        break;
                    default:
                        ChipError = false;
                        EmvFallbackCount = 0;
                        EmvToMsrFallback = false;
                        CardResponse = TransactionResponse.Declined;
                        OnCancelEvent(CancelReasons.UnexpectedError, string.Empty);
                        break;
                }
            }
            else
            {
                // Credit returns and split returns are approved without reading tags; this exit
                // skips ResponseWaitHandle.Set, matching WaitResponse, which also returns early
                // for these transactions.
                if (IsCreditSplitReturn())
                {
                    CardResponse = TransactionResponse.Approved;
                    OfflineAfterCardRemoved = false;
                    return;
                }

                List<Tuple<string, string, string>> emvTags = ParseEmvTags(emvCardData);
                    
                EmvData = TlvUtils.FormatTlv(emvTags);
                Tuple<string, string, string> tag8A = emvTags.FirstOrDefault(item => item.Item1 == "8A");
                if ((tag8A == null) || (tag8A.Item3 == null))
                {
                    CardResponse = TransactionResponse.Declined;
                }
                else
                {
                    switch (tag8A.Item3)
                    {
                        case "00":
                        case "3030":
                            // An approving 8A value still gives Held unless the confirmation code
                            // is "A"; a missing D1003 record counts as "A".
                            CardResponse = confirmResponseCode == "A" ? TransactionResponse.Approved : TransactionResponse.Held;
                            break;
                        default:
                            CardResponse = TransactionResponse.Declined;
                            break;
                    }
                }
                // Set on every non-error reply, whatever the decision in tag 8A.
                OfflineAfterCardRemoved = true;
            }

            ResponseWaitHandle.Set();
        }

        /// <summary>
        /// Returns the value of the first "D1003" record (third field without its first character),
        /// or "A" when that record is missing or has fewer than three fields.
        /// </summary>
        private static string GetConfirmationResponseCode(string[] emvCardData)
        {
            var tagD1003 = emvCardData.FirstOrDefault(x => x.StartsWith("D1003"));
            if (tagD1003 != null)
            {
                var tagD1003Data = tagD1003.Split(':');
                if (tagD1003Data.Length > 2)
                {
                    return tagD1003Data[2].Substring(1);
                }
            }

            return "A";
        }

        /// <summary>
        /// An error code is returned only when the confirmation code is "E" and a "D1010" record
        /// with at least three fields exists; otherwise null, which OnAc2Received treats as no
        /// error.
        /// </summary>
        private static string GetErrorResponseCode(string[] emvCardData)
        {
            if (GetConfirmationResponseCode(emvCardData) == "E")
            {
                var tagD1010 = emvCardData.FirstOrDefault(x => x.StartsWith("D1010"));
                if (tagD1010 != null)
                {
                    var tagD1010Data = tagD1010.Split(':');
                    if (tagD1010Data.Length > 2)
                    {
                        return tagD1010Data[2].Substring(1);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Blocks until OnAc2Received signals or 15 seconds pass. On timeout the port is closed and
        /// the response declined, but execution still continues to the contactless check, so a
        /// contactless EMV payment is sent offline after two seconds even after a timeout.
        /// </summary>
        public virtual void WaitResponse()
        {
            if (IsCreditSplitReturn())
            {
                CardResponse = TransactionResponse.Approved;
                return;
            }

            if (!IsPortOpen)
            {
                CardResponse = TransactionResponse.Declined;
                return;
            }

            if (!ResponseWaitHandle.WaitOne(TimeSpan.FromSeconds(15.0)))
            {
                ClosePort();
                CardResponse = TransactionResponse.Declined;
            }

            if (EmvPayment && ContactlessPayment)
            {
                SendOffline(2);
            }
        }

        /// <summary>
        /// Fallback to magnetic stripe needs a non-empty account number and a subscriber that does
        /// not cancel; with no OnEmvFallback subscriber the fallback is refused.
        /// </summary>
        protected bool AllowedEmvFallback(string accNum)
        {
            if (string.IsNullOrEmpty(accNum))
            {
                return false;
            }

            OnEmvFallbackEvent(accNum, out bool cancel);
            return !cancel;
        }

        /// <summary>
        /// Resets card, PIN, EMV and signature state between cards; SignatureBlocks is emptied in
        /// place rather than replaced, and is skipped while still null.
        /// </summary>
        protected virtual void ClearCardData()
        {
            Track1 = string.Empty;
            Track2 = string.Empty;
            CardNumber = string.Empty;
            OnlinePin = false;
            HasPin = false;
            Pin = string.Empty;
            Ksi = string.Empty;
            DeviceId = string.Empty;
            EncryptCounter = string.Empty;
            EmvData = string.Empty;
            EmvPayment = false;
            PinDataIsReady = false;
            Track1IsReady = false;
            Track2IsReady = false;
            TerminalSerialNumber = string.Empty;
            TransactionNumber = string.Empty;
            AmountOfSignatureBlocks = 0;
            if (SignatureBlocks != null)
            {
                SignatureBlocks.Clear();
            }
            EmvIsRequiredSignature = false;
            NoCvm = false;
            ContactlessPayment = false;
            TAKeyId = null;
            TAEncryptedBlock = null;
            IsPinBypassed = false;
            IsUSCommonDebitMessageAdded = false;
            IsPinCanBeBypassed = false;
        }

        /// <summary>
        /// Clears card data and then the transaction; the current type is saved into
        /// PrevTransactionType before it becomes Undefined, so this order must be kept.
        /// </summary>
        protected void ClearState()
        {
            ClearCardData();
            EmvPayment = false;
            PrevTransactionType = TransactionType;
            TransactionType = TransactionType.Undefined;
            PaymentType = PaymentType.Undefined;
            EmvFlowStarted = false;
        }

        protected virtual void ClosePort()
        {
        }

        protected virtual void CancelAndClearQueue()
        {
        }

        protected virtual void ProcessCardData()
        {
        }

        protected virtual bool IsCreditSplitReturn()
        {
            return (TransactionType == TransactionType.Return
                || TransactionType == TransactionType.SplitReturn) 
                && PaymentType == PaymentType.Credit;
        }

        /// <summary>
        /// Unlike IsCreditSplitReturn, this excludes split returns and cannot be overridden.
        /// </summary>
        protected bool IsCreditReturn()
        {
            return TransactionType == TransactionType.Return 
                && PaymentType == PaymentType.Credit;
        }

        protected void OnCancelEvent(CancelReasons reason, string comment = "")
        {
            OnCancel?.Invoke(reason, comment);
        }

        protected void OnDeviceStatusChangeEvent(DeviceStatus deviceStatus, string msg)
        {
            OnDeviceStatusChange?.Invoke(deviceStatus, msg);
        }

        protected void OnSignatureReceivedEvent(byte[] image, byte[] bigImage)
        {
            OnSignatureReceived?.Invoke(image, bigImage);
        }

        protected void OnCardDataReceivedEvent(string swipeString, string pin, string ksi, string deviceId, string encryptCounter, 
            bool cless, bool emvPayment, string emvData, string taKeyId, string taEncryptedBlock, bool isPinBypassed, string cvm)
        {
            OnCardDataReceived?.Invoke(swipeString, pin, ksi, deviceId, encryptCounter, cless, emvPayment, emvData, taKeyId, taEncryptedBlock, isPinBypassed, cvm);
        }

        protected void OnSsnReceivedEvent(string input)
        {
            OnSsnReceived?.Invoke(input);
        }

        /// <summary>
        /// Arguments are parsed only when a subscriber exists, so the byte scan costs nothing
        /// otherwise.
        /// </summary>
        protected void OnDeviceCommandReceivedEvent(int commandNum, byte[] bcommand)
        {
            if (OnDeviceCommandReceived != null)
            {
                string[] args = ParseCommandArgs(bcommand);
                OnDeviceCommandReceived.Invoke(commandNum, args);
            }
        }

        protected void OnEmvFallbackEvent(string accNum, out bool cancel)
        {
            if (OnEmvFallback != null)
            {
                OnEmvFallback.Invoke(accNum, out cancel);
            }
            else
            {
                cancel = true;
            }
        }

        /// <summary>
        /// Collects the ASCII text between consecutive 0x1C bytes. Text before the first separator
        /// and after the last one is never returned. Example: bytes "A",0x1C,"b",0x1C,"c" give only
        /// ["b"]. A separator at index 0 also starts an argument, because argsBegin becomes 1.
        /// </summary>
        protected string[] ParseCommandArgs(byte[] bcommand)
        {
            int argsBegin = -1;
            List<string> args = new List<string>();
            for (int cnt = 0; cnt < bcommand.Length; cnt++)
            {
                if (bcommand[cnt] == IngenicoApiBase.SetVariableCommand)
                {
                    if (argsBegin > 0)
                    {
                        args.Add(Encoding.ASCII.GetString(bcommand, argsBegin, cnt - argsBegin));
                    }

                    argsBegin = cnt + 1;
                }
            }

            return args.ToArray();
        }

        /// <summary>
        /// Turns tag 57 hex into a track 2 string by dropping one trailing "F" pad, cutting a
        /// 38-character value to 37, replacing the "D" separator with "=" and adding ";" and "?"
        /// sentinels; for example "1234D5678F" becomes ";1234=5678?".
        /// </summary>
        protected static string Tag57ToTrack2(string val)
        {
            if (val.EndsWith("F"))
            {
                val = val.Substring(0, val.Length - 1);
            }

            if (val.Length == 38)
            {
                val = val.Substring(0, 37);
            }

            return string.Concat(';', val.Replace('D', '='), '?');
        }

        public static List<Tuple<string, string, string>> ParseEmvTags(string str, bool usCommonDebit = false)
        {
            return ParseEmvTags(str.Split(new[] { FsChar }, StringSplitOptions.RemoveEmptyEntries), usCommonDebit);
        }

        /// <summary>
        /// Each record must split on ':' into at least three fields, or it is skipped. Normally
        /// only records whose name starts with "T" are kept; with usCommonDebit, "D" records are
        /// kept too. The tuple holds the name without its prefix, the raw length field, and the
        /// value without its first character, with any further ':' fields joined back on. Example:
        /// "T9F36:02:x0012" gives ("9F36", "02", "0012").
        /// </summary>
        protected static List<Tuple<string, string, string>> ParseEmvTags(string[] emvCardData, bool usCommonDebit = false)
        {
            var result = new List<Tuple<string, string, string>>();
            foreach (var emvTagStr in emvCardData)
            {
                var emvTag = emvTagStr.Split(':');
                if (emvTag.Length < 3)
                {
                    continue;
                }

                if (!usCommonDebit && !emvTag[0].StartsWith("T") || 
                    (usCommonDebit && !(emvTag[0].StartsWith("T") || (emvTag[0].StartsWith("D")))))
                {
                    continue;
                }

                var tagName = emvTag[0].Substring(1);
                var tagValue = emvTag[2].Substring(1);
                for (int i = 3; i < emvTag.Length; i++)
                {
                    tagValue = tagValue + ":" + emvTag[i];
                }

                var tag = new Tuple<string, string, string>(tagName, emvTag[1], tagValue);
                result.Add(tag);
            }

            return result;
        }
        /// <summary>
        /// Empty hook for derived classes; nothing here calls it.
        /// </summary>
        public virtual void Wait4Processing()
        {
        }
        #endregion
    }
}
