/*
 * How the device is connected: none, a COM port or HID; None is 0.
 */
namespace ValnoLia.Client.IngenicoApi.Interfaces
{
	public enum CommunicationPortType
	{
		None,
		ComPort,
		Hid
	}
}
