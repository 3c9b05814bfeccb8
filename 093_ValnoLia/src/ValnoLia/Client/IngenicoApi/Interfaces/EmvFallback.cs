/*
 * Delegate given an account number; the handler answers through out cancel.
 */
namespace ValnoLia.Client.IngenicoApi.Interfaces
{
	public delegate void EmvFallback(string accountNumber, out bool cancel);
}
