namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// The levels of the location tree (LocationItem.LocationTypeID); None selects any level.
	/// </summary>
	public enum LocationEntity
	{
		Unknown = -1,
		None = 0,
		NONE = None,
		Division = 1,
		Region = 2,
		District = 3,
		Store = 4,
		Terminal = 5
	}
}
