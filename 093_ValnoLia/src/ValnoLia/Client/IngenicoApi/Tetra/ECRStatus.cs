namespace ValnoLia.Client.IngenicoApi.Tetra
{
	/// <summary>
	/// Current status of a status (11.) response. No caller gives the number of the menu status,
	/// so it takes the next free one.
	/// </summary>
	public enum ECRStatus
	{
		Menu = 0
	}
}
