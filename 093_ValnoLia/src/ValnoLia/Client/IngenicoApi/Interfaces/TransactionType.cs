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
		SplitReturn
	}
}
