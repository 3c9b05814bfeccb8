namespace ValnoLia.Client.IngenicoApi.Interfaces
{
	/// <summary>
	/// Explicit values are kept stable; Undefined is 10, not the next in sequence.
	/// </summary>
	public enum PaymentType
	{
		Debit = 1,
		Credit = 2,
		Ebt = 3,
		FoodStamps = 4,
		Store = 5,
		Undefined = 10,
		// Names the pin pad drivers use for the same types.
		DebitCard = Debit,
		CreditCard = Credit,
		DEBIT = Debit,
		CREDIT = Credit,
		EBT = Ebt
	}
}
