namespace MelreVex.Wireless.UIP.Locations
{
}
