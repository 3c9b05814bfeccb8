namespace MelreVex.Wireless.UIP.Locations
{
	/// <summary>
	/// FullTree is 0, the default for an unset field.
	/// </summary>
	public enum TreeMode
	{
		FullTree,
		ShortTree
	}
}
