namespace MelreVex.Wireless.UIP.Locations
{
	/// <summary>
	/// FullTree is 0, the default for an unset field.
	/// </summary>
	public enum TreeMode
	{
		FullTree,
		ShortTree,
		/// <summary>The company and its stores only, as InitShort shows them.</summary>
		List = ShortTree,
		/// <summary>Names the screens' designers give the full tree.</summary>
		Default = FullTree,
		Standard = FullTree,
		Edition = FullTree,
		StateMode = FullTree,
		ViewAndSelect = FullTree,
		SingleSelection = FullTree
	}
}
