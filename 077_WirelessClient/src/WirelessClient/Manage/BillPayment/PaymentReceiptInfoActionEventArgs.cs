/*
 * Event data for the receipt lookup: ReceiptInfo holds the server's PaymentReceiptInfo, or null if
 * the service call threw.
 */
using System;
using MelreVex.Wireless.Business.Entities.BillPayment;

namespace WirelessClient.Manage.BillPayment
{
	public class PaymentReceiptInfoActionEventArgs : EventArgs
	{
		private PaymentReceiptInfo _rcptInfo;

		public PaymentReceiptInfoActionEventArgs(PaymentReceiptInfo rcptInfo)
		{
			_rcptInfo = rcptInfo;
		}

		public PaymentReceiptInfo ReceiptInfo
		{
			get
			{
				return _rcptInfo;
			}
		}
	}
}
