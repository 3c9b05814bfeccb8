namespace WirelessClient.Manage.BillPayment
{
	/// <summary>Raised by BillPaymentOperation when a customer search with its payments has finished.</summary>
	public delegate void CustomerWithPaymentsActionHandler(object sender, CustomerWithPaymentsActionEventArgs ea);

	/// <summary>Raised by BillPaymentOperation when a biller search has finished.</summary>
	public delegate void BillersActionHandler(object sender, BillersActionEventArgs ea);

	/// <summary>Raised by BillPaymentOperation when a biller was added or read.</summary>
	public delegate void BillerActionHandler(object sender, BillerActionEventArgs ea);

	/// <summary>Raised by BillPaymentOperation when the receipt information of a payment has arrived.</summary>
	public delegate void PaymentReceiptInfoActionHandler(object sender, PaymentReceiptInfoActionEventArgs ea);
}
