namespace MelreVex.Wireless.UIP.Locations
{
	/// <summary>
	/// Two-value choice. Stateable is 0, the default for an unset field.
	/// </summary>
	public enum Stateable
	{
		Stateable,
		UnStateble
	}
}
