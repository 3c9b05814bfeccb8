/*
 * Plain data for one cash pickup, filled in by callers and read by both the POS printer and the
 * report screen.
 */
using System;

namespace WirelessClient.Manage.CashRegisterReceipt
{
	public class ReceiptInfo
	{
		public Int32 Id { get; set; }
		public string Store { get; set; }
		public string Employee { get; set; }
		public string Register { get; set; }
		public DateTime DateTime { get; set; }
		public decimal Amount { get; set; }
		public string Notes { get; set; }
		public string CashPickupType { get; set; }
	}
}
