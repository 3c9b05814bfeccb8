/*
 * Delegate receiving two signature images as raw byte arrays, a normal and a big one.
 */
namespace ValnoLia.Client.IngenicoApi.Interfaces
{
	public delegate void SignatureReceived(byte[] signatureImage, byte[] bigSignatureImage);
}
