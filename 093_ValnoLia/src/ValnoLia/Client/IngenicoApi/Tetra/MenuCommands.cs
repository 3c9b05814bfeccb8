namespace ValnoLia.Client.IngenicoApi.Tetra
{
	/// <summary>
	/// Message numbers of the terminal's state commands (the same numbers as IngenicoApiBase's
	/// OfflineCommand, OnlineCommand, CardReadCommand and DisplayCustomForm).
	/// </summary>
	public enum MenuCommands
	{
		GoOffLine = 0,
		GoOnline = 1,
		CardRead = 23,
		CustomFormDisplay = 24
	}
}
