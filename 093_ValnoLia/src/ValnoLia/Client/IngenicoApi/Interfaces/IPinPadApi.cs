/*
 * Contract for a pin pad driver. The caller connects, starts a payment, and sends responses,
 * signature requests and commands through void methods. Card data, signatures, status changes,
 * cancellations, device commands, EMV fallback and SSN results come back through the seven events,
 * so handlers should be attached before a payment starts. Transaction state and flags are read
 * through properties, and the caller can also set some of them. Implementations are disposable.
 */
using System;
using System.Collections.Generic;

namespace ValnoLia.Client.IngenicoApi.Interfaces
{
	public interface IPinPadApi : IDisposable
	{
		/// <summary>
		/// A callback the caller installs; it takes a bare int, not a DeviceStatus value.
		/// </summary>
		Action<int> SetStatus { get; set; }

		event CardDataReceived OnCardDataReceived;

		event SignatureReceived OnSignatureReceived;

		event DeviceStatusChanged OnDeviceStatusChange;

		event TransactionCanceled OnCancel;

		event DeviceCommandReceived OnDeviceCommandReceived;

		event EmvFallback OnEmvFallback;

		event SsnReceived OnSsnReceived;

		bool Connect();
		void Disconnect();

		void StartPayment(PaymentType pType, TransactionType tType, decimal amount, bool enableEmv, bool allowEmvCards, bool sendConfig);

		void SendReset();
		void SendOffline();
		void SendOffline(int delayInSeconds);

		void SendTransactionResponse(TransactionResponse tranResponce);
		void SendEmvTransactionResponse(TransactionResponse tranResponce, string emvData);
		void SendSignatureRequest(int sigwidth, int sigheight, float scaleratio);

		void SendSignatureRequestIfRequired(int sigwidth, int sigheight, float scaleratio);

		void SendStopSignatureCaptureProcess();

		/// <summary>
		/// Numeric command code; the overload below takes the whole command as a string.
		/// </summary>
		void SendCommand(decimal code);

		void SendCommand(string strCommand);

		void SendDisplayCustomFormRequest(string formName);

		void WaitResponse();

		void CancelOperation(bool stop);

		void AddTextLine(string text);

		void ClearTextLines();

		bool DeviceIsInOperation { get; set; }

		bool IsRequiredSignatureCapture { get; }

		bool EmvFlowStarted { get; }

		TransactionType TransactionType { get; }

		TransactionResponse CardResponse { get; }

		PaymentType PaymentType { get; set; }

		bool NeedRemoveCard { get; }
		bool Processing { get; set; }

		bool IsPortOpen { get; }

		bool SupportsSignatureCapture { get; }

		bool IsPinBypassedAllowed { get; set; }

		/// <summary>
		/// Keyed by string; the indexer throws on a missing key, so look up with TryGetValue.
		/// </summary>
		Dictionary<string, TerminalCapability> EmvTerminalCapabilitiesCredit { get; }

		Dictionary<string, TerminalCapability> EmvTerminalCapabilitiesDebit { get; }

		void Wait4Processing();

		bool CardInserted { get; set; }

		bool PinPadOffline { get; set; }
	}
}
