using System;

namespace ValnoLia.Common.Enums
{
	/// <summary>
	/// The kind of card a payment is made with, as the pin pad reads it and the tender screen
	/// chooses it. Names that mean the same kind share its value.
	/// </summary>
	[Serializable]
	public enum CardPaymentType
	{
		/// <summary>Not known yet (the pin pad decides).</summary>
		Unknown = 0,
		/// <summary>A credit card.</summary>
		Credit = 1,
		CreditCardPayment = Credit,
		/// <summary>A debit card paid with its PIN.</summary>
		Debit = 2,
		DebitCard = Debit,
		DebitCardPayment = Debit,
		PinDebit = Debit,
		/// <summary>An EBT (electronic benefits) card.</summary>
		Ebt = 3,
		EBT = Ebt,
		/// <summary>A gift card.</summary>
		Gift = 4,
		/// <summary>A Visa or MasterCard card taken as a credit card.</summary>
		Visa = 5,
		/// <summary>A card the pin pad may take as credit or debit.</summary>
		CreditAndDebit = 6,
		/// <summary>The card is taken by an external service, not the store's pin pad.</summary>
		EXTERNAL_SERVICE = 7
	}
}
