/*
 * Parameterless void delegate for current-location-changed notifications.
 */
using System.Management;
using MelreVex.Common;
using WirelessClient.CommonLibrary;
namespace WirelessClient.CommonLibrary.Permissions
{
    public delegate void OnCurrentLocationChangedEventCreater();
}
