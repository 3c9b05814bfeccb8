namespace MelreVex.Wireless.Business.StoreTransfer
{
	/// <summary>
	/// The status of a store transfer (<see cref="StoreTransferHeader.Status"/>), numbered as the
	/// transfer list's status filter gives them.
	/// </summary>
	public enum TransferComponentsStatusType
	{
		/// <summary>Sent, nothing received yet.</summary>
		IN_TRANSIT = 0,
		/// <summary>Part of the sent goods received.</summary>
		PARTIALLY_RECEIVED = 1,
		/// <summary>Everything sent was received as sent: the transfer is closed.</summary>
		CONFIRMED = 2,
		/// <summary>What was received differs from what was sent.</summary>
		DISCREPANCE = 3
	}

	/// <summary>
	/// The document status a new store transfer starts with.
	/// </summary>
	public enum StoreTransferDocStatus
	{
		/// <summary>A new transfer: in transit.</summary>
		Opened = TransferComponentsStatusType.IN_TRANSIT
	}
}
