namespace MelreVex.Wireless.Client.Sales
{
	/// <summary>
	/// Coupon limit type IDs (Coup_LimitTypeID) that the register compares with Coupon.LimitType.
	/// The coupon editor sets 0 (not set) to 4 (maximum discount percentage); the bundled limit is
	/// not one of those.
	/// </summary>
	public static class CouponLimitEnum
	{
		/// <summary>
		/// COUPON_LIMIT_BUNDLED: a coupon limited to its bundle, applied as it was passed.
		/// </summary>
		public const int Z = 5;
	}
}
