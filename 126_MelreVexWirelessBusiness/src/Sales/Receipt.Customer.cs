using System;
using MelreVex.Wireless.Business.Dictionaries;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// The customer of the receipt.
	/// </summary>
	public partial class Receipt
	{
		private Customer _customer;

		/// <summary>
		/// The customer the sale is for; null for a walk-in sale.
		/// </summary>
		public Customer Customer
		{
			get { return _customer; }
			set { SetField(ref _customer, value); }
		}
	}
}
