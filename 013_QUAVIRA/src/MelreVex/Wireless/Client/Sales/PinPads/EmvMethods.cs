using System;
using wscommon;

namespace MelreVex.Wireless.Client.Sales.PinPads
{
	/// <summary>
	/// The server steps of an EMV card payment that the tender takes after the terminal has
	/// answered: whether the sale carries an external bill payment, and the confirmation (or
	/// cancellation) of the EMV authorization.
	/// </summary>
	public class EmvMethods
	{
		/// <summary>
		/// The sale parameters that carry the products paid at an outside provider
		/// (RegisterSaleSlip.TIOProduct, SELTAVOProduct, BoostProduct).
		/// </summary>
		private static readonly string[] ExternalPaymentParameters = { "TIOProduct", "SELTAVOProduct", "BoostProduct" };

		/// <summary>
		/// True when the sale request (RegisterSale_ExtBillPayment) carries a product paid at an
		/// outside provider.
		/// </summary>
		public bool IsExtBillPayment(RequestMessage request)
		{
			if (request == null)
				return false;
			foreach (string name in ExternalPaymentParameters)
			{
				object value = request.getParameter(name);
				if (value != null && value != DBNull.Value && !string.IsNullOrEmpty(Convert.ToString(value)))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Confirms (approved) or cancels the EMV authorization of the transaction at the server,
		/// with the terminal's EMV data and status message, and waits for the reply. The reply's
		/// ww_ErrorMessage table holds a negative ErrorCode and an ErrorMessage when the server
		/// rejected it.
		/// </summary>
		public ResponseMessage AuthorizationConfirmation(int transactionId, bool approved, string emvData, bool isExternalPaymentPresent, Guid sessionHash, string statusMessage)
		{
			RequestMessage request = new RequestMessage("SalesSpec.EMVAuthorizationConfirmation");
			request.addParameter("TransactionID", transactionId);
			request.addParameter("Approved", approved);
			request.addParameter("EMVData", emvData);
			request.addParameter("IsExternalPaymentPresent", isExternalPaymentPresent);
			request.addParameter("SessionHash", sessionHash.ToString());
			request.addParameter("StatusMessage", statusMessage);
			request.addReturnTable("ww_ErrorMessage");

			using (WirelessClient.Manage.Sales.ProcessorForm form = new WirelessClient.Manage.Sales.ProcessorForm())
			{
				return ResponseMessage.RestoreObject(form.ProcessRequest(request.ToString()));
			}
		}
	}
}
