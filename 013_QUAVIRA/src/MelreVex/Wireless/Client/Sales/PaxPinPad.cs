/*
 * Drives a card terminal over HTTP through the POSLink library for sales, returns, authorisations,
 * captures, voids and signature capture. Card sales and returns run on a background thread that
 * sends the payment request, reads the response and fills the base pin pad's card, EMV and
 * response fields, which later drive Purchase, Return, Capture and the void methods. Every request
 * goes through the one shared PosLink object, so only one exchange should run at a time, guarded
 * by the in-process flag. On start-up CheckPendingTransaction reads the terminal's newest records
 * and reverses those the server database does not have.
 */
using System;
using System.Net;
using ValnoLia.Client.IngenicoApi;
using System.IO;
using POSLink;
using System.Threading;
using System.Data;
using System.Text;
using System.Globalization;
using System.Linq;
using ValnoLia.Client.IngenicoApi.Interfaces;
using ValnoLia.Client.IngenicoApi.Posiflex;
using ValnoLia.Client.Opos;
using MelreVex.Wireless.Documents.Sales;
using System.Windows.Forms;
using MelreVex.Wireless.Client.Client;
using MelreVex.Wireless.Client.Client.Interfaces;
using ValnoLia.Documents.UI;
using System.Collections.Generic;
using Newtonsoft.Json;
using ValnoLia.Client.Branding;
using ValnoLia.Common;
using ValnoLia.Common.Enums;
using ValnoLia.Contract.Pax;
using ValnoLia.Service.Contract;

namespace MelreVex.Wireless.Client.Sales
{
	public class PaxPinPad : AbstractPinPad
	{
		/// <summary>
		/// Bundles a payment request with an optional result callback, because a
		/// ParameterizedThreadStart passes only one object to StartPaymentRefund.
		/// </summary>
		internal class PaymentRefund
		{
			public PaymentRequest PaymentRequest { get; set; }
			/// <summary>
			/// May be null; StartPaymentRefund checks it before each call, so SwipeCard and the
			/// internal VoidAuth can run a request without reporting to a caller.
			/// </summary>
			public CardTransactionProcResponce ClientResult { get; set; }
		}

		/// <summary>
		/// Result code that GetResponseText turns into a fixed "void is not allowed" message.
		/// </summary>
		private const string NotFoundPaxResponse = "100023";
		private const string OkPaxResponse = "000000";
		/// <summary>
		/// Result code that SetCardInfo treats as a decline: response type 0 and the card number,
		/// expiry and holder name are cleared.
		/// </summary>
		private const string DeclinePaxResponse = "000100";
		/// <summary>
		/// Shared by every serialisation here so null properties are left out of the stored
		/// response JSON.
		/// </summary>
		private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

		#region Private fields
		/// <summary>
		/// The single PosLink used for payment, manage and report requests; each call sets a
		/// request property and then ProcessTrans, so two calls on different threads would
		/// overwrite each other's request.
		/// </summary>
		private readonly PosLink _pg;
		/// <summary>
		/// Background thread running the current payment or signature request; SwipeCard and
		/// RequestAdditionalSignature abort any thread still stored here before starting a new one,
		/// and StartPaymentRefund clears it when done.
		/// </summary>
		private volatile Thread _paymentProcess;
		/// <summary>
		/// Set while StartPaymentRefund runs; SwipeCard and StartPaymentRefund return at once while
		/// it is true, and IsPinpadBusy reports it.
		/// </summary>
		private volatile bool _inProcess;
		private string _emvDataSet;
		private string _entryMethod;
		private string _cardType;
		private bool _hasPendingPayment;
		private bool _hasPendingAuth;
		/// <summary>
		/// Reference numbers of recent authorisations found on the terminal, oldest first, that
		/// VoidPendingAuth reverses one by one.
		/// </summary>
		private string[] _pendingAuth;
		/// <summary>
		/// How many hours back a terminal record still counts as pending; 0 from configuration
		/// becomes 24 in the constructor.
		/// </summary>
		private readonly int _checkIntervalInHours;
		private readonly int _connectTimeoutInSeconds;
		/// <summary>
		/// Set by CalculateSignatureRequired and read back through SupportsSignatureCapture and
		/// CheckCardNeedSignature.
		/// </summary>
		private bool _isSignatureRequired;
		#endregion

		public PaxPinPad(string port, string gatewayId, int pinPadId, int defaultPort, int checkIntervalInHours, int connectTimeoutInSeconds, string logFilePath, int logLevel, bool logSwitchMode) : base(port, gatewayId, pinPadId)
		{
			Logger.WriteToEventLog(string.Format("(pax_pp#1) {0} (constructor)\nid: {1}", nameof(PaxPinPad), ID));
			DefaultPort = defaultPort;
			_SupportsDebitCards = true;
			_checkIntervalInHours = checkIntervalInHours;
			_connectTimeoutInSeconds = connectTimeoutInSeconds;
			_RespTransactionNo = string.Empty;

			// Zero means not configured, so both the check window and the connect timeout fall
			// back to a default.
			if (_checkIntervalInHours == 0)
			{
				_checkIntervalInHours = 24; 
			}

			if (_connectTimeoutInSeconds == 0)
			{
				_connectTimeoutInSeconds = 3; 
			}

			// InitPosLink splits the port on ':' and reads the second part, so a value with no
			// port gets defaultPort appended, e.g. "terminal" becomes "terminal:" followed by the
			// default.
			if (!_Port.Contains(":"))
			{
				_Port = _Port + ":" + defaultPort;
			}

			_pg = InitPosLink();
			// Logging is set only on _pg; the extra PosLink objects GetCurrentTransactionCount
			// creates get none.
			_pg.LogManageMent = new LogManagement { LogFilePath = logFilePath, LogSwitchMode = logSwitchMode, LogLevel = logLevel };
		}

		/// <summary>
		/// Builds a PosLink that talks HTTP to the host and port taken from _Port, with a 60000 ms
		/// timeout; the port part must be present, which the constructor guarantees.
		/// </summary>
		private PosLink InitPosLink()
		{
			var pg = new PosLink();
			var splitedPort = _Port.Split(':');
			pg.CommSetting = new CommSetting
				{
					BaudRate = "115200",
					DestIP = splitedPort[0].Trim(), 
					DestPort = splitedPort[1].Trim(),
					TimeOut = "60000",
					CommType = "HTTP"
				};

			return pg;
		}

		#region Public methods
		public override void RereadProperties()
		{

		}
		#endregion

		#region Properties
		public override bool SupportsSignatureCapture
		{
			get { return _isSignatureRequired; }
		}

		public override bool ManualEnterIsAllowed
		{
			get { return false; }
		}

		public override bool IsRequiredSignatureCapture
		{

			get { return false; }
		}

		public override bool NeedRemoveCard
		{
			get { return false; }
		}

		public override bool ProcessOnTerminal
		{
			get { return true; }
		}

		public override string EMVDataSet
		{
			get { return _emvDataSet; }
		}

		public override string EntryMethod
		{
			get { return _entryMethod; }
		}

		public override bool HasPendingPayment
		{
			get { return _hasPendingPayment; }
			set { _hasPendingPayment = value; }
		}

		public override bool HasPendingAuth
		{
			get { return _hasPendingAuth; }
			set { _hasPendingAuth = value; }
		}

		public int DefaultPort { get; }
		#endregion

		#region Events and handlers
		public event SignatureReceived SignatureReceivedEvent;

		/// <summary>
		/// Maps a terminal cancel reason to status changes; known reasons return early, anything
		/// else cancels the base operation and, if the cancel came while in status 6, starts
		/// SwipeCard again with the last stored card type, EMV flags and auth mode.
		/// </summary>
		protected void OnCancel(CancelReasons reason, string comment)
		{
			#region Handle terminal cancel event
			if (reason == CancelReasons.Back)
			{
				SetStatus(19); ClearCardData(); SetStatus(3);
				return;
			}
			if (reason == CancelReasons.RemoveCardFailed)
			{
				SetStatus(8);
				return;
			}
			if (reason == CancelReasons.SwipeIncomplete)
			{
				ClearCardData(); SetStatus(24);
				return;
			}
			if (reason == CancelReasons.EMVCardNotAccepted)
			{
				ClearCardData(); SetStatus(99, "EMV card is not accepted. Prompt customer to use non-EMV card."); return;
			}
			if (reason == CancelReasons.FallbackNotSupported)
			{
				ClearCardData(); SetStatus(99, "Fallback is not supported by the card brand."); return;
			}
			if (reason == CancelReasons.CardRemovedPrematurely)
			{
				ClearCardData(); SetStatus(19, "Card Removed Prematurely. Transaction Cancelled."); return;
			}
			if (reason == CancelReasons.CardApplicationBlocked)
			{
				ClearCardData(); SetStatus(99, "Card/Application Blocked."); return;
			}
			#endregion

			// Read before base.CancelOperation because that call changes StatusID.
			bool eventHasBeenCanceledByStopWaitPin = (StatusID == 6);
			base.CancelOperation(false);
			if (eventHasBeenCanceledByStopWaitPin)
			{
				SwipeCard(_CardType, _IsEmvEnabled, _AllowEmvCards, false, _auth);
			}
		}

		/// <summary>
		/// Stores both images before the status changes and the event, so handlers of
		/// SignatureReceivedEvent can already read _Signature.
		/// </summary>
		protected void OnSignatureReceived(byte[] signatureImage, byte[] bigSignatureImage)
		{
			_Signature = signatureImage;
			_BigSignature = bigSignatureImage;
			SetStatus(22); SetStatus(9);
			if (SignatureReceivedEvent != null)
				SignatureReceivedEvent(_Signature, bigSignatureImage);
		}

		/// <summary>
		/// Only replaces the status message while status is 6 and the device reports it is waiting
		/// for an entry method; other device states are ignored.
		/// </summary>
		protected void OnDeviceStatusChanged(DeviceStatus currentStatus, string textOnTheScreen)
		{
			if (StatusID == 6 && currentStatus == DeviceStatus.CardEntryMethodSelecting)
			{
				SetStatus(StatusID, ResManager.GetString(ResourceMessage.SelectCardEntryMethod));
			}
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Sets status 2 while probing, then 5 when Connect sees the terminal and 0 when it does
		/// not; it does not throw on failure.
		/// </summary>
		public override void Initialize()
		{
			Logger.WriteToEventLog("(pax_pp#3) Initialize 1");
			SetStatus(2);
			bool firstConnect = false;
			if (Connect())
			{
				SetStatus(5);
				firstConnect = true;
			}
			else
			{
				SetStatus(0);
			}

			Logger.WriteToEventLog("(pax_pp#4) Initialize 2 Connected: " + firstConnect);
		}

		/// <summary>
		/// Voids each stored authorisation in order, then clears the list and flag even when the
		/// flag was false or the list empty.
		/// </summary>
		public override void VoidPendingAuth()
		{
			if (_hasPendingAuth && _pendingAuth != null)
			{
				foreach (var item in _pendingAuth)
				{
					VoidAuth(item);
				}
			}

			_pendingAuth = null;
			_hasPendingAuth = false;
		}

		/// <summary>
		/// Looks for a transaction the terminal finished but this program may not have recorded. A
		/// report request without RefNum returns the record count in TotalRecord; if that differs
		/// from _lastTransactionNum the same request is sent again with RefNum set to that count to
		/// fetch the newest record. A sale, return or auth newer than the check window sets
		/// _hasPendingPayment and loads the card data as if just swiped. Any exception, including a
		/// bad timestamp, is logged and leaves the flags as set so far.
		/// </summary>
		private void RequestLastTran(PosLink pg)
		{
			try
			{
				#region Find pending transaction
				var request = new ReportRequest();
				request.EDCType = request.ParseEDCType("ALL");
				request.TransType = request.ParseTransType("LOCALDETAILREPORT");
				pg.ReportRequest = request;
				if (pg.ProcessTrans().Code == ProcessTransResultCode.OK)
				{
					var response = pg.ReportResponse;
					if (response?.ResultCode == OkPaxResponse && response.TotalRecord != _lastTransactionNum)
					{
						// An empty TotalRecord is sent as "0"; the request object is reused, so
						// its EDC and transaction types from the first query still apply.
						request.RefNum = response.TotalRecord == "" ? "0" : response.TotalRecord;
						if (pg.ProcessTrans().Code == ProcessTransResultCode.OK)
						{
							response = pg.ReportResponse;
							if (response?.ResultCode == OkPaxResponse)
							{
								_lastTransactionNum = request.RefNum;
								// Only the first 12 characters are parsed, e.g. "20240131174512"
								// is read as 2024-01-31 17:45; with the 24-hour default that
								// record counts until 17:45 the next day.
								var transDateTime = DateTime.ParseExact(response.Timestamp.Substring(0, 12), "yyyyMMddHHmm", CultureInfo.CurrentCulture);
								if (transDateTime.AddHours(_checkIntervalInHours) > DateTime.Now && response.ResultCode != null)
								{
									if (string.Equals("SALE", response.PaymentType, StringComparison.OrdinalIgnoreCase) ||
									    string.Equals("RETURN", response.PaymentType, StringComparison.OrdinalIgnoreCase) ||
									    string.Equals("AUTH", response.PaymentType, StringComparison.OrdinalIgnoreCase))
									{
										_hasPendingPayment = true;
										if (string.Equals("SALE", response.PaymentType, StringComparison.OrdinalIgnoreCase) ||
										    string.Equals("RETURN", response.PaymentType, StringComparison.OrdinalIgnoreCase))
										{
											_CardType = string.Equals("CREDIT", response.EDCType, StringComparison.OrdinalIgnoreCase) ? CardPaymentType.Credit : CardPaymentType.DebitCard;
											IsDebitCardProcessed = (_CardType == CardPaymentType.DebitCard);
											// Terminal amounts are in cents: an ApprovedAmount of
											// "1250" becomes 12.50, and a return stores
											// CashRegisterAmount as -12.50.
											Amount = decimal.Parse(response.ApprovedAmount) / 100;
											if (!string.Equals("SALE", response.PaymentType, StringComparison.OrdinalIgnoreCase))
											{
												CashRegisterAmount = -Amount;
											}
											else
											{
												CashRegisterAmount = Amount;
											}
											SetCardInfo(CreateExDataTable(response.ExtData), response.BogusAccountNum, response.AuthCode, response.RefNum, response.HostResponse, response.ResultCode, response.CardType, response.Message, PaxPinPadResponseReportResponse(response));
											SetStatus(5);

											if (string.Equals("RETURN", response.PaymentType, StringComparison.OrdinalIgnoreCase))
											{
												// The list is rebuilt from the newest return and
												// then filled with consecutive earlier returns,
												// which CheckPendingTransaction matches against the
												// server records.
												_terminalReturnTransactionReturns.Clear();
												_terminalReturnTransactionReturns.Add(new TerminalTransaction
												{
													TransactionId = response.RefNum,
													AuthCode = response.AuthCode,
													Amount = -decimal.Parse(response.ApprovedAmount),
													TransactionGuidId = response.ECRRefNum									
												});
												GetLastReturnTransaction(request, pg, int.Parse(response.RefNum));
											}
										}
										else if (string.Equals("AUTH", response.PaymentType, StringComparison.OrdinalIgnoreCase))
										{
											_CardType = CardPaymentType.Credit;
											IsDebitCardProcessed = false;
											SetCardInfo(CreateExDataTable(response.ExtData), response.BogusAccountNum, response.AuthCode, response.RefNum, response.HostResponse, response.ResultCode, response.CardType, response.Message, PaxPinPadResponseReportResponse(response));
											Amount = decimal.Parse(response.ApprovedAmount) / 100;
											CashRegisterAmount = Amount;
											// Starts with the newest auth; GetAllAuth appends
											// older ones and the list is reversed so
											// VoidPendingAuth voids the oldest first, e.g. refs 9,
											// 8, 7 become 7, 8, 9.
											List<string> authTranList = new List<string> {
												response.RefNum
											};
											GetAllAuth(authTranList, request, pg, int.Parse(response.RefNum));
											_hasPendingAuth = true;
											authTranList.Reverse();
											_pendingAuth = authTranList.ToArray();
										}
									}
								}
							}
						}
					}
				}
				#endregion
			}
			catch (Exception ex)
			{
				Logger.WriteToEventLog("(pax_pp#41) RequestLastTran error: " + ex);
			}
		}

		/// <summary>
		/// Terminal return records collected by RequestLastTran, newest first; cleared by
		/// VoidReturn(list) and rebuilt on each newest-return find.
		/// </summary>
		readonly List<TerminalTransaction> _terminalReturnTransactionReturns = new List<TerminalTransaction>();
		/// <summary>
		/// Last terminal reference or record number seen; RequestLastTran skips the lookup when the
		/// terminal count still equals it, and SetCardInfo and GetSqlRequestMessage use it.
		/// </summary>
		string _lastTransactionNum = string.Empty;

		/// <summary>
		/// Walks back from the record before lastRef, at most five records, adding each one that is
		/// a return inside the check window; it stops at the first record that fails, is not a
		/// return, is too old or would have a reference of 0 or less. With lastRef 8 it reads 7, 6,
		/// 5, 4 and 3 at most.
		/// </summary>
		private void GetLastReturnTransaction(ReportRequest reportRequest, PosLink pg, int lastRef)
		{
			for (var i = 0; i < 5; i++)
			{
				lastRef--;
				if (lastRef <= 0)
				{
					break;
				}

				reportRequest.RefNum = lastRef.ToString();

				if (pg.ProcessTrans().Code != ProcessTransResultCode.OK)
				{
					break;
				}

				var response = pg.ReportResponse;
				if (response?.ResultCode != OkPaxResponse)
				{
					break;
				}

				var transDateTime = DateTime.ParseExact(response.Timestamp.Substring(0, 12), "yyyyMMddHHmm", CultureInfo.CurrentCulture);
				if (transDateTime.AddHours(_checkIntervalInHours) > DateTime.Now && string.Equals("RETURN", response.PaymentType, StringComparison.OrdinalIgnoreCase))
				{
					_terminalReturnTransactionReturns.Add(new TerminalTransaction
						{
							TransactionId = response.RefNum,
							AuthCode = response.AuthCode,
							Amount = -decimal.Parse(response.ApprovedAmount),
							TransactionGuidId = response.ECRRefNum
						});
				}
				else
				{
					break;
				}
			}
		}

		/// <summary>
		/// Same backward walk as GetLastReturnTransaction but for authorisations, and the age test
		/// uses the elapsed TotalHours against the check window instead of adding hours to the
		/// record time.
		/// </summary>
		private void GetAllAuth(List<string> authTranList, ReportRequest reportRequest, PosLink pg, int lastRef)
		{
			for (var i = 0; i < 5; i++)
			{
				lastRef--;
				if (lastRef <= 0)
				{
					break;
				}

				reportRequest.RefNum = lastRef.ToString();

				if (pg.ProcessTrans().Code != ProcessTransResultCode.OK)
				{
					break;
				}

				var response = pg.ReportResponse;
				if (response?.ResultCode != OkPaxResponse || !string.Equals("AUTH", response.PaymentType, StringComparison.OrdinalIgnoreCase))
				{
					break;
				}

				var transDateTime = DateTime.ParseExact(response.Timestamp.Substring(0, 12), "yyyyMMddHHmm", CultureInfo.CurrentCulture);
				var timeBetween = DateTime.Now - transDateTime;
				if (!(timeBetween.TotalHours < _checkIntervalInHours))
				{
					break;
				}

				authTranList.Add(response.RefNum);
			}
		}

		/// <summary>
		/// Clears the terminal-specific card details after the base data so EntryMethod, EMVDataSet
		/// and the brand used by DetectCardType do not carry over to the next card.
		/// </summary>
		public override void ClearCardData()
		{
			base.ClearCardData();

			_emvDataSet = null;
			_entryMethod = null;
			_cardType = null;
		}

		/// <summary>
		/// Probes the terminal's HTTP endpoint with the configured timeout; it returns true only
		/// when the request ends in a WebException with ProtocolError status, meaning an HTTP error
		/// reply came back. A normal reply, any other web error or any other exception returns
		/// false, and the last two are logged.
		/// </summary>
		bool Connect()
		{
			try
			{
				var request = (HttpWebRequest)WebRequest.Create("http://" + _Port);
				request.Timeout = _connectTimeoutInSeconds * 1000; // msec
				using (request.GetResponse())
				{
					return false;
				}
			}
			catch (WebException webException)
			{
				if (webException.Status == WebExceptionStatus.ProtocolError)
				{
					return true;
				}
				Logger.WriteToEventLog("(pax_pp#54) Connect error: " + webException.Status + ":" + webException);
				return false;
			}
			catch (Exception ex)
			{
				Logger.WriteToEventLog("(pax_pp#55) Connect error: " + ex);
				return false;
			}
		}

		public override void Disconnect()
		{
			Logger.WriteToEventLog("(pax_pp#5) Disconnect 1");
			Logger.WriteToEventLog("(pax_pp#6) Disconnect 2");

			base.Disconnect();
		}

		public override void SendOffline()
		{
			Logger.WriteToEventLog("(pax_pp#5) SendOffline 1");
		}

		public override void Reset()
		{
			Disconnect();
			Initialize();
		}

		public override bool IsPinpadActive()
		{
			return true;
		}

		public override bool IsPinpadBusy()
		{
			return _inProcess;
		}

		public override void AddTextLine(string text)
		{
			
		}

		public override void ClearTextLines()
		{
			
		}

		/// <summary>
		/// Does nothing while the status is inactive; otherwise asks PosLink to cancel the running
		/// terminal request before the base cancel updates status.
		/// </summary>
		public override void CancelOperation(bool stop)
		{
			if (StatusIsInActive) return;
			_pg.CancelTrans();
			base.CancelOperation(stop);
		}

		/// <summary>
		/// Uses milliseconds since midnight, so 13:00:00.000 gives "46800000"; values repeat each
		/// day and two calls in the same millisecond match.
		/// </summary>
		public override void SetOrderID()
		{
			_OrderID = ((int)DateTime.Now.TimeOfDay.TotalMilliseconds).ToString();
		}

		/// <summary>
		/// Auth mode of the last SwipeCard call, reused by OnCancel when it restarts the swipe.
		/// </summary>
		bool _auth = false;

		/// <summary>
		/// Starts a sale, return or authorisation on the terminal, or replays a pending one found
		/// by RequestLastTran. The request is built here and StartPaymentRefund runs on a new
		/// background thread; results arrive through SetCardInfo and status changes rather than a
		/// return value.
		/// </summary>
		public override void SwipeCard(CardPaymentType cardType, bool enableEmv, bool allowEmvCards, bool sendConfig, bool auth, string returnCCNum = null)
		{
			if (_inProcess)
				return;

			base.SwipeCard(cardType, enableEmv, allowEmvCards, sendConfig, auth, returnCCNum);

			_auth = auth;

			#region Find latest transaction
			// A pending terminal transaction is replayed once through the base swipe parsing
			// instead of charging the card again; the flag is cleared so the next call sends a
			// real request.
			if (_hasPendingPayment)
			{
				ParseSwipeString();
				_hasPendingPayment = false;
				return;
			}
			#endregion

			#region Payment
			var aRequest = new PaymentRequest();
			aRequest.TenderType = aRequest.ParseTenderType(cardType == CardPaymentType.Credit ? "CREDIT" : "DEBIT");
			// A negative CashRegisterAmount always makes a return, even in auth mode; otherwise
			// auth mode gives AUTH and the rest SALE.
			aRequest.TransType = aRequest.ParseTransType(CashRegisterAmount < 0 ? "RETURN" : auth ? "AUTH" : "SALE");
			// Sent in cents with the sign dropped: 12.345 becomes 1234.5, truncated to "1234".
			aRequest.Amount = ((int)(Math.Abs(Amount) * 100)).ToString(CultureInfo.InvariantCulture);
			aRequest.ECRRefNum = OrderID;

			// The original card number is attached only for returns, when a number is given and
			// the configuration parameter is on; the cast fails if that parameter is not a bool.
			if ((bool)Config.GetConfigurationParameter("CashRegister.IsCheckReturnCreditCard")
				&& !string.IsNullOrWhiteSpace(returnCCNum)
				&& CashRegisterAmount < 0)
			{
				aRequest.ExtData = string.Format("<OrigPAN>{0}</OrigPAN>", returnCCNum);
			}

			ParameterizedThreadStart threadStart = StartPaymentRefund;
			// Any older worker thread is aborted before the new one starts, so only the latest
			// request thread keeps running; errors from Abort are only logged.
			if (_paymentProcess != null)
			{
				try
				{
					_paymentProcess.Abort();
				}
				catch (Exception ex)
				{
					Logger.WriteToEventLog("(pax_pp#15) Error in SwipeCard: " + ex);
				}
			}
			_paymentProcess = new Thread(threadStart);
			_paymentProcess.IsBackground = true;
			_paymentProcess.Start(new PaymentRefund { PaymentRequest = aRequest });
			#endregion
		}

		/// <summary>
		/// After the base signature request, status 21 starts a background thread that asks the
		/// terminal for a signature and then fetches it; other statuses start nothing.
		/// </summary>
		public override void RequestAdditionalSignature()
		{
			base.RequestSignature();
			if (StatusID == 21)
			{
				if (_paymentProcess != null)
				{
					try
					{
						_paymentProcess.Abort();
					}
					catch (Exception ex)
					{
						Logger.WriteToEventLog("(pax_pp#15) Error in SwipeCard: " + ex);
					}
				}
				_paymentProcess = new Thread(RequestDoSignature);
				_paymentProcess.IsBackground = true;
				_paymentProcess.Start(); 
			}
		}

		/// <summary>
		/// Recomputes the signature rule from a stored response JSON; after Capture the JSON wraps
		/// the original auth, so that response's ExtData is used first. A card type of "6" is
		/// treated as debit, all others as credit.
		/// </summary>
		public bool CheckCardNeedSignature(string respSpecificData, string creditCardType)
		{
			var item = JsonConvert.DeserializeObject<PaxPinPadResponse>(respSpecificData);
			DataTable extDataTable = CreateExDataTable(item.OriginResponse?.ExtData ?? item.ExtData);

			CalculateSignatureRequired(item.ApprovedAmount, extDataTable, creditCardType == "6" ? CardPaymentType.DebitCard : CardPaymentType.Credit);
			return _isSignatureRequired;
		}

		/// <summary>
		/// Sends DOSIGNATURE with a 600 timeout and resends it until ProcessTrans returns OK, then
		/// fetches the signature image.
		/// </summary>
		private void RequestDoSignature()
		{
			var reqDoSignature = new ManageRequest() { Timeout = "600" };
			reqDoSignature.TransType = reqDoSignature.ParseTransType("DOSIGNATURE");

			_pg.ManageRequest = reqDoSignature;
			while (_pg.ProcessTrans().Code != ProcessTransResultCode.OK)
			{
				_pg.ManageRequest = reqDoSignature;
			}
			RequestGetSignature();

		}

		private void RequestGetSignature()
		{
			// The terminal library writes the signature file into the temp folder; the response
			// gives its file name.
			var reqGetSignature = new ManageRequest { SigSavePath = Path.GetTempPath() };

			reqGetSignature.TransType = reqGetSignature.ParseTransType("GETSIGNATURE");

			_pg.ManageRequest = reqGetSignature;
			if (_pg.ProcessTrans().Code == ProcessTransResultCode.OK)
			{
				if (_pg.ManageResponse.ResultCode == OkPaxResponse)
				{
					// Converts the saved signature to a BMP beside it, passes its bytes to
					// OnSignatureReceived, then deletes both files; a non-OK result code sets
					// status 4 with the terminal's text.
					reqGetSignature.ConvertSigToPic(Path.GetTempPath() + "\\" + _pg.ManageResponse.SigFileName, "BMP", Path.GetTempPath() + "\\" + _pg.ManageResponse.SigFileName + ".bmp");
					OnSignatureReceived(File.ReadAllBytes(Path.GetTempPath() + "\\" + _pg.ManageResponse.SigFileName + ".bmp"), null);
					File.Delete(Path.GetTempPath() + "\\" + _pg.ManageResponse.SigFileName);
					File.Delete(Path.GetTempPath() + "\\" + _pg.ManageResponse.SigFileName + ".bmp");
				}
				else
				{
					SetStatus(4, _pg.ManageResponse.ResultTxt);
				}
			}
		}

		/// <summary>
		/// Runs one payment request on _pg and reports the outcome through status changes and the
		/// optional callback. Before sending it reads the terminal's record count and adds one,
		/// which is the count expected if this request is recorded. When the request fails or no
		/// usable response arrives but the terminal's count afterwards equals that expected value,
		/// the new record is voided and the user told. Partly approved sales and credit auths are
		/// reversed through VoidPartialApprovedTransaction.
		/// </summary>
		private void StartPaymentRefund(object data)
		{
			if (_inProcess)
			{
				return;
			}
			_inProcess = true;
			try
			{
				var request = ((PaymentRefund)data).PaymentRequest;
				var clientResult = ((PaymentRefund)data).ClientResult;

				#region Sale/Refund

				#region get current transaction
				var currentTransactionCount = GetCurrentTransactionCount();

				int currentTransactionCountValue;
				// If the count parses, e.g. "41" becomes "42"; if not, the raw text is kept, and
				// an empty count turns off the later void check.
				if (int.TryParse(currentTransactionCount, out currentTransactionCountValue))
				{
					currentTransactionCountValue++;
					currentTransactionCount = currentTransactionCountValue.ToString();
				} 
				#endregion

				_pg.PaymentRequest = request;
				ProcessTransResult ret = _pg.ProcessTrans();
				if (ret.Code == ProcessTransResultCode.OK)
				{
					PaymentResponse rsp = _pg.PaymentResponse;
					if (rsp?.ResultCode != null)
					{
						if (rsp.ResultCode == OkPaxResponse)
						{
							if (request.TransType == request.ParseTransType("AUTH") && request.TenderType == request.ParseTenderType("CREDIT")
							    || request.TransType == request.ParseTransType("SALE"))
							{
								// Reversed when the requested and approved amounts differ and the
								// message starts with "DEMO", or when the host response is "10" or
								// "002" and the message starts with "PARTIAL".
								if (!string.Equals(rsp.RequestedAmount, rsp.ApprovedAmount) && rsp.Message.StartsWith("DEMO")  
									|| (rsp.HostResponse == "10" || rsp.HostResponse == "002") && rsp.Message.StartsWith("PARTIAL"))
								{
									// Cleared before the call because the reversal may start
									// StartPaymentRefund again, which would return at once while
									// the flag is set.
									_inProcess = false;
									VoidPartialApprovedTransaction(rsp, request.TenderType);
									return;
								}
							}

							#region Transaction is OK
							CardDataReceived(rsp);
							if (clientResult != null) clientResult(true, 3, ResManager.GetString(ResourceMessage.TransactionApproved));
							#endregion
						}
						else
						{
							#region Transaction is not OK
							if (clientResult != null) clientResult(false, 17, "Error: " + GetResponseText(rsp));
							Logger.WriteToEventLog("(pax_pp#16) StartPaymentRefund: ResultCode." + rsp.ResultCode + "(" + rsp.ResultTxt + ")");

							//check count transaction
							var afterTransactionCount = GetCurrentTransactionCount();
							// The terminal recorded a new transaction though this side got no
							// approval, so it is voided; _inProcess is cleared first so the void,
							// which runs StartPaymentRefund on this same thread, is not rejected.
							if (!string.IsNullOrEmpty(currentTransactionCount) && afterTransactionCount == currentTransactionCount)
							{
								_inProcess = false;
								VoidCreditTransaction(currentTransactionCount);
								MessageBox.Show("Current transaction payment result wasn't received. Payment was reversed because of the card payment processing timeout on PAX's terminal end. Please retry payment.", WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}

							SetStatus(17, GetResponseText(rsp));
							#endregion
						}
					}
					else
					{
						#region Transaction is not OK
						if (clientResult != null) clientResult(false, 19, "Unexpected error.");
						Logger.WriteToEventLog("(pax_pp#16) StartPaymentRefund: _pg.PaymentResponse is null.");

						//check count transaction
						var afterTransactionCount = GetCurrentTransactionCount();
						if (!string.IsNullOrEmpty(currentTransactionCount) && afterTransactionCount == currentTransactionCount)
						{
							_inProcess = false;
							VoidCreditTransaction(currentTransactionCount);
							MessageBox.Show("Current transaction payment result wasn't received. Payment was reversed because of the card payment processing timeout on PAX's terminal end. Please retry payment.", WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}

						SetStatus(19);
						#endregion
					}
				}
				else if (ret.Code == ProcessTransResultCode.TimeOut)
				{
					#region Timeout
					if (clientResult != null) clientResult(false, 19, "Operation timed out.");
					Logger.WriteToEventLog("(pax_pp#16) StartPaymentRefund: Timeout.");
					SetStatus(19, "Operation timed out.");
					#endregion
				}
				else
				{
					#region refund unsuccessful or timeout
					if (clientResult != null) clientResult(false, 19, "Error: " + ret.Msg);
					Logger.WriteToEventLog("(pax_pp#17) StartPaymentRefund: Error Processing Payment - " + ret.Msg);

					//check count transaction
					var afterTransactionCount = GetCurrentTransactionCount();
					if (!string.IsNullOrEmpty(currentTransactionCount) && afterTransactionCount == currentTransactionCount)
					{
						_inProcess = false;
						VoidCreditTransaction(currentTransactionCount);
						MessageBox.Show("Current transaction payment result wasn't received. Payment was reversed because of the card payment processing timeout on PAX's terminal end. Please retry payment.", WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					SetStatus(19, "PinPad message: " + ret.Msg);
					#endregion
				} 
				#endregion
			}
			finally
			{
				_inProcess = false;
				_paymentProcess = null;
			}
		}

		/// <summary>
		/// After Auth transaction Pax return uuid transaction number which don't contain anywhere to DB.
		/// Using Last transaction number and compare it with old number. If they are the same - we should be void last transaction
		/// </summary>
		private string GetCurrentTransactionCount()
		{
			var pg = InitPosLink();
			string currentTransactionCount = string.Empty;

			#region Find pending transaction
			var request = new ReportRequest();
			request.EDCType = request.ParseEDCType("ALL");
			request.TransType = request.ParseTransType("LOCALDETAILREPORT");
			pg.ReportRequest = request;
			var transacrtionResult = pg.ProcessTrans();
			Logger.WriteToEventLog(
				"GetCurrentTransactionCount process transaction : " + transacrtionResult.Msg + "(" +
				transacrtionResult.Code + ")");

			if (transacrtionResult.Code == ProcessTransResultCode.OK)
			{
				var response = pg.ReportResponse;
				Logger.WriteToEventLog("GetCurrentTransactionCount response : " + JsonConvert.SerializeObject(response, JsonSettings));
				currentTransactionCount = response.TotalRecord;
			}

			#endregion	

			return currentTransactionCount;
		}

		/// <summary>
		/// Inserts one row into the transaction table through the server's stored procedure, with
		/// -1 for the transaction and receipt ids, 0 for gateway, manual-entry and contactless, and
		/// the current session user as clerk.
		/// </summary>
		internal static void AddTransactionToXChargeTransactions(string transactionType, string authCode, string gatewayResponse, bool isSuccess, decimal amount, string refNum)
		{
			wscommon.RequestMessage message = new wscommon.RequestMessage("sp_execute", "spInsertSlXChargeTransactions");

			message.addParameter("TransactionID", -1);
			message.addParameter("TransactionType", transactionType);
			message.addParameter("ReceiptID", -1);
			message.addParameter("Amount", amount);
			message.addParameter("Gateway_response", gatewayResponse);
			message.addParameter("Successful", isSuccess ? 1 : 0);
			message.addParameter("AuthorizationCode", authCode);
			message.addParameter("Gateway", 0);
			message.addParameter("IsManualEntered", 0);
			message.addParameter("IsContactless", 0);
			message.addParameter("ResponseTransactionID", refNum);
			message.addParameter("Clerk", WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.AccountName);

			wscommon.ResponseMessage responseMessage = wscommon.ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(message.ToString(), null));
		}

		/// <summary>
		/// Returns a deferred REMOVECARD call so Repeat can run the same request again.
		/// </summary>
		private Func<ProcessTransResult> DoRemoveCard()
		{
			var reqManage = new ManageRequest {Timeout = "600"};
			reqManage.TransType = reqManage.ParseTransType("REMOVECARD");

			return () =>
			{
				_pg.ManageRequest = reqManage;
				return _pg.ProcessTrans();
			};
		}

		/// <summary>
		/// Returns a deferred send of the given payment request so Repeat can run it again.
		/// </summary>
		private Func<ProcessTransResult> VoidPartialApproved(PaymentRequest paymentRequest)
		{
			return (() =>
			{
				_pg.PaymentRequest = paymentRequest;
				return _pg.ProcessTrans();
			});
		}

		/// <summary>
		/// This method simplify to run multiply times for close transaction in critical situation
		/// </summary>
		/// <param name="funAction"></param>
		/// <param name="repeat"></param>
		/// <returns></returns>
		private ProcessTransResult Repeat(Func<ProcessTransResult> funAction, byte repeat = 3)
		{
			// Starts from an empty result, which is returned if repeat is 0 and the action never
			// runs.
			ProcessTransResult result = new ProcessTransResult();

			for (byte i = 0; i < repeat; i++)
			{
				result = funAction();

				if (result.Code == ProcessTransResultCode.OK)
				{
					break;
				}

				if (++i == repeat)
				{
					break;
				}

				// Waits 10 seconds before another attempt; the loop ends early on the first OK
				// result.
				Thread.Sleep(new TimeSpan(0, 0, 10));
			}

			return result;
		}

		/// <summary>
		/// Reverses a partly approved payment so no partial charge remains. A chip card must first
		/// be removed; if that fails, or the void does not return OK or time out, the operator gets
		/// the refund dialog instead. A successful void is recorded on the server with code "V" and
		/// the operator is told to ask for another payment method.
		/// </summary>
		private void VoidPartialApprovedTransaction(PaymentResponse paymentResponse, int tenderType)
		{
			DataTable extDataTable = CreateExDataTable(paymentResponse.ExtData);
			var currentTransaction = paymentResponse.RefNum;
			// Both amounts come from cents, e.g. "500" approved of "2000" requested shows as 5.00
			// of 20.00.
			var approvedAmount = decimal.Parse(paymentResponse.ApprovedAmount) / 100;
			var fullAmount = decimal.Parse(paymentResponse.RequestedAmount) / 100;

			if (GetEntryMethod(GetFieldValue(extDataTable, "PLEntryMode").Trim()) == "Chip Read")
			{
				if (Repeat(DoRemoveCard()).Code != ProcessTransResultCode.OK)
				{
					DoRefund(paymentResponse, extDataTable, approvedAmount, currentTransaction, fullAmount);
					return;
				}
			}

			PinPadDirector.PinPad.SetOrderID();

			var request = new PaymentRequest
			{
				TenderType = tenderType,
				OrigRefNum = currentTransaction,
				ECRRefNum = OrderID.Trim()
			};
			request.TransType = request.ParseTransType("VOID");

			var result = Repeat(VoidPartialApproved(request));
			if (result.Code == ProcessTransResultCode.TimeOut)
			{
				SetStatus(19, "Operation timed out.");
			}
			else if (result.Code == ProcessTransResultCode.OK)
			{
				AddTransactionToXChargeTransactions("V", _pg.PaymentResponse.AuthCode, "Approve", true, approvedAmount, _pg.PaymentResponse.RefNum);
				MessageBox.Show(string.Format("Unable to approve customer’s payment method for the full amount of ({0:C}).  A reversal for the partially approved amount of ({1:C}) was successfully performed and the funds will return to customer’s account based on  the bank’s policy.  Please ask customer to try another payment method.", fullAmount, approvedAmount), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				SetStatus(100);
			}
			else
			{
				DoRefund(paymentResponse, extDataTable, approvedAmount, currentTransaction, fullAmount);
			}
		}

		/// <summary>
		/// Loads the approved amount, reference and a 16-digit card number into the pin pad state
		/// before opening the modal void-or-refund dialog, which reads them.
		/// </summary>
		private void DoRefund(PaymentResponse paymentResponse, DataTable extDataTable, decimal approvedAmount, string currentTransaction, decimal fullAmount)
		{
			var accountNum = paymentResponse.BogusAccountNum;
			var cardBin = GetFieldValue(extDataTable, "CARDBIN").Trim();
			Amount = approvedAmount;
			RespTransactionNo = currentTransaction;

			// Pads the masked account number so BIN plus account is 16 characters, e.g. BIN
			// "123456" and "7890" give "1234560000007890".
			_CardNumber = cardBin + accountNum.PadLeft(16 - cardBin.Length, '0');

			var voidOrRefund = new VoidOrRefundPaxTransaction(false, approvedAmount, fullAmount);
			voidOrRefund.ShowDialog();

			SetStatus(100);
		}

		/// <summary>
		/// Voids a terminal record by its number with a fresh order id; Void runs
		/// StartPaymentRefund on the calling thread.
		/// </summary>
		private void VoidCreditTransaction(string currentTransaction)
		{
			if (!string.IsNullOrEmpty(currentTransaction))
			{
				var _result = false;
				int _status = 0;
				string _msg = null;

				PinPadDirector.PinPad.SetOrderID();
				using (var _resetEvent = new AutoResetEvent(false))
				{
					this.Void(new CardTransactionProcResponce((bool rc, int sysStatus, string message) =>
					{
						_result = rc;
						_status = sysStatus;
						_msg = message;
						_resetEvent.Set();
					}), currentTransaction);
				}
			}
		}

		/// <summary>
		/// Builds "ResultTxt (ResultCode) - Message" and trims it so an empty Message does not
		/// leave a dangling dash at the end.
		/// </summary>
		private string GetResponseText(PaymentResponse paymentResponse)
		{
			//STATUS: 100023 ALREADY VOIDED  (to void Debit or Closed batch payment transaction)
			if (paymentResponse.ResultCode == NotFoundPaxResponse)
			{
				return "Void is not allowed (for Debit Payments or Credit payments from closed batch).";
			}
			return string.Format("{0} ({1}) - {2}", paymentResponse.ResultTxt, paymentResponse.ResultCode,
					 paymentResponse.Message).Trim().Trim('-');
		}

		/// <summary>
		/// Ignores the response when status is already 7, 9 or 18, the statuses SetCardInfo and
		/// PostTran set, so a card result is not applied twice.
		/// </summary>
		private void CardDataReceived(PaymentResponse resp)
		{
			if (StatusID == 7 || StatusID == 9
				|| StatusID == 18)
				return;

			DataTable extDataTable = CreateExDataTable(resp.ExtData);
			CalculateSignatureRequired(resp.ApprovedAmount, extDataTable, _CardType);

			SetCardInfo(extDataTable, resp.BogusAccountNum, resp.AuthCode, resp.RefNum, resp.HostResponse, resp.ResultCode, resp.CardType, resp.Message, PaxPinPadResponsePaymentResponse(resp));
		}

		/// <summary>
		/// Decides _isSignatureRequired from entry mode, CVM code and, for credit, the AID and
		/// amount. Credit always needs a signature when swiped ("1") or fallback-swiped ("5");
		/// otherwise only contactless ("2") or chip ("4") can need one, when the CVM code is 3, 5,
		/// 6 or 7 or a common-debit AID reaches its no-CVM limit. Debit needs one only for
		/// contactless or chip with CVM 3, 5 or 6.
		/// </summary>
		private void CalculateSignatureRequired(string approvedAmount, DataTable extDataTable, CardPaymentType cardType)
		{
			var entryMode = GetFieldValue(extDataTable, "PLEntryMode").Trim();
			var cvm = GetFieldValue(extDataTable, "CVM").Trim();

			_isSignatureRequired = false;
			if (cardType == CardPaymentType.Credit)
			{
				if (entryMode == "1" || entryMode == "5")
				{
					_isSignatureRequired = true;
					return;
				}
				if (!(entryMode == "2" || entryMode == "4"))
				{
					return;
				}
				if (cvm == "5" || cvm == "6" || cvm == "3" || cvm == "7")
				{
					_isSignatureRequired = true;
					return;
				}
				string aid = GetFieldValue(extDataTable, "AID").Trim();
				// Amounts are compared in currency units, e.g. "5000" is 50.00 against each AID's
				// no-CVM limit.
				if (IsMasterCardUSCommonDebitAid(aid) &&
					decimal.Parse(approvedAmount) / 100 >= GetEMVMasterCardCommonDebitNoCVMLimit() ||
					IsVisaUSCommonDebitAid(aid) && decimal.Parse(approvedAmount) / 100 >= GetEMVVisaCommonDebitNoCVMLimit())
				{
					_isSignatureRequired = true;
					return;
				}
			}
			else if (entryMode == "2" || entryMode == "4")
			{
				if (cvm == "5" || cvm == "6" || cvm == "3")
				{
					_isSignatureRequired = true;
				}
			}
		}

		/// <summary>
		/// Wraps the ExtData XML fragment in one root element so the DataSet reads its tags as the
		/// columns of a single row, which GetFieldValue reads.
		/// </summary>
		private DataTable CreateExDataTable(string extData)
		{
			string data = "<a>" + extData + "</a>";
			DataSet dsInvoices = new DataSet();
			dsInvoices.ReadXml(new StringReader(data));
			return dsInvoices.Tables[0];
		}

		/// <summary>
		/// Turns a terminal response into the base card state. It rebuilds track-style swipe data
		/// from the BIN, masked account, holder name and expiry and feeds it to ManualEnterSwipe,
		/// then sets entry method, EMV data, contactless flag, auth code and references. The result
		/// code sets response type 1, 0 or -2, and only the OK case stores the response JSON, so
		/// resp must not be null then. It ends by detecting the card brand and setting statuses 7
		/// and 9.
		/// </summary>
		private void SetCardInfo(DataTable extDataTable, string accountNum, string authCode, string refNum, string hostResponse, 
			string resultCode, string cardType, string message, PaxPinPadResponse resp = null)
		{
			string cardholderName = GetFieldValue(extDataTable, "PLNameOnCard").Trim();
			string expdate = GetFieldValue(extDataTable, "ExpDate").Trim();
			
			string cardBin = GetFieldValue(extDataTable, "CARDBIN").Trim();
			
			string accountNumV2 = cardBin + accountNum.PadLeft(16-cardBin.Length, '0');

			string entryMode = GetFieldValue(extDataTable, "PLEntryMode").Trim();
			string appName = string.IsNullOrWhiteSpace(GetFieldValue(extDataTable, "APPPN")) ? GetFieldValue(extDataTable, "APPLAB").Trim() : GetFieldValue(extDataTable, "APPPN").Trim();
			string aid = GetFieldValue(extDataTable, "AID").Trim();
			string tvr = GetFieldValue(extDataTable, "TVR").Trim();
			string tsi = GetFieldValue(extDataTable, "TSI").Trim();
			string cvm = GetFieldValue(extDataTable, "CVM").Trim();
			string issuerActionCode = GetFieldValue(extDataTable, "IAD").Trim();
			string authRespCode = GetFieldValue(extDataTable, "ARC").Trim();
			if (string.IsNullOrEmpty(authRespCode))
			{
				// A missing authorisation response code is stored as "00".
				authRespCode = "00";
			}
			// Swaps the two halves of the four-character expiry, e.g. "1225" becomes "2512";
			// shorter values throw.
			expdate = expdate.Substring(2, 2) + expdate.Substring(0, 2);
			StringBuilder sb = new StringBuilder();
			sb.Append('%');
			sb.Append('B');
			sb.Append(accountNumV2);
			sb.Append('^');
			sb.Append(cardholderName);
			sb.Append('^');
			sb.Append(expdate);
			// Produces "%B" + number + "^" + name + "^" + expiry + "?*;" + number + "=" + expiry +
			// "?*", which ManualEnterSwipe parses like a swipe.
			sb.Append("?*");
			sb.Append(';');
			sb.Append(accountNumV2);
			sb.Append('=');
			sb.Append(expdate);
			sb.Append("?*");
			ManualEnterSwipe(_CardType, sb.ToString());

			// Set before GetEmvDataSet, which reads _entryMethod to decide whether to set
			// _EMVData.
			_entryMethod = GetEntryMethod(entryMode);
			_emvDataSet = GetEmvDataSet(appName, aid, tvr, issuerActionCode, tsi, GetCvm(cvm), authRespCode);
			_ContactlessPayment = (entryMode == "2");
			_cardType = cardType.ToUpperInvariant();

			_RespAuthCode = authCode;
			_RespTransactionNo = refNum;
			// Stored so RequestLastTran skips this same record and the pending-transaction query
			// looks it up.
			_lastTransactionNum = refNum;

			if (resultCode == OkPaxResponse)
			{
				_RespTypeCode = 1;
				resp.RespTypeCode = _RespTypeCode;
				_RespSpecificData = JsonConvert.SerializeObject(resp, JsonSettings);
			}
			else if (resultCode == DeclinePaxResponse)
			{
				_RespTypeCode = 0;
				_CardNumber = "";
				_CardExpDate = "";
				_CardHolderName = "";
			}
			else
			{
				_RespTypeCode = -2;
				_CardNumber = "";
				_CardExpDate = "";
				_CardHolderName = "";
			}

			DetectCardType();
			SetStatus(7);
			SetStatus(9);
		}

		/// <summary>
		/// CVM codes 1 to 5 are reported as PIN, 6 as signature and anything else, including empty,
		/// as no CVM.
		/// </summary>
		private string GetCvm(string cvm)
		{
			switch (cvm)
			{
				case "1":
				case "2":
				case "3":
				case "4":
				case "5":
					return "Pin";
				case "6":
					return "Signature";
				default:
					return "NoCvm";
			}
		}

		private string GetEntryMethod(String mode)
		{
			switch (mode)
			{
				case "0":
				//0: Key Entry 
					return "Manual";
				case "1":
				//1: Swiped 
					return "Swiped";
				case "2":
				//2: Contactless 
					return "Contactless";
				case "3":
				//3: Scanner 
					return "Scanner";
				case "4":
				//4: Chip Read 
					return "Chip Read";
				case "5":
				//5: FSwipe 
					return "FSwipe";
				default:
					return "";
					
			}
		}

		/// <summary>
		/// Returns an empty string and clears _EMVData when there is no AID; otherwise builds a
		/// ROOT document of name and value pairs with fixed issuer authorisation and approved
		/// second AC entries, and sets _EMVData only for chip reads.
		/// </summary>
		private string GetEmvDataSet(String appName, string aid, string tvr, string iad, string tsi, string cvm, string arc)
		{
			if (string.IsNullOrEmpty(aid))
			{
				_EMVData = null;
				return string.Empty;
			}
			StringBuilder sb = new StringBuilder();
			sb.Append("<ROOT>");
			AddEmvTagAsXml(sb, "AppName", appName);
			AddEmvTagAsXml(sb, "AID", aid);
			AddEmvTagAsXml(sb, "TVR", tvr);
			AddEmvTagAsXml(sb, "IAD", iad);
			AddEmvTagAsXml(sb, "TSI", tsi);
			AddEmvTagAsXml(sb, "CVM", cvm);
			AddEmvTagAsXml(sb, "ARC", arc);
			AddEmvTagAsXml(sb, "AuthorizationMode", "Issuer");
			AddEmvTagAsXml(sb, "2ndGenerateAC", "Approved");
			if (_entryMethod == "Chip Read")
			{
				_EMVData = "9C0100";
			}
			sb.Append("</ROOT>");
			return sb.ToString();
		}

		private static void AddEmvTagAsXml(StringBuilder sb, string propName, string tagValue)
		{
			sb.Append("<Prop>");
			sb.Append("<Prop_name>");
			sb.Append(propName);
			sb.Append("</Prop_name>");
			sb.Append("<Prop_Value>");
			sb.Append(tagValue);
			sb.Append("</Prop_Value>");
			sb.Append("</Prop>");
		}

		/// <summary>
		/// Reads the first row of the ext data table; a missing column gives an empty string, and a
		/// null cell converts to an empty string as well.
		/// </summary>
		string GetFieldValue(DataTable dt, string columnName)
		{
			if (dt.Columns.Contains(columnName))
			{
				return Convert.ToString(dt.Rows[0][columnName]);
			}
			return string.Empty;
		}

		/// <summary>
		/// Reports the result of a card payment that the terminal already finished. The error flag,
		/// status and message are read before SetStatus(18) so the caller gets the values from
		/// before that change.
		/// </summary>
		protected virtual void PostTran(CardTransactionProcResponce clientResult)
		{
			#region Post transaction
			bool hasError = HasError;
			int statusId = StatusID;
			string statusMessage = StatusMessage;
			if (StatusIsActive) SetStatus(18);
			#endregion

			if (hasError)
			{
				clientResult(false, statusId, statusMessage);
			}
			else
			{
				clientResult(true, 3, ResManager.GetString(ResourceMessage.TransactionApproved));
			}
		}

		/// <summary>
		/// Keeps the base detection when it finds a brand; only id 0 is replaced from the
		/// terminal's brand string, and unknown strings leave it at 0.
		/// </summary>
		protected override void DetectCardType()
		{
			base.DetectCardType();
			switch (_CardTypeID)
			{
				case 0:
					switch (_cardType)
					{
						case "VISA":
							_CardTypeID = 1;
							break;
						case "MASTERCARD":
							_CardTypeID = 2;
							break;
						case "AMEX":
							_CardTypeID = 4;
							break;
						case "DISCOVER":
							_CardTypeID = 3;
							break;
						case "DINERCLUB":
							_CardTypeID = 7;
							break;
						case "JCB":
							_CardTypeID = 5;
							break;
					}
					break;
			}
		}

		/// <summary>
		/// Completes a stored authorisation with a POSTAUTH for the current amount. Without stored
		/// JSON the original reference comes from RespTransactionNo; a response already marked
		/// Captured is approved again without a terminal call. Code "100021" with text "ALREADY
		/// COMPL." also counts as success.
		/// </summary>
		public override void Capture(CardTransactionProcResponce clientResult)
		{
			PaxPinPadResponse resp;
			var request = new PaymentRequest();
			if (string.IsNullOrEmpty(RespSpecificData))
			{
				resp = new PaxPinPadResponse
				{
					RefNum = RespTransactionNo,
					AuthCode = RespAuthCode
				};
			}
			else
			{
				resp = JsonConvert.DeserializeObject< PaxPinPadResponse>(RespSpecificData);
				if (resp.Captured)
				{
					clientResult(true, 3, ResManager.GetString(ResourceMessage.TransactionApproved));
					return;
				}
			}

			request.TenderType = request.ParseTenderType("CREDIT");
			request.TransType = request.ParseTransType("POSTAUTH");
			request.Amount = ((int)(Math.Abs(Amount) * 100)).ToString(CultureInfo.InvariantCulture);
			request.OrigRefNum = resp.RefNum;
			request.ECRRefNum = OrderID.Trim();
			_pg.PaymentRequest = request;
			ProcessTransResult result = _pg.ProcessTrans();

			// The callback runs after CardDataReceived has stored the new response JSON and
			// replaces it with a copy marked Captured that holds the original auth, which later
			// Capture and CheckCardNeedSignature calls rely on.
			PostTranResult(clientResult, result, () =>
			{
				var response = PaxPinPadResponsePaymentResponse(_pg.PaymentResponse);
				response.Captured = true;
				response.OriginResponse = resp;
				_RespSpecificData = JsonConvert.SerializeObject(response, JsonSettings);
			}, "100021", "ALREADY COMPL.");
		}

		/// <summary>
		/// Voids the stored authorisation on the calling thread; RespSpecificData must hold the
		/// auth JSON, since its reference is taken from it.
		/// </summary>
		public override void VoidAuth(CardTransactionProcResponce clientResult)
		{
			var request = new PaymentRequest();

			var resp = JsonConvert.DeserializeObject<PaxPinPadResponse>(RespSpecificData);
			request.TransType = request.ParseTransType("VOID AUTH");
			request.OrigRefNum = resp.RefNum;
			request.TenderType = request.ParseTenderType("CREDIT");
			request.ECRRefNum = OrderID.Trim();
			StartPaymentRefund(new PaymentRefund { PaymentRequest = request, ClientResult = clientResult });
		}

		/// <summary>
		/// Voids one authorisation by reference with a fresh order id and no callback; used by
		/// VoidPendingAuth.
		/// </summary>
		private void VoidAuth(string origRefNum)
		{
			var request = new PaymentRequest();

			request.TransType = request.ParseTransType("VOID AUTH");
			request.OrigRefNum = origRefNum;
			SetOrderID();
			request.TenderType = request.ParseTenderType("CREDIT");
			request.ECRRefNum = OrderID.Trim();
			
			StartPaymentRefund(new PaymentRefund { PaymentRequest = request });
		}

		public override void Purchase(CardTransactionProcResponce clientResult)
		{
			PostTran(clientResult);
		}

		public override void Return(CardTransactionProcResponce clientResult)
		{
			PostTran(clientResult);
		}

		public override void VoidPurchase(CardTransactionProcResponce clientResult)
		{
			Void(clientResult);
		}

		public override void VoidReturn(CardTransactionProcResponce clientResult)
		{
			Void(clientResult);
		}

		/// <summary>
		/// Voids each given terminal reference through the same callback, then clears the stored
		/// returns and the pending flag.
		/// </summary>
		public void VoidReturn(CardTransactionProcResponce clientResult, List<string> transactionIds)
		{
			foreach (var transactionId in transactionIds)
			{
				Void(clientResult, transactionId);
			}

			_terminalReturnTransactionReturns.Clear();
			_hasPendingPayment = false;
		}

		/// <summary>
		/// Tender type follows IsDebitCardProcessed, as set by the last card result or
		/// RequestLastTran.
		/// </summary>
		private void Void(CardTransactionProcResponce clientResult, string transactionNumber)
		{
			var request = new PaymentRequest();
			request.TenderType = request.ParseTenderType(IsDebitCardProcessed ? "DEBIT" : "CREDIT");
			request.TransType = request.ParseTransType("VOID");
			request.OrigRefNum = transactionNumber;
			request.ECRRefNum = OrderID.Trim();
			StartPaymentRefund(new PaymentRefund { PaymentRequest = request, ClientResult = clientResult });
		}

		private void Void(CardTransactionProcResponce clientResult)
		{
			var request = new PaymentRequest();

			// When only the stored JSON has the reference, it is copied into RespTransactionNo
			// first so the void targets it.
			if (!string.IsNullOrEmpty(RespSpecificData) && string.IsNullOrEmpty(RespTransactionNo))
			{
				var resp = JsonConvert.DeserializeObject<PaxPinPadResponse>(RespSpecificData);
				RespTransactionNo = resp.RefNum;
			}

			request.TenderType = request.ParseTenderType(IsDebitCardProcessed ? "DEBIT" : "CREDIT");
			request.TransType = request.ParseTransType("VOID");
			request.OrigRefNum = RespTransactionNo;
			// An empty order id is sent as "-1".
			request.ECRRefNum = string.IsNullOrEmpty(OrderID) ? "-1" : OrderID.Trim();
			StartPaymentRefund(new PaymentRefund { PaymentRequest = request, ClientResult = clientResult });
		}

		/// <summary>
		/// Sends a debit RETURN against the stored reference for the absolute current amount in
		/// cents.
		/// </summary>
		public void DebitRefund(CardTransactionProcResponce clientResult)
		{
			PaymentRequest request = new PaymentRequest();

			if (!string.IsNullOrEmpty(RespSpecificData) && string.IsNullOrEmpty(RespTransactionNo))
			{
				var resp = JsonConvert.DeserializeObject<PaxPinPadResponse>(RespSpecificData);
				RespTransactionNo = resp.RefNum;
			}

			request.TenderType = request.ParseTenderType("DEBIT");
			request.TransType = request.ParseTransType("RETURN");
			request.OrigRefNum = RespTransactionNo;
			request.ECRRefNum = string.IsNullOrEmpty(OrderID) ? "-1" : OrderID.Trim();
			request.Amount = ((int)(Math.Abs(Amount) * 100)).ToString(CultureInfo.InvariantCulture);
			StartPaymentRefund(new PaymentRefund { PaymentRequest = request, ClientResult = clientResult });
		}

		/// <summary>
		/// Interprets a finished payment request for callers that do not need the count check.
		/// Success is the OK result code or the given okCode with exactly the given okResp text;
		/// then card data is applied, the optional action runs and the callback gets approval.
		/// Every failure reports status 19 to the callback.
		/// </summary>
		private void PostTranResult(CardTransactionProcResponce clientResult, ProcessTransResult result, Action ok = null, string okCode = OkPaxResponse, string okResp = "")
		{
			if (result.Code == ProcessTransResultCode.OK)
			{
				PaymentResponse rsp = _pg.PaymentResponse;
				if (rsp?.ResultCode != null)
				{
					if (rsp.ResultCode == OkPaxResponse || (rsp.ResultCode == okCode && rsp.ResultTxt == okResp))
					{
						CardDataReceived(rsp);
						if (ok != null) ok();

						if (clientResult != null) clientResult(true, 3, ResManager.GetString(ResourceMessage.TransactionApproved));
					}
					else
					{
						if (clientResult != null) clientResult(false, 19, "Error: " + GetResponseText(rsp));
						Logger.WriteToEventLog("(pax_pp#216) PostTranResult: ResultCode." + rsp.ResultCode);
					}
				}
				else
				{
					if (clientResult != null) clientResult(false, 19, "Unexpected error.");
					Logger.WriteToEventLog("(pax_pp#216) PostTranResult: _pg.PaymentResponse is null.");
				}
			}
			else if (result.Code == ProcessTransResultCode.TimeOut)
			{
				if (clientResult != null) clientResult(false, 19, "Operation timed out.");
				Logger.WriteToEventLog("(pax_pp#216) PostTranResult: Timeout.");
			}
			else
			{
				if (clientResult != null) clientResult(false, 19, "Error: " + result.Msg);
				Logger.WriteToEventLog("(pax_pp#217) PostTranResult: Error Processing Payment - " + result.Msg);
			}
		}

		public override bool ProcessGatewayResponse(bool successful, string emvData)
		{
			return true;
		}

		public override void RequestDisplayCustomForm(string formName)
		{
		
		}

		public override bool CardInserted { get; set; }

		/// <summary>
		/// Returns the text unchanged when it parses as a whole number, else the literal NULL, e.g.
		/// "42" stays "42" and "4a" becomes NULL.
		/// </summary>
		private static string SqlNumber(string value)
		{
			long number;
			return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? value : "NULL";
		}

		/// <summary>
		/// Doubles single quotes so the text can sit inside a quoted SQL literal; null stays null.
		/// </summary>
		private static string SqlText(string value)
		{
			return value?.Replace("'", "''");
		}

		/// <summary>
		/// Builds the lookup for the last card result on the server by terminal reference, auth
		/// code and the register amount, e.g. -12.5 is written as -12.50.
		/// </summary>
		private wscommon.SelectMessage GetSqlRequestMessage()
		{
			var select = new wscommon.SelectMessage("sl_XChargeTransactions");
			select.Where =
				string.Format("ResponseTransactionID = {0} AND AuthorizationCode = '{1}' AND Amount = {2}",
					string.IsNullOrEmpty(_lastTransactionNum) ? "NULL" : SqlNumber(_lastTransactionNum),
					SqlText(_RespAuthCode),
					_CashRegisterAmount.ToString("0.00", CultureInfo.InvariantCulture));
			return select;
		}

		/// <summary>
		/// Start-up check for terminal transactions the server never recorded. It reconnects, reads
		/// the newest terminal record and, when one is pending, compares it with the server
		/// records. Returns missing there are voided; otherwise a missing sale or return calls
		/// voidAction and a missing auth voids the pending auths. Any exception is rethrown with
		/// the step reached, from 0 to 3.
		/// </summary>
		public override void CheckPendingTransaction(System.Action voidAction, Action showWaitDialogAction, Action closeWaitDialogAction)
		{
			int step = 0;
			try
			{
				if (showWaitDialogAction != null)
				{
					showWaitDialogAction();
				}
				step++;

				Initialize();
				step++;

				#region Find pending transaction
				RequestLastTran(_pg);
				step++;
				if (_hasPendingPayment)
				{
					#region Return
					WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IServiceFacade>().ServiceOperation(c => c.TrackEvent("HasPendingPayment"));
					if (_terminalReturnTransactionReturns != null && _terminalReturnTransactionReturns.Any())
					{
						var whereLine = string.Empty;
						var index = 0;
						foreach (var item in _terminalReturnTransactionReturns)
						{
							// Each return adds a bracketed condition joined by OR; amounts are
							// stored in negative cents, so "1250" gives -12.50 here.
							whereLine += "("
										+ "  xt.ResponseTransactionID = " + SqlNumber(item.TransactionId)
										+ "   AND xt.Amount = " + (item.Amount / 100).ToString("0.00", CultureInfo.InvariantCulture);
							// Returns without an auth code are matched through the transaction
							// log's GUID instead.
							if (string.IsNullOrWhiteSpace(item.AuthCode))
							{
								whereLine += "  AND tl.TransactionGuidID = '" + SqlText(item.TransactionGuidId) + "' ";
							}
							else
							{
								whereLine += "  AND xt.AuthorizationCode = '" + SqlText(item.AuthCode) + "' ";
							}
							whereLine += ")";

							if (++index != _terminalReturnTransactionReturns.Count)
								whereLine += " OR ";
						}

						var select = new wscommon.SelectMessage("sl_XChargeTransactions xt left outer join sl_CreditCardTransactionLog tl on tl.ReceiptID  = xt.ReceiptID AND tl.COUNTER = xt.Counter");
						select.Where = whereLine;
						select.Select = "xt.ResponseTransactionID";

						var res = wscommon.ResponseMessage.RestoreObject(SendToServer(select.ToString()));

						var returnTransactionsIdsToVodi = new List<string>();

						using (DataSet dsInvoices = new DataSet())
						{
							dsInvoices.ReadXml(new StringReader(res.Data));

							// When every return has a matching row nothing is voided; otherwise
							// the references without a match are collected for voiding.
							if (dsInvoices.Tables.Count == 1 && dsInvoices.Tables[0].Rows.Count == _terminalReturnTransactionReturns.Count)
							{
								//OK
							}
							else
							{
								var returnTransactionsIds = new List<string>();
								if (dsInvoices.Tables.Count > 0)
								{
									for (int i = 0; i < dsInvoices.Tables[0].Rows.Count; i++)
									{
										returnTransactionsIds.Add(dsInvoices.Tables[0].Rows[i][0].ToString());
									}
								}

								returnTransactionsIdsToVodi = _terminalReturnTransactionReturns.Where(t => returnTransactionsIds.All(id => id != t.TransactionId)).Select(t => t.TransactionId).ToList();
							}
						}

						if (returnTransactionsIdsToVodi.Any())
						{
							MessageBox.Show(
								string.Format("There were transactions found on the terminal which are not recorded in " + BrandingManager.BrandModel.ApplicationName + ". They are going to be reversed. Press OK button to continue."),
								ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

							PinPadDirector.PinPad.SetOrderID();
							VoidReturn(null, returnTransactionsIdsToVodi);
						}

						_hasPendingPayment = false;
						WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IServiceFacade>().ServiceOperation(c => c.TrackEvent("HasPendingPayment: step 1"));
					}
					else
					{
						// Without a reference and auth code on the pin pad there is nothing to
						// look up, so the dialog is closed and the check ends early.
						if (string.IsNullOrEmpty(PinPadDirector.PinPad.RespTransactionNo) || string.IsNullOrEmpty(PinPadDirector.PinPad.RespAuthCode))
						{
							closeWaitDialogAction();
							return;
						}

						var res = wscommon.ResponseMessage.RestoreObject(SendToServer(GetSqlRequestMessage().ToString()));
						closeWaitDialogAction();

						using (DataSet dsInvoices = new DataSet())
						{
							dsInvoices.ReadXml(new StringReader(res.Data));

							// At least one matching row means the server has the transaction, so
							// the pending flag is just cleared.
							if (dsInvoices.Tables.Count == 1 && dsInvoices.Tables[0].Rows.Count >= 1)
							{
								//OK
								_hasPendingPayment = false;
							}
							else
							{
								#region if Auth no void
								if (_hasPendingAuth)
								{
									MessageBox.Show(
										string.Format("There was a problem with card authorization. This card authorization will be reversed.",
											1), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									VoidPendingAuth();
									_hasPendingPayment = false;
									_hasPendingAuth = false;
								}
								else
								{
									voidAction();
								} 
								#endregion
							}
						}
						WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IServiceFacade>().ServiceOperation(c => c.TrackEvent("HasPendingPayment: step 2"));
					}

					#endregion
				}
				step++;

				if (closeWaitDialogAction != null)
				{
					closeWaitDialogAction();
				}

				#endregion
			}
			catch (Exception ex)
			{
				throw new Exception("step: " + step, ex);
			}
		}

		private static string SendToServer(string messageToServer)
		{
			return TransportFacade.CallSendToServer(messageToServer, null);
		}

		#region temporary while tlog not ready
		/// <summary>
		/// Copies the payment response fields into the serialisable response type stored as JSON in
		/// _RespSpecificData.
		/// </summary>
		private PaxPinPadResponse PaxPinPadResponsePaymentResponse(PaymentResponse response)
		{
			return new PaxPinPadResponse
			{
				ResultCode = response.ResultCode,
				ResultTxt = response.ResultTxt,
				AuthCode = response.AuthCode,
				HostCode = response.HostCode,
				HostResponse = response.HostResponse,
				Message = response.Message,
				ApprovedAmount = response.ApprovedAmount,
				CardType = response.CardType,
				RefNum = response.RefNum,
				Timestamp = response.Timestamp,
				ExtData = response.ExtData
			};
		}

		/// <summary>
		/// Same copy for a report record, with the extra report fields such as EDC type, payment
		/// type, batch and ECR reference.
		/// </summary>
		private PaxPinPadResponse PaxPinPadResponseReportResponse(ReportResponse response)
		{
			return new PaxPinPadResponse
			{
				ResultCode = response.ResultCode,
				ResultTxt = response.ResultTxt,
				AuthCode = response.AuthCode,
				HostCode = response.HostCode,
				HostResponse = response.HostResponse,
				Message = response.Message,
				ApprovedAmount = response.ApprovedAmount,
				CardType = response.CardType,
				RefNum = response.RefNum,
				Timestamp = response.Timestamp,
				ExtData = response.ExtData,
				EDCType = response.EDCType,
				PaymentType = response.PaymentType,
				OrigPaymentType = response.OrigPaymentType,
				HostTraceNum = response.HostTraceNum,
				BatchNum = response.BatchNum,
				ECRRefNum = response.ECRRefNum
			};
		}
		#endregion temporary 
		#endregion
	}

}
