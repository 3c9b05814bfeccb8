/*
 * Event data carrying one biller from the add-biller and get-biller operations, null when the call
 * failed.
 */
using System;
using MelreVex.Wireless.Business.Entities.BillPayment;

namespace WirelessClient.Manage.BillPayment
{
	public class BillerActionEventArgs : EventArgs
	{
		private BillerEntity _biller;

		public BillerActionEventArgs(BillerEntity biller)
		{
			_biller = biller;
		}

		public BillerEntity Biller
		{
			get
			{
				return _biller;
			}
		}
	}
}
