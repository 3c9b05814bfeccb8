namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// Classes of location.
	/// </summary>
	public enum LocationClassType
	{
		None
	}
}
