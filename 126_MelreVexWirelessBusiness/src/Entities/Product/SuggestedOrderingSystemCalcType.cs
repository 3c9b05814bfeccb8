namespace MelreVex.Wireless.Business.Entities.Product
{

	/// <summary>
	/// How a location's reorder point and restock level are set (the values of ProductInventoryLocation.SOSCalcType).
	/// </summary>
	public static class SuggestedOrderingSystemCalcType
	{
		/// <summary>Defined by hand.</summary>
		public const int Defined = 0;

		/// <summary>Calculated from the sales trend.</summary>
		public const int Calculated = 1;
	}
}
