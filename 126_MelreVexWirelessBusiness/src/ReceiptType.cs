namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// The kind of a receipt (the ReceiptTypeID of the sales receipts): the slip codes "S", "R",
	/// "E", "P" and "F" stand for these.
	/// </summary>
	public enum ReceiptType
	{
		Sale = 1,
		Return = 2,
		Exchange = 3,
		Payment = 4,
		Refund = 5
	}
}
