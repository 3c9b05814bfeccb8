/*
 * Delegate reporting a cancellation with its CancelReasons value and a comment.
 */
namespace ValnoLia.Client.IngenicoApi.Interfaces
{
	public delegate void TransactionCanceled(CancelReasons reason, string comment);
}
