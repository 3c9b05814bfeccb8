namespace Client.UIP.Extensions
{
	/// <summary>
	/// The access levels the central (QUAVONIX) restrictions give an item; the editors compare
	/// AccessLevelId with them. None (0) means the item is locked for editing here.
	/// </summary>
	public enum StandardAccessLevel
	{
		None = 0
	}
}
