/*
 * Base class for card terminal drivers that keeps one shared status machine: an integer status,
 * its display text, an optional status form and a status-change callback, all updated through
 * SetStatus. Card input arrives either as a raw swipe string, which the CardSwipeString setter
 * clears and parses into tracks, number, expiry and holder name, or as typed fields through
 * ManualEnterCardData. Both paths end by computing a card type ID and moving to CardInfoObtained
 * and then ReadyProcessing. Transaction, signature and connection members are virtual hooks that
 * here mostly log or return defaults. Static helpers build per-application-ID EMV capability
 * tables and decide fallback cancellation from configuration values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MelreVex.Wireless.Client.Common;
using ValnoLia.Client.IngenicoApi;
using ValnoLia.Client.IngenicoApi.Interfaces;
using ValnoLia.Common;
using ValnoLia.Common.Enums;
using ValnoLia.Contract.Pax;
using MelreVex.Wireless.Documents.Sales;
using TerminalCapability = ValnoLia.Client.IngenicoApi.Interfaces.TerminalCapability;
using CardDetection = ValnoLia.Client.IngenicoECR.CardDetection;

namespace MelreVex.Wireless.Client.Sales
{
	public abstract class AbstractPinPad : IPinPadTerminal
	{
		protected string			 _Port			   = String.Empty;
		protected string			 _Name			   = String.Empty;
		protected int				 _ID;
		protected bool				 _SupportsDebitCards;
		private string				 _GatewayID		   = String.Empty;
		private decimal				 _Amount;
		protected string			 _OrderID		   = String.Empty;
		protected bool				 _isConnected;

		public PinPadActivityLog	 Logger;
		/// <summary>
		/// Volatile, so readers such as HasError or StatusIsActive on another thread see the latest
		/// value written by SetStatus.
		/// </summary>
		private volatile		int	 _StatusID;
		private StatusForm			 _StatusWindow;
		private string				 _StatusMessage	   = String.Empty;
		protected StatusChangeEvent  _OnStatusChange;

		/// <summary>
		/// Maps status IDs to display text; filled by SetStatusesDictionary and read only through
		/// GetStatusMessage.
		/// </summary>
		protected Dictionary<int, string> _Statuses;

		// Card variables
		protected bool							_NeedsSwipeCardStep   = true;
		/// <summary>
		/// ClearCardData does not reset this, so the payment type set before assigning
		/// CardSwipeString survives the clear that the setter performs.
		/// </summary>
		protected CardPaymentType				_CardType			  = CardPaymentType.Credit;
		protected string						_CardNumber;
		protected string						_CardExpDate;
		protected string						_CardHolderName;
		protected int							_CardTypeID;
		protected string						_CardTrack1;
		protected string						_CardTrack2;
		protected string						_CVVCode;
		protected string						_CardZipCode;
		protected string						_CardAddress;
		protected string						_CardSwipeString;
		protected string						_PIN;
		protected string						_KSI;
		protected string						_DeviceID;
		protected string						_EncryptCounter;
		protected bool							_ContactlessPayment;
		protected bool							_EMVPayment;
		protected string						_EMVData;
		protected string						_EMVFlags;
		protected bool							_IsEmvEnabled		  = true;
		protected bool							_AllowEmvCards		  = true;
		protected decimal						_CashRegisterAmount;

		/// <summary>
		/// Per-instance key/value store written by AddTag and read by GetTag.
		/// </summary>
		private Dictionary<string, object>	    _tags				  = new Dictionary<string, object>();

		protected byte[]						_Signature;
		protected byte[]						_BigSignature;
		/// <summary>
		/// Set by SetStatus on WrongSwipeString and cleared on ReadyCardToProcess or by Restart;
		/// SwipeCard reads it to choose its prompt text.
		/// </summary>
		protected bool							PreviousSwipeStringWasBad;
		protected string						_SSN;

		protected string						_taKeyId;
		protected string						_taEncryptedBlock;

		protected bool							_isPinBypassed;

		protected string						_cvm;
		
		/// <summary>
		/// One of these two tag strings is stored per application ID in the EMV capability tables,
		/// picked by the online-PIN flag in ApplyEmvTerminalCapabilities.
		/// </summary>
		private const string NoOnlinePinTerminalCapabilities = "E0B8C8";
		private const string OnlinePinTerminalCapabilities = "E0F8C8";
		protected string						_RespAuthCode;
		protected string						_RespTransactionNo;
		protected string						_RespSpecificData;
		/// <summary>
		/// ClearCardData sets this to -1, so a value of -1 means no response has been stored since
		/// the last clear.
		/// </summary>
		protected int							_RespTypeCode;

		public string Port
		{
			get { return _Port; }
			set { _Port = value; }
		}
		public string Name
		{
			get { return _Name; }
		}

		public int ID
		{
			get { return _ID; }
		}

		public bool SupportsDebitCards
		{
			get { return _SupportsDebitCards; }
		}

		public virtual bool SupportsSignatureCapture
		{
			get { return false; }
		}

		public virtual bool IsRequiredSignatureCapture
		{
			get { return false; }
		}

		public string GatewayID
		{
			get { return _GatewayID; }
		}

		public decimal Amount
		{
			get	{ return _Amount; }
			// Only the magnitude is stored: assigning -12.50 leaves Amount at 12.50.
			set { _Amount = Math.Abs(value); }
		}

		public decimal CashRegisterAmount
		{
			get { return _CashRegisterAmount; }
			set { _CashRegisterAmount = value; }
		}

		public bool IsSplitTransaction { get; set; }

		public string OrderID
		{
			get { return _OrderID; }
			set	{ _OrderID = value; }
		}

		public virtual bool ManualEnterIsAllowed 
		{ 
			get { return true; } 
		}

		public virtual void Reset() { }

		public virtual bool IsPinpadActive()
		{
			return true;
		}

		public virtual bool IsPinpadBusy()
		{
			return false;
		}

		public virtual void AddTextLine(string text) { }
		public virtual void ClearTextLines() { }

		/// <summary>
		/// Logger must exist before ClearCardData, which logs, and the status table must exist
		/// before SetStatus, which reads it. Both calls are virtual, so a derived override runs
		/// here before the derived constructor body. A null or empty port or gateway keeps the
		/// empty-string default.
		/// </summary>
		protected AbstractPinPad(string port, string gatewayId, int pinPadId)
		{
			Logger = new PinPadActivityLog();
			Logger.WriteToEventLog("(abs#1) AbstractPinPad (constructor) 1");
			SetStatusesDictionary();
			ClearCardData();

			if (port != null && port != String.Empty)  
				_Port = port;
            if (gatewayId != null && gatewayId != String.Empty) 
				_GatewayID = gatewayId;
			
			_ID = pinPadId;

			SetStatus(PinPadStatus.NotInitialized);
		}

		/// <summary>
		/// Disconnect still runs, but with the form and listeners already cleared its SetStatus
		/// only updates fields; any exception is swallowed because one leaving a finalizer would
		/// end the process.
		/// </summary>
		~AbstractPinPad()
		{
			try
			{
				// The form belongs to the UI thread and listeners may touch the UI, so neither is used here.
				_StatusWindow = null;
				_OnStatusChange = null;
				Disconnect();
			}
			catch
			{ }
		}

		protected StatusForm StatusWindow
		{
			get {return _StatusWindow;}
		}

		public int StatusID
		{
			get { return _StatusID; }
		}

		public string StatusMessage
		{
			get { return _StatusMessage; }
		}

		/// <summary>
		/// True for CommunicationError and the literal IDs 24 and 99; 99 has no entry in the status
		/// table, so its text comes from the fallback in GetStatusMessage.
		/// </summary>
		public bool HasError
		{
			get
			{
				return ((_StatusID == PinPadStatus.CommunicationError) || 
						(_StatusID == 24) ||
						(_StatusID == 99));
			}
		}

		public bool ReadyProcessing		{ get { return _StatusID == PinPadStatus.ReadyProcessing; } }
		public bool CardInfoObtained	{ get { return _StatusID == PinPadStatus.CardInfoObtained; } }
		public virtual bool CardInserted { get; set; }
		public virtual bool PinPadOffline { get; set; }

		public bool SignatureObtained	{get{return _StatusID == PinPadStatus.PinPadSignatureEntered;}}
		public bool NeedsSwipeCardStep	{get {return _NeedsSwipeCardStep;}}
		public virtual bool NeedRemoveCard { get { return false; } }
		public bool BadSwipeString		{ get { return _StatusID == PinPadStatus.WrongSwipeString; } }

		public bool StatusIsActive
		{
			get
			{
				// Membership test: the property is true when the current status is one of these
				// IDs. Free is listed, so after CancelOperation ends at Free, SwipeCard can
				// proceed.
				int[] _InactiveStatus =
										{
											PinPadStatus.Free,
											PinPadStatus.CardInfoObtained,
											PinPadStatus.WrongSwipeString,
											PinPadStatus.ReadyProcessing,
											13,
											16,
											17,
											18,
											PinPadStatus.CommunicationError,
											PinPadStatus.PinPadSignatureEntered,
											23,
											24,
											25,
											27,
											99
										};

				return (Array.IndexOf(_InactiveStatus, _StatusID) != -1);
			}
		}

		public bool StatusIsInActive
		{
			get
			{
				// CommunicationError appears in this list and in the one above, so StatusIsActive
				// and StatusIsInActive can both be true at once; DeviceIsReady returns the
				// negation of this property.
				int[] _ActiveStatus =
										{
											PinPadStatus.NotInitialized,
											PinPadStatus.Disconnected,
											PinPadStatus.Busy,
											PinPadStatus.CommunicationError
										};

				return (Array.IndexOf(_ActiveStatus, _StatusID) != -1);
			}
		}

		public virtual bool ProcessOnTerminal
		{
			get { return false; }
		}

		public StatusChangeEvent OnStatusChange
		{
			get { return _OnStatusChange; }
			set { _OnStatusChange = value; }
		}

		protected virtual void SetStatusesDictionary()
		{
			// Holds 26 entries against a capacity hint of 27. Dictionary.Add throws on a duplicate
			// key, so each named constant must differ from every literal ID here, or construction
			// fails.
			_Statuses = new Dictionary<int, string>(27);
			_Statuses.Add(PinPadStatus.NotInitialized			      ,ResManager.GetString(ResourceMessage.pinPadNotInitializedMessage));
			_Statuses.Add(PinPadStatus.Disconnected				      ,ResManager.GetString(ResourceMessage.pinPadDisconnected));
			_Statuses.Add(PinPadStatus.Initialized				      ,ResManager.GetString(ResourceMessage.pinPadInitialized));
			_Statuses.Add(PinPadStatus.Busy						      ,ResManager.GetString(ResourceMessage.pinPadBusy));
			_Statuses.Add(PinPadStatus.ProcessingComplete		      ,ResManager.GetString(ResourceMessage.pinPadTransactionProcessingComplete));
			_Statuses.Add(PinPadStatus.Free						      ,ResManager.GetString(ResourceMessage.pinPadIsActive));
			_Statuses.Add(PinPadStatus.ReadyCardToProcess		      ,ResManager.GetString(ResourceMessage.pinPadReadyCardToProcess));
			_Statuses.Add(PinPadStatus.CardInfoObtained			      ,ResManager.GetString(ResourceMessage.pinPadCardInfoObtained));
			_Statuses.Add(PinPadStatus.WrongSwipeString			      ,ResManager.GetString(ResourceMessage.PinPadWrongSwipeString));
			_Statuses.Add(PinPadStatus.ReadyProcessing			      ,ResManager.GetString(ResourceMessage.pinPadReadyToProcess));
			_Statuses.Add(10									      ,ResManager.GetString(ResourceMessage.pinPadUnknownProcessingResponse));
			_Statuses.Add(11									      ,ResManager.GetString(ResourceMessage.wrongCardInfo));
			_Statuses.Add(12									      ,ResManager.GetString(ResourceMessage.pinPadProcessingError));
			_Statuses.Add(13									      ,ResManager.GetString(ResourceMessage.approveSignatureMessage));
			_Statuses.Add(15									      ,ResManager.GetString(ResourceMessage.signatureRequestedAgain));
			_Statuses.Add(16									      , ResManager.GetString(ResourceMessage.pinPadRestartDevice));
			_Statuses.Add(17									      , ResManager.GetString(ResourceMessage.pinPadSenderIsConnected));
			_Statuses.Add(18									      , ResManager.GetString(ResourceMessage.pinPadReceiverError));
			_Statuses.Add(PinPadStatus.CommunicationError		      , ResManager.GetString(ResourceMessage.communicationError));
			_Statuses.Add(20									      , ResManager.GetString(ResourceMessage.pinPadSenderError));
			_Statuses.Add(PinPadStatus.Wait4SignatureApprove 	      , ResManager.GetString(ResourceMessage.wait4SignatureApprove));
			_Statuses.Add(PinPadStatus.PinPadSignatureEntered	      , ResManager.GetString(ResourceMessage.pinPadSignatureObtained));
			_Statuses.Add(23									      , ResManager.GetString(ResourceMessage.pinPadInputNoEcho));
			_Statuses.Add(24									      , ResManager.GetString(ResourceMessage.pinPadNoResponse));
			_Statuses.Add(25									      , ResManager.GetString(ResourceMessage.pinPadNotOperended));
			_Statuses.Add(26									      , ResManager.GetString(ResourceMessage.pinPadEMVProcessing));
		}

		protected string GetStatusMessage(int id)
		{
			string v;
			string r = String.Empty;

			// An ID with no entry, and a null table left by an override (the
			// NullReferenceException lands in the catch), both fall back to the
			// communication-error text.
			try
			{
				if (_Statuses.TryGetValue(id, out v))
				{
					r = v;
				}
				else
				{
					r = ResManager.GetString(ResourceMessage.communicationError);
				}
			}
			catch (Exception)
			{
				r = ResManager.GetString(ResourceMessage.communicationError);
			}
			return r;
		}

		protected virtual void SetStatus(int id)
		{
			SetStatus(id, string.Empty);
		}

		protected virtual void SetStatus(int id, string message)
		{
			// Setting the current ID again is ignored, so listeners get no duplicate notification.
			// The exception is Disconnected: each Disconnect call notifies again.
			if (_StatusID == id && StatusID != PinPadStatus.Disconnected) return;
			// While waiting for signature approval, a move to ReadyProcessing is dropped and the
			// status stays at the signature wait.
			if (StatusID == PinPadStatus.Wait4SignatureApprove && id == PinPadStatus.ReadyProcessing) return;
            _StatusID = id;

			// Default text is taken from the table first; a non-empty message argument replaces it
			// below, so callbacks and the form see the override.
			_StatusMessage = GetStatusMessage(id);

			if (_StatusID == PinPadStatus.WrongSwipeString)
				PreviousSwipeStringWasBad = true;
			else if (_StatusID == PinPadStatus.ReadyCardToProcess)
				PreviousSwipeStringWasBad = false;

			if (!string.IsNullOrEmpty(message))
				_StatusMessage = message;

			// Only a live, visible form is written to; a hidden or closed form misses these
			// updates, and ShowStatusWindow can add the current message when it shows the form.
			if (_StatusWindow != null && !_StatusWindow.IsDisposed && _StatusWindow.Visible)
				_StatusWindow.AddStatusMessage(_StatusMessage);

			// The callback runs synchronously on the calling thread with the final ID and text.
			if (OnStatusChange != null)
				OnStatusChange(_StatusID, _StatusMessage);
        }

        public virtual void ShowStatusWindow(bool AddCurrentStatus)
		{
			// The form is created lazily and recreated once the previous one has been disposed,
			// for example after a Close.
			if (_StatusWindow == null || _StatusWindow.IsDisposed)
				_StatusWindow = new StatusForm();

			if (!StatusWindow.Visible)
			{
				StatusWindow.ClearAllMessages(); 
				StatusWindow.Show();
				if (AddCurrentStatus)
					StatusWindow.AddStatusMessage(StatusMessage);
			}
			// Pumps pending window messages so the newly shown form can paint even if the caller
			// keeps the UI thread busy afterwards.
			System.Windows.Forms.Application.DoEvents();
		}

		public virtual void CloseStatusWindow(int delay)
		{
			if (_StatusWindow != null)
			{
				// With a delay the reference is kept while the form closes itself later;
				// ShowStatusWindow's IsDisposed check then replaces it on the next show.
				if (delay > 0)
					_StatusWindow.CloseWithDelay(delay);
				else
				{
					_StatusWindow.Close();
					_StatusWindow = null;
				}
			}
		}

		public virtual void Restart()
		{
			PreviousSwipeStringWasBad = false;
		}

		public virtual void Initialize()
		{
			// Two steps, so listeners are notified of Initialized and then of Free.
			SetStatus(PinPadStatus.Initialized);
			SetStatus(PinPadStatus.Free);
		}

		public virtual void Disconnect()
		{
			Logger.WriteToEventLog("(abs#4) Disconnect");
			// The form is disposed before the status change, so the Disconnected text is not added
			// to it; the logger is closed last because nothing after it logs.
			if (_StatusWindow != null)
			{
				_StatusWindow.Dispose();
				_StatusWindow = null;
			}

			SetStatus(PinPadStatus.Disconnected);
			Logger.Close();
		}

		public virtual void SendOffline()
		{
			Logger.WriteToEventLog("(abs#24) SendOffline");
		}

		int counter;
		public virtual void CancelOperation(bool stop)
		{
			// Consecutive calls proceed, proceed, then return early and reset: counter goes 0 to
			// 1, then 1 to 2, then 2 resets to 0 without clearing data or changing status.
			if (counter > 1)
			{
				counter = 0;
				return;
			}
			ClearCardData();
			// ProcessingComplete and then Free are reported, so listeners see both transitions.
			SetStatus(PinPadStatus.ProcessingComplete);
			SetStatus(PinPadStatus.Free);
			counter++;
		}

		public virtual void CancelSigningProcess()
		{
			// Only the normal signature is dropped; BigSignature keeps its value.
			_Signature = null;
			SetStatus(PinPadStatus.ProcessingComplete);
			SetStatus(PinPadStatus.Free);
		}

		public virtual void SetOrderID()
		{
			// A GUID string without hyphens has 32 hex digits and the first 20 are kept, for
			// example "0123456789abcdef0123456789abcdef" becomes "0123456789abcdef0123".
			string result = Guid.NewGuid().ToString();
			// remove hyphens
			result = result.Replace("-", "");
			OrderID = result.Substring(0, 20);
		}

		public virtual string GetSpecificResponseData()
		{
			return string.Empty;
		}

		public virtual bool DeviceIsReady()
		{
			return !StatusIsInActive;
		}

		public virtual void KeyExchange()
		{
		}

		protected virtual void DetectCardType()
		{
			// The payment type wins over the number: pin debit and gift get their IDs even when a
			// number is present.
			if (_CardType == CardPaymentType.PinDebit)
			{
				_CardTypeID = CardTypeEnum.PinDebit;
				return;
			}

			if (_CardType == CardPaymentType.Gift)
			{
				_CardTypeID = CardTypeEnum.Gift;
				return;
			}

			// Checks run in this order and the first match wins; the last brand check maps to the
			// same ID as the second one. A number matching no check, or an empty number, becomes
			// Debit.
			if (!string.IsNullOrEmpty(CardNumber))
			{
				if (CardDetection.IsVisaNumber(CardNumber))
					_CardTypeID = CardTypeEnum.Visa;
				else if (CardDetection.IsMasterCardNumber(CardNumber))
					_CardTypeID = CardTypeEnum.MasterCard;
				else if (CardDetection.IsDiscoverNumber(CardNumber))
					_CardTypeID = CardTypeEnum.Discover;
				else if (CardDetection.IsAmexNumber(CardNumber))
					_CardTypeID = CardTypeEnum.Amex;
				else if (CardDetection.IsJcbNumber(CardNumber))
					_CardTypeID = CardTypeEnum.Jcb;
				else if (CardDetection.IsDinersClubNumber(CardNumber))
					_CardTypeID = CardTypeEnum.DinersClub;
				else if (CardDetection.IsMaestroCardNumber(CardNumber))
					_CardTypeID = CardTypeEnum.MasterCard;
				else
					_CardTypeID = CardTypeEnum.Debit;
			}
			else
				_CardTypeID = CardTypeEnum.Debit;
		}

		public virtual void VoidPendingAuth()
		{
		}

		public virtual void SwipeCard(CardPaymentType cardType, bool enableEmv, bool allowEmvCards, bool sendConfig, bool auth, 
		                              string returnCCNum = null)
		{
			Logger.WriteToEventLog("(abs#8) SwipeCard");

			// When the status is outside the StatusIsActive list, CancelOperation clears data and
			// ends at Free (unless its counter makes it return early); otherwise only card data is
			// cleared.
			if (!StatusIsActive)
				CancelOperation(false);
			else
				ClearCardData();

			// Rechecked because CancelOperation may have changed the status; if it is still
			// outside the list, nothing is stored and the status stays as it was.
			if (StatusIsActive)
			{
				_CardType = cardType;
				_IsEmvEnabled = enableEmv;
				_AllowEmvCards = allowEmvCards;
				// After a failed parse the ready prompt carries the wrong-swipe text instead of
				// the table text.
				string m = PreviousSwipeStringWasBad
							? ResManager.GetString(ResourceMessage.PinPadWrongSwipeString)
							: String.Empty;
				SetStatus(PinPadStatus.ReadyCardToProcess, m);
			}
		}

		public virtual void RequestSignature()
		{
			Logger.WriteToEventLog("(abs#9) RequestSignature");
			// The signature is always cleared, but the status moves only when the subclass reports
			// signature capture; the base reports none, so here the status never changes.
			_Signature = null;
			if (StatusIsActive && SupportsSignatureCapture)
				SetStatus(PinPadStatus.Wait4SignatureApprove);
		}

		public virtual void RequestAdditionalSignature()
		{
		}

		public virtual void ManualEnterSwipe(CardPaymentType cardType, string swipestring)
		{
			Logger.WriteToEventLog("(abs#10) ManualEnterSwipe");
			// The card type and the disabled EMV flag are set before the setter runs, and
			// ClearCardData does not reset them, so parsing and DetectCardType use them.
			_CardType = cardType;
			_IsEmvEnabled = false;
			CardSwipeString = swipestring;
		}

		public virtual void ManualEnterCardData(string cardnumber, string cardexpdate, string cardholdername, string cvv, string zip, string address)
		{
			Logger.WriteToEventLog("(abs#11) ManualEnterCardData");

			// The test compares with the empty string, so only empty values take this path; it
			// reports WrongSwipeString and then Free and leaves earlier card data uncleared.
			if (cardnumber == string.Empty || cardexpdate == string.Empty)
			{
				SetStatus(PinPadStatus.WrongSwipeString);
				SetStatus(PinPadStatus.Free);
				return;
			}

			ClearCardData();
			_CardNumber = cardnumber;
			_CardExpDate = cardexpdate;
			_CardHolderName = cardholdername;
			_CVVCode = cvv;
			_CardZipCode = zip;
			_CardAddress = address;
			// Typed entry always counts as credit with EMV off, whatever type was chosen before.
			_CardType = CardPaymentType.Credit;
			_IsEmvEnabled = false;
			DetectCardType();

			SetStatus(PinPadStatus.CardInfoObtained);
			SetStatus(PinPadStatus.ReadyProcessing);
		}

		protected virtual void ParseSwipeString()
		{
			int ind;
			int end;
			try
			{
				// Track one is the text from the first '%' through the next '?'. It is discarded
				// when it contains ';' or does not split into exactly three parts on '^'.
				ind = _CardSwipeString.IndexOf("%");
				if (ind != -1)
				{
					end = _CardSwipeString.IndexOf("?", ind);
					if (end != -1)
					{
						_CardTrack1 = _CardSwipeString.Substring(ind, end - ind + 1);
						if (_CardTrack1.IndexOf(";") != -1)
							_CardTrack1 = string.Empty;

						string[] data = _CardTrack1.Split('^');
						if (data.Length != 3)
							_CardTrack1 = string.Empty;
					}
				}

				// Track two is the text from the first ';' through the next '?', with ";;"
				// collapsed. It is discarded when it contains '%' or has no '='.
				ind = _CardSwipeString.IndexOf(";");
				if (ind != -1)
				{
					end = _CardSwipeString.IndexOf("?", ind);
					if (end != -1)
					{
						_CardTrack2 = _CardSwipeString.Substring(ind, end - ind + 1);
						_CardTrack2 = _CardTrack2.Replace(";;", ";");
						if (_CardTrack2.IndexOf("%") != -1 || _CardTrack2.IndexOf("=") == -1)
							_CardTrack2 = string.Empty;
					}
				}

				if (_CardTrack2 != string.Empty)
				{
					ind = _CardTrack2.IndexOf("=");
					if (ind > 0)
					{
						// The number lies between ';' and '=', and the expiry is read as year then
						// month and swapped: ";1234567890123456=2705...?" gives number
						// "1234567890123456" and expiry "0527".
						_CardNumber = _CardTrack2.Substring(1, ind - 1);
						_CardExpDate = _CardTrack2.Substring(ind + 3, 2) + _CardTrack2.Substring(ind + 1, 2);
					}
				}
				else if (_CardTrack1 != string.Empty)
				{
					ind = _CardTrack1.IndexOf("^");
					end = _CardTrack1.IndexOf("^", ind + 1);
					if (ind > 0 && end > 0)
					{
						// Skips '%' and the format character:
						// "%B1234567890123456^LAST/FIRST^2705...?" yields number
						// "1234567890123456" and expiry "0527" by the same swap.
						_CardNumber = _CardTrack1.Substring(2, ind - 2);
						_CardExpDate = _CardTrack1.Substring(end + 3, 2) + _CardTrack1.Substring(end + 1, 2);
					}
				}

				if (_CardTrack1 != string.Empty)
				{
					ind = _CardTrack1.IndexOf("^");
					end = _CardTrack1.IndexOf("^", ind + 1);
					if (ind > 0 && end > 0)
					{
						// "LAST/FIRST" becomes "FIRST LAST"; if a '/' appears but not inside the
						// name field, GetValue(1) throws and the catch below reports a parsing
						// error.
						if (_CardTrack1.IndexOf("/") != -1)
						{
							string[] temp = _CardTrack1.Substring(ind + 1, end - ind - 1).Split('/');
							_CardHolderName = temp.GetValue(1).ToString().Trim() + " " + temp.GetValue(0).ToString().Trim();
						}
						else
							_CardHolderName = _CardTrack1.Substring(ind + 1, end - ind - 1).Trim();
					}
				}
			}
			catch
			{
				ParsingError();
				return;
			}

			// Track two is required even when track one supplied the number, so a swipe with only
			// track one ends in ParsingError.
			if (!CheckObtainedCardInfo())	
			{
				ParsingError();
				return;
			}

			DetectCardType();
			// The same CardInfoObtained then ReadyProcessing sequence used by ManualEnterCardData.
			SetStatus(PinPadStatus.CardInfoObtained);
			SetStatus(PinPadStatus.ReadyProcessing);
		}

		private void ParsingError()
		{
			Logger.WriteToEventLog("(abs#12) ParsingError");
			// Clearing before the status change leaves no partial number or expiry from the failed
			// swipe, and WrongSwipeString sets PreviousSwipeStringWasBad through SetStatus.
			ClearCardData();
			SetStatus(PinPadStatus.WrongSwipeString);
		}

		protected virtual bool CheckObtainedCardInfo()
		{
			bool result = true;

			// Comparisons are with the empty string, which ClearCardData puts in every field
			// before the setter parses.
			if (_CardNumber == string.Empty || _CardExpDate == string.Empty)
			{
				result = false;
				return result;
			}

			if (_CardTrack2 == string.Empty)
			{
				result = false;
				return result;
			}
		
			return result;
		}

		public string CardNumber
		{
			get { return _CardNumber; }
		}

		/// <summary>
		/// Masks the card number to filter artificially generated card numbers with zero blocks in the middle
		/// </summary>
		public string MaskedCardNumber
		{
			get
			{
				// Masking applies only when the middle digits are all zeros: "1234560000005678"
				// becomes "123456******5678". A 10-digit number has an empty middle and comes back
				// unchanged.
				if (IsMaskedByZeroCardNumber)
				{
					// First 6 and last 4 digits are displayed legibly, the rest of the string is masked with asterisks
					int firstLegibleLength = 6; // known as the BIN (Bank Identification Number)
					int lastLegibleLength = 4;
					if (_CardNumber != null && _CardNumber.Length >= firstLegibleLength + lastLegibleLength)
					{
						string secretFragment = String.Empty.PadLeft(_CardNumber.Length - firstLegibleLength - lastLegibleLength, '*');
						string result = _CardNumber.Substring(0, firstLegibleLength) + secretFragment + _CardNumber.Substring(firstLegibleLength + secretFragment.Length, lastLegibleLength);
						// When the leading six characters are zeros too, they are masked as well:
						// "0000000000005678" becomes "**********5678".
						if (result.StartsWith("000000"))
						{
							result = "******" + result.Substring(6);
						}
						return result;
					}
				}
				return _CardNumber;
			}
		}

		public bool IsMaskedByZeroCardNumber
		{
			get
			{
				// first 6 and last 4 digits stay legible, everything between them must be zeros
				int firstLegibleLength = 6; // known as the BIN (Bank Identification Number)
				int lastLegibleLength = 4;
				// Compares everything between the first six and last four characters with a string
				// of zeros of the same length; for 16 digits that is the 6 characters from index
				// 6. Null or shorter than 10 characters gives false.
				if (_CardNumber != null && _CardNumber.Length >= firstLegibleLength + lastLegibleLength)
				{
					string secretFragment = String.Empty.PadLeft(_CardNumber.Length - firstLegibleLength - lastLegibleLength, '0');
					if (_CardNumber.Substring(firstLegibleLength, secretFragment.Length) == secretFragment)
					{
						return true;
					}
				}
				return false;
				}
			}

		public string CardExpDate
		{
			get { return _CardExpDate; }
		}

		public string CardHolderName
		{
			get { return _CardHolderName; }
		}

		public int CardTypeID
		{
			get { return _CardTypeID; }
		}

		public string CardTypeName
		{
			get
			{
				return GetCardNameByID(_CardTypeID);
			}
		}

		public string CardTack1
		{
			get { return _CardTrack1; }
		}

		public string CardTack2
		{
			get	{return _CardTrack2; }
		}

		public string CVVCode
		{
			get { return _CVVCode; }
			set { _CVVCode = value; }
		}

		public string CardZipCode
		{
			get { return _CardZipCode; }
			set { _CardZipCode = value; }
		}

		public string CardAddress
		{
			get { return _CardAddress; }
		}

		public string CardSwipeString
		{
			get { return _CardSwipeString; }
			set
			{
				// Every assignment wipes all card data first; null is stored as empty, and an
				// empty value leaves the data cleared with no status change.
				ClearCardData();
				_CardSwipeString = value ?? string.Empty;
				if (_CardSwipeString != string.Empty)				
					ParseSwipeString();
				}
		}

		public virtual bool IsDebitCardProcessed
		{
			get { return (_CardType == CardPaymentType.PinDebit); }
			set
			{
				// False always selects credit, so a gift type is also turned into credit; the ID
				// is recomputed right away.
				if (value)
					_CardType = CardPaymentType.PinDebit;
				else
					_CardType = CardPaymentType.Credit;

				DetectCardType();
			}
		}

		public virtual CardPaymentType CardType
		{
			get
			{
				return _CardType;
			}
		}

		public string CardNumberMasked
		{
			get
			{
				string res = String.Empty;
				// Always first four, ten asterisks, last four, whatever the length:
				// "1234567890123456" becomes "1234**********3456". For 4 to 7 digits the two ends
				// overlap or repeat.
				if (!String.IsNullOrEmpty(CardNumber) && CardNumber.Length >= 4)
				{
					res = CardNumber.Substring(0, 4) + "**********" + CardNumber.Substring(CardNumber.Length-4, 4);
				}
				return res;
			}
		}

		/// <summary>
		/// Clears the CardData used for disconnect operations and cancels
		/// </summary>
		public virtual void ClearCardData()
		{
			// Card type, EMV flags, cash register amount, BigSignature, SSN, order ID, amount and
			// PreviousSwipeStringWasBad are not reset here.
			Logger.WriteToEventLog("(abs#14) ClearCardData");
			_CardNumber = string.Empty;
			_CardExpDate = string.Empty;
			_CardHolderName = string.Empty;
			_CardTypeID = 0;
			_CardTrack1 = string.Empty;
			_CardTrack2 = string.Empty;
			_CVVCode = string.Empty;
			_CardSwipeString = string.Empty;
			_PIN = string.Empty;
			_KSI = string.Empty;
			_DeviceID = string.Empty;
			_EncryptCounter = string.Empty;
			_ContactlessPayment = false;
			_EMVPayment = false;
			_EMVData = string.Empty;
			_EMVFlags = string.Empty;
			_CardZipCode = string.Empty;
			_CardAddress = string.Empty;
			_RespTransactionNo = string.Empty;
			_RespAuthCode = string.Empty;
			_RespSpecificData = string.Empty;
			_RespTypeCode = -1;
			_Signature = null;
			_taKeyId = null;
			_taEncryptedBlock = null;

			_isPinBypassed = false;
			_cvm = null;
		}

		public virtual bool IsUIA
		{
			get { return false; }
		}

		public virtual bool CanShowProduct
		{
			get { return false; }
		}

		public virtual string LastErrorMessage
		{
			get { return String.Empty; }
		}

		protected string GetCardNameByID(int ID)
		{
			return GetCardNameById(ID.ToString());
		}

		public string GetCardNameById(string id)
		{
			string str = string.Empty;
			try
			{
				// The id is concatenated into a DataView row filter on the shared card type table;
				// a filter or lookup failure, or no matching row, returns an empty string.
				DataView myDataView = new DataView(WirelessClient.ApplicationClient.dataset.sl_CreditCardType)
				{
					RowFilter = "id = " + id
				};

				if (myDataView.Count > 0)
				{
					str = Convert.ToString((myDataView[0])["Name"]);
				}
			}
			catch
			{ }
			return str;
		}

		public string PIN
		{
			get { return _PIN; }
		}

		public string KSI
		{
			get { return _KSI; }
		}

		public string DeviceID
		{
			get { return _DeviceID; }
		}

		public string EncryptCounter
		{
			get { return _EncryptCounter; }
		}

		public bool ContactlessPayment
		{
			get { return _ContactlessPayment; }
		}

		public bool EMVPayment
		{
			get { return _EMVPayment; }
		}

		public bool PartialEMV
		{
			// True only for an EMV credit payment whose cash register amount is below zero.
			get { return _EMVPayment && _CardType == CardPaymentType.Credit && _CashRegisterAmount < 0m; }
		}

        public string EMVData
        {
            get { return _EMVData; }
        }

        public string EMVFlags
        {
            get { return _EMVFlags; }
        }

		public virtual string EMVDataSet
        {
            get { return null; }
		}

		public virtual string EntryMethod
		{
			get { return null; }
		}

		public byte[] Signature
		{
			get { return _Signature; }
			set { _Signature = value; }
		}		

		public byte[] BigSignature
		{
			get { return _BigSignature; }
			set { _BigSignature = value; }
		}

		public string SSN
		{
			get { return _SSN; }
			set { _SSN = value; }
		}

		public string TAKeyId
		{
			get { return _taKeyId; }
			set { _taKeyId = value; }
		}

		public virtual bool HasPendingPayment
		{
			get { return false; }
			set { }
		}

		public virtual bool HasPendingAuth
		{
			get { return false; }
			set { }
		}

		public bool IsPinBypassed
		{
			get { return _isPinBypassed; }
			set { _isPinBypassed = value; }
		}

		public string Cvm
		{
			get { return _cvm; }
			set { _cvm = value; }
		}

		public static bool IsMasterCardUSCommonDebitAid(string aid)
		{
			// Plain prefix tests on the application ID string; a null aid throws.
			return aid.StartsWith("A0000000042203");
		}

		public static bool IsVisaUSCommonDebitAid(string aid)
		{
			return aid.StartsWith("A0000000980840");
		}

		public static bool IsDiscoverUSCommonDebitAid(string aid)
		{
			return aid.StartsWith("A0000001524010");
		}

		public static decimal GetEMVVisaCommonDebitNoCVMLimit()
		{
			// Convert.ToDecimal returns 0 for a null setting and throws FormatException for text
			// that is not a number.
			return Convert.ToDecimal(Config.GetConfigurationParameter("EMV.Visa.CommonDebitNoCVMLimit"));
		}

		public static decimal GetEMVMasterCardCommonDebitNoCVMLimit()
		{
			return Convert.ToDecimal(Config.GetConfigurationParameter("EMV.MasterCard.CommonDebitNoCVMLimit"));
		}

		public static decimal GetEMVDiscoverCommonDebitNoCVMLimit()
		{
			return Convert.ToDecimal(Config.GetConfigurationParameter("EMV.Discover.CommonDebitNoCVMLimit"));
		}

		public bool IsPinBypassedAllowed
		{
			// The configured text goes to ParseBool with false as its default.
			get { return Convert.ToString(Config.GetConfigurationParameter("EMV.IsPinBypassedAllowed")).ParseBool(false); }
		}

		public string RespTransactionNo
		{
			get { return _RespTransactionNo; }
			set { _RespTransactionNo = value; }
		}
		
		public string RespAuthCode
		{
			get { return _RespAuthCode; }
		}

		public string RespSpecificData
		{
			get { return _RespSpecificData; }
			set { _RespSpecificData = value; }
		}

		public int RespTypeCode
		{
			get { return _RespTypeCode; }
		}

		public string TAEncryptedBlock
		{
			get { return _taEncryptedBlock; }
			set { _taEncryptedBlock = value; }
		}

		protected static void ApplyEmvTerminalCapabilities(Dictionary<string, TerminalCapability> emvTerminalCapabilitiesCredit, Dictionary<string, TerminalCapability> emvTerminalCapabilitiesDebit)
		{
			string onlinePinCapabilityByAid = Convert.ToString(Config.GetConfigurationParameter("Emv.OnlinePinCapabilityByAid"));
			// Hard-coded defaults are applied to both tables only when the per-ID online-PIN
			// setting is empty; when it is set, entries already in the tables are kept apart from
			// those it overrides.
			if (String.IsNullOrEmpty(onlinePinCapabilityByAid))
			{
				// Apply HARDCODED parameters, then read from the configuration to redefine some parameters obtained from the setup
				ApplyDefaultEmvTerminalCapabilities(emvTerminalCapabilitiesCredit);
				ApplyDefaultEmvTerminalCapabilities(emvTerminalCapabilitiesDebit);
			}
			// Each configured ID replaces the entry in both tables, choosing the online or
			// no-online tag string by the parsed flag and clearing any signature limit or debit
			// label.
			foreach (KeyValuePair<string, string> element in onlinePinCapabilityByAid.ParseDictionary())
			{
				emvTerminalCapabilitiesCredit[element.Key] = new TerminalCapability { Tags = element.Value.ParseBool(false) ? OnlinePinTerminalCapabilities : NoOnlinePinTerminalCapabilities, NeedSignatureLimit = null, USCommonDebitCardType = null };
				emvTerminalCapabilitiesDebit[element.Key] = new TerminalCapability { Tags = element.Value.ParseBool(false) ? OnlinePinTerminalCapabilities : NoOnlinePinTerminalCapabilities, NeedSignatureLimit = null, USCommonDebitCardType = null };
			}
			// This loop changes only the credit table, and entries with an empty value are
			// skipped. The two common-debit prefixes get a configured signature limit and a debit
			// label before ReadConfig applies the value; other IDs get neither.
			foreach (var capa in Convert.ToString(Config.GetConfigurationParameter("EMV.TerminalCapabilityForCreditByAid")).ParseDictionary())
			{
				if (!String.IsNullOrEmpty(capa.Value))
				{
					if (IsVisaUSCommonDebitAid(capa.Key))
					{
						var terminalCapability = new TerminalCapability { NeedSignatureLimit = GetEMVVisaCommonDebitNoCVMLimit(), USCommonDebitCardType = "Visa" };
						terminalCapability.ReadConfig(capa.Value);
						emvTerminalCapabilitiesCredit[capa.Key] = terminalCapability; // only for credit transactions
					}
					else if (IsMasterCardUSCommonDebitAid(capa.Key))
					{
						var terminalCapability = new TerminalCapability { NeedSignatureLimit = GetEMVMasterCardCommonDebitNoCVMLimit(), USCommonDebitCardType = "MasterCard" };
						terminalCapability.ReadConfig(capa.Value);
						emvTerminalCapabilitiesCredit[capa.Key] = terminalCapability; // only for credit transactions
					}
					else
					{
						var terminalCapability = new TerminalCapability { NeedSignatureLimit = null, USCommonDebitCardType = null };
						terminalCapability.ReadConfig(capa.Value);
						emvTerminalCapabilitiesCredit[capa.Key] = terminalCapability;
					}
				}
			}
		}

		protected static void OnEmvFallback(string accountNumber, out bool cancel)
		{
			// Cancellation happens only when the matching card check's fallback setting parses to
			// false; missing settings default to true, and numbers matching no check are never
			// cancelled. The first branch covers two card checks with one setting.
			cancel = false;
			if (CardDetection.IsMasterCardNumber(accountNumber) || CardDetection.IsMaestroCardNumber(accountNumber))
			{
				if (!Convert.ToString(Config.GetConfigurationParameter("Emv.MasterCard.FallbackEnabled")).ParseBool(true)) // default value is true
				{
					cancel = true;
				}
			}
			else if (CardDetection.IsVisaNumber(accountNumber))
			{
				if (!Convert.ToString(Config.GetConfigurationParameter("Emv.Visa.FallbackEnabled")).ParseBool(true)) // default value is true
				{
					cancel = true;
				}
			}
			else if (CardDetection.IsDiscoverNumber(accountNumber))
			{
				if (!Convert.ToString(Config.GetConfigurationParameter("Emv.Discover.FallbackEnabled")).ParseBool(true)) // default value is true
				{
					cancel = true;
				}
			}
			else if (CardDetection.IsAmexNumber(accountNumber))
			{
				if (!Convert.ToString(Config.GetConfigurationParameter("Emv.Amex.FallbackEnabled")).ParseBool(true)) // default value is true
				{
					cancel = true;
				}
			}
		}

		private static void ApplyDefaultEmvTerminalCapabilities(Dictionary<string, TerminalCapability> emvTerminalCapabilities)
		{
            // Nine fixed entries written by indexer, so they replace any existing keys. The first
            // two use the no-online-PIN tags, one entry carries a zero signature limit and one a
            // debit label.
            emvTerminalCapabilities["A0000001523010"] = new TerminalCapability { Tags = NoOnlinePinTerminalCapabilities, NeedSignatureLimit = null, USCommonDebitCardType = null };
            emvTerminalCapabilities["A00000002501"] = new TerminalCapability { Tags = NoOnlinePinTerminalCapabilities, NeedSignatureLimit = null, USCommonDebitCardType = null };
            emvTerminalCapabilities["A0000000031010"] = new TerminalCapability { Tags = OnlinePinTerminalCapabilities, NeedSignatureLimit = null, USCommonDebitCardType = null };
            emvTerminalCapabilities["A0000000032010"] = new TerminalCapability { Tags = OnlinePinTerminalCapabilities, NeedSignatureLimit = null, USCommonDebitCardType = null };
            emvTerminalCapabilities["A0000000980840"] = new TerminalCapability { Tags = OnlinePinTerminalCapabilities, NeedSignatureLimit = null, USCommonDebitCardType = "Visa" };
            emvTerminalCapabilities["A0000000033010"] = new TerminalCapability { Tags = OnlinePinTerminalCapabilities, NeedSignatureLimit = 0, USCommonDebitCardType = null };
            emvTerminalCapabilities["A0000000041010"] = new TerminalCapability { Tags = OnlinePinTerminalCapabilities, NeedSignatureLimit = null, USCommonDebitCardType = null };
            emvTerminalCapabilities["A0000000043060"] = new TerminalCapability { Tags = OnlinePinTerminalCapabilities, NeedSignatureLimit = null, USCommonDebitCardType = null };
            emvTerminalCapabilities["A0000000042203"] = new TerminalCapability { Tags = OnlinePinTerminalCapabilities, NeedSignatureLimit = null, USCommonDebitCardType = null };
		}

		public virtual void Purchase(CardTransactionProcResponce ClientResult)
		{
			// Transaction hooks in the base only log; drivers that perform transactions override
			// them.
			Logger.WriteToEventLog("(abs#16) Purchase");
		}

		public virtual void VoidPurchase(CardTransactionProcResponce clientresult)
		{
			Logger.WriteToEventLog("(abs#17) VoidPurchase");
		}

		public virtual void Return(CardTransactionProcResponce ClientResult)
		{
			Logger.WriteToEventLog("(abs#18) Return");
		}

		public virtual void VoidReturn(CardTransactionProcResponce ClientResult)
		{
			Logger.WriteToEventLog("(abs#19) VoidReturn");
		}

		public virtual bool ProcessGatewayResponse(bool successfull, string emvData)
		{ return true; }
        
		public virtual void Capture(CardTransactionProcResponce ClientResult)
		{
			Logger.WriteToEventLog("(abs#16.4) Capture");
		}

		public virtual void VoidCapture(CardTransactionProcResponce clientresult)
		{
			Logger.WriteToEventLog("(abs#17.4) VoidCapture");
		}

		public virtual void VoidAuth(CardTransactionProcResponce clientresult)
		{
			Logger.WriteToEventLog("(abs#17.5) VoidAuth");
		}

		public virtual void Wait4Processing()
		{
			return;
		}

		public virtual void FinalMessage()
		{
			return;
		}

		public virtual void Connect()
		{
			return;
		}

		public void AddTag(string key, Object tag)
		{
			// A duplicate key replaces the earlier value instead of throwing.
			if (_tags.ContainsKey(key))
			{
				_tags.Remove(key);
			}
			_tags.Add(key, tag);
		}

		public Object GetTag(string key)
		{
			// The dictionary indexer throws KeyNotFoundException for a key that was never added.
			return _tags[key];
		}

		public virtual void RequestDisplayCustomForm(string formName)
		{
			Logger.WriteToEventLog("(abs#24) RequestDisplayCustomForm");
		}

		public virtual void RequestSsnInputForm()
		{
			Logger.WriteToEventLog("(abs#24) RequestSSNInputForm");
		}

		public virtual void RereadProperties()
		{
			return;
		}

		/// <summary>
		/// The base ignores all three callbacks and never calls them.
		/// </summary>
		public virtual void CheckPendingTransaction(Action voidAction, Action showWaitDialogAction, Action closeWaitDialogAction)
		{
		}

		public virtual void RequestDisplayProductForm()
		{
			Logger.WriteToEventLog("(abs#25) RequestDisplayProductForm");
		}
	}
}
