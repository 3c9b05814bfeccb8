namespace WirelessClient.Manage.Products
{
	/// <summary>
	/// The depth of a node in the service plan trees of ServicePlanManager: the root, the
	/// carriers under it, their groups, then the plans (or options) of a group.
	/// </summary>
	public enum UltraTreeLevel
	{
		RootLevel = 0,
		CarrierLevel = 1,
		GroupLevel = 2,
		PlanLevel = 3
	}
}
