namespace ValnoLia.Contract.DiscountManager
{
	/// <summary>
	/// How a profile discounts activated phones (ProfileData.PlanDiscountType): 0 minimum profit,
	/// 1 a percentage of the retail price, anything else a fixed amount, as the profile form reads it.
	/// </summary>
	public enum DiscountType
	{
		MinimumProfit = 0,
		AsPercentage = 1,
		ForAmount = 2
	}
}
