namespace ValnoLia.Client.IngenicoApi.Tetra
{
	/// <summary>
	/// Message numbers of the numbered commands: the payment type (04., forced with "1") and the
	/// prompt text update (70., IngenicoApiBase.UpdateScreenCommand).
	/// </summary>
	public enum NumCommandType
	{
		EMV = 4,
		DisplayText = 70
	}
}
