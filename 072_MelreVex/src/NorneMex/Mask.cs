namespace NorneMex
{
	/// <summary>
	/// The input mask of a MaskedTextBox. NONE (the default) leaves the text as typed; DateOnly,
	/// PhoneWithArea, IpAddress, TaxID, SSN, Decimal, Digit and Currency are formatted and checked
	/// by the box. The other names the screens set carry no formatting of the box's own.
	/// </summary>
	public enum Mask
	{
		NONE = 0,
		DateOnly,
		PhoneWithArea,
		IpAddress,
		TaxID,
		Decimal,
		Digit,
		Currency,
		SSN,
		Phone,
		PhoneNoMask,
		Numeric,
		NumericMask,
		UpperAlphaMask,

		/// <summary>Other spellings of NONE used by the screens.</summary>
		None = NONE,
		none = NONE,
		Normal = NONE,
		UnMasked = NONE,
		/// <summary>Other spelling of Currency.</summary>
		CURRENCY = Currency
	}
}
