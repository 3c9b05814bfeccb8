using System;

namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// What a location serves as; a location may be several at once.
	/// </summary>
	[Flags]
	public enum LocationClassType
	{
		None = 0,
		Store = 1,
		CorporateOffice = 2,
		Warehouse = 4,
		Hurst = 8,
		Reladex = 16
	}
}
