namespace BusinessBase
{
	/// <summary>
	/// Raised after one value of an entity changed.
	/// </summary>
	/// <param name="sender">The entity that changed.</param>
	/// <param name="valueName">The name of the value (property) that changed.</param>
	/// <param name="newValue">The value it holds now.</param>
	/// <param name="oldValue">The value it held before.</param>
	public delegate void EntityChangedEventHandler(Entity sender, string valueName, object newValue, object oldValue);
}
