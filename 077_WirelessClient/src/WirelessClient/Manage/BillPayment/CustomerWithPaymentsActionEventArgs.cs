using System;
using MelreVex.Wireless.Business.Entities.BillPayment;

namespace WirelessClient.Manage.BillPayment
{
	/// <summary>
	/// Bills is null if the server call failed. EvbeLixCustomerID carries the value the server
	/// wrote back through its ref parameter.
	/// </summary>
	public class CustomerWithPaymentsActionEventArgs : EventArgs
	{
		private BillEntity[] _bills;
		private int _evbeLixCustomerID = -1;

		public CustomerWithPaymentsActionEventArgs(BillEntity[] bills , int evbeLixCustomerID)
		{
			_bills = bills;
			_evbeLixCustomerID = evbeLixCustomerID;			
		}

		public BillEntity[] Bills
		{
			get
			{
				return _bills;
			}
		}

		public int EvbeLixCustomerID
		{
			get
			{
				return _evbeLixCustomerID;
			}
		}

	}
}
