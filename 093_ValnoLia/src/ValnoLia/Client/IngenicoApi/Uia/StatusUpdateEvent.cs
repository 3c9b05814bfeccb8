/*
 * Delegate carrying one int status update from the device.
 */
namespace ValnoLia.Client.IngenicoApi.Uia
{
    public delegate void StatusUpdateEvent(int status);
}
