/*
 * Delegate reporting the new DeviceStatus together with the text on screen.
 */
namespace ValnoLia.Client.IngenicoApi.Interfaces
{
	public delegate void DeviceStatusChanged(DeviceStatus currentStatus, string textOnTheScreen);
}
