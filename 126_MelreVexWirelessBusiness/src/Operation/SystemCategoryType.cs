namespace MelreVex.Wireless.Operation
{
	/// <summary>
	/// The system categories whose transfer lines count their serials rather than their quantity.
	/// </summary>
	public enum SystemCategoryType
	{
		/// <summary>Accessories (SystemCategoryID.Accessory).</summary>
		Aksesuar = global::Business.Entities.Product.SystemCategoryID.Accessory,

		/// <summary>
		/// Computer hardware. No caller fixes its number; it is taken as SystemCategoryID.eHardware.
		/// </summary>
		Bilgisayar = global::Business.Entities.Product.SystemCategoryID.eHardware
	}
}
