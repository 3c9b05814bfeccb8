/*
 * Delegate raised with a command number and its arguments as strings.
 */
namespace ValnoLia.Client.IngenicoApi.Interfaces
{
	public delegate void DeviceCommandReceived(int command, string[] args);
}
