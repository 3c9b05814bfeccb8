namespace MelreVex.Wireless.Operation
{
	/// <summary>
	/// The product system categories (SystemCategoryID numbers) that the inventory operations tell
	/// apart when they link a device with its SIM.
	/// </summary>
	public static class SystemCategory
	{
		/// <summary>No category known (an empty product description).</summary>
		public const int Unknown = (int)global::Business.Entities.Product.SystemCategoryID.Regular;

		/// <summary>A device that carries a linked SIM (LinkedSIMProductId, LinkedSIMSerial).</summary>
		public const int SIMProduct = (int)global::Business.Entities.Product.SystemCategoryID.Cellphone;

		/// <summary>An operator's SIM card, linked to its master device (MasterProductID).</summary>
		public const int Operator = (int)global::Business.Entities.Product.SystemCategoryID.SimCard;
	}
}
