using System;

namespace ValnoLia.Client.IngenicoApi.Interfaces
{
	/// <summary>
	/// Starts at 1; SplitReturn was placed after Undefined, so its value is 6.
	/// </summary>
	public enum TransactionType
	{
		Sale = 1,
		Void,
		Return,
		VoidReturn,
		Undefined,
		SplitReturn,
		/// <summary>
		/// A credit (refund) that is not a return of a sale: next free number.
		/// </summary>
		AdministrativeCredit,
		// Names the pin pad drivers use for the same types.
		Credit = Sale,
		CreditReturn = Return,
		SplitTenderReturn = SplitReturn
	}
}
