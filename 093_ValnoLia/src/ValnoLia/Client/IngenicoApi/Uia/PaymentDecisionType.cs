namespace ValnoLia.Client.IngenicoApi.Uia
{
	/// <summary>
	/// Payment decision of the EMV status message (its character 29). No caller gives the
	/// characters, so the members take the next free numbers.
	/// </summary>
	public enum PaymentDecisionType
	{
		Device,
		DeviceOnline,
		OnlineRefferal,
		OfflineDescline
	}
}
