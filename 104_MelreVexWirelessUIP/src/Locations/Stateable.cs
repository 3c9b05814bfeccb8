namespace MelreVex.Wireless.UIP.Locations
{
	/// <summary>
	/// Two-value choice. Stateable is 0, the default for an unset field.
	/// </summary>
	public enum Stateable
	{
		Stateable,
		UnStateble,
		/// <summary>Names the screens' designers give a tree that shows the nodes' state.</summary>
		Active = Stateable,
		Enabled = Stateable,
		CheckBox = Stateable,
		DisplayState = Stateable,
		StateFull = Stateable,
		/// <summary>A tree without node state.</summary>
		None = UnStateble
	}
}
