namespace MelreVex.Wireless.Client.Sales
{
	/// <summary>
	/// System categories the register tests a product line for. ePin (3; the serial scanner call
	/// of the register tests category 3 for ePIN cards) and CreditCard (6) follow the category
	/// numbers of the dictionaries (DictionarySource.SystemCategory), BillPayment (11) and
	/// BoostPrepaid (12) follow <see cref="CashRegisterProductType"/>.
	/// </summary>
	public enum ProductSystemCategoryEnum
	{
		/// <summary>Prepaid airtime PIN.</summary>
		ePin = 3,
		EPIN = ePin,
		/// <summary>Credit card payment charge.</summary>
		CreditCard = 6,
		/// <summary>Bill payment.</summary>
		BillPayment = CashRegisterProductType.BillPaymentSystemCategory,
		/// <summary>Boost prepaid top-up.</summary>
		BoostPrepaid = CashRegisterProductType.BoostProductSystemCategory,
		/// <summary>Electronic bank transfer.</summary>
		eBank = 13,
		/// <summary>Universal activation code.</summary>
		UniversalActivationCode = 14,
		/// <summary>Boost Mobile monthly service.</summary>
		BoostMobileMonthlyService = 15,
	}

	/// <summary>
	/// Product ids reserved for the deposit lines of an activation bundle; the phone deposit is
	/// <see cref="CashRegisterProductType.DepositProductID"/>.
	/// </summary>
	public enum ProductIDFlags
	{
		PhoneDepositProduct = CashRegisterProductType.DepositProductID,
		FruitxDepositProduct = 994,
		IphoneDepositProduct = 993,
		IphoneDaigyouDepositProduct = 992,
	}

	/// <summary>
	/// Inventory document types the serial scanner is opened for.
	/// </summary>
	public enum InventoryDocumentType
	{
		/// <summary>A sale: serials are taken out of stock (the register opens the scanner with 1).</summary>
		SaleInvoice = 1,
	}
}
