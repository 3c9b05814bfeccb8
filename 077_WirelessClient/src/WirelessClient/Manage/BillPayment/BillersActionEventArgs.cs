/*
 * Event data carrying the biller array from the biller search; Billers is null when that search
 * failed.
 */
using System;
using MelreVex.Wireless.Business.Entities.BillPayment;

namespace WirelessClient.Manage.BillPayment
{
	public class BillersActionEventArgs : EventArgs
	{
		private BillerEntity[] _billers;

		public BillersActionEventArgs(BillerEntity[] billers)
		{
			_billers = billers;
		}

		public BillerEntity[] Billers
		{
			get
			{
				return _billers;
			}
		}
	}
}
