/*
 * Delegate that delivers one card read as strings and flags in a single call.
 */
namespace ValnoLia.Client.IngenicoApi.Interfaces
{
	public delegate void CardDataReceived(string swipeString, string pin, string ksi, string deviceId, string encryptCounter, bool contactlessPayment, bool emvPayment, string emvData, string taKeyId, string taEncryptedBlock, bool isPinBypassed, string cvm);
}
