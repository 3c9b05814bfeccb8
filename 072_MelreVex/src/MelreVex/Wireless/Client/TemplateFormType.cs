/*
 * Numbers template form kinds from 1 to 12 and gives several of them second names with the same
 * values.
 */
namespace MelreVex.Wireless.Client
{
	public enum TemplateFormType
	{
		CashRegisterTender		 = 1,
		CashRegisterOpen		 = 2,
		CashRegisterClose		 = 3,
		CashRegisterDropMoney   = 4,
		CashRegisterPickUpMoney = 5,
		AccountManager			= 6,
		BillPaymentHistory 		= 7,
		BillPaymentSite			= 8,
		PrePaidEPin				= 9,
		LoginScreen				= 10,
		AddNewCustomer			= 11,
		CustomerEditPage		= 12,

		// Other names the callers use for the forms above.
		Sales_OpenCashRegister = CashRegisterOpen,
		/// <summary>
		/// An alias is the same value as its target, so a switch cannot list both names as separate
		/// cases.
		/// </summary>
		Sales_CloseCashRegister = CashRegisterClose,
		Drop = CashRegisterDropMoney,
		CashOutput = CashRegisterPickUpMoney,
		BillPayment = BillPaymentHistory,
		EPIN = PrePaidEPin,
	}

}
