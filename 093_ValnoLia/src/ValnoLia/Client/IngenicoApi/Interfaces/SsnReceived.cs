/*
 * Delegate receiving an SSN as one plain string.
 */
namespace ValnoLia.Client.IngenicoApi.Interfaces
{
	public delegate void SsnReceived(string ssn);
}
