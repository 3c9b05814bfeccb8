namespace MelreVex.Wireless.Business.StoreTransfer
{
	public enum ModeTransfering
	{
		EditMode,
		ReceiveMode
	}
}
