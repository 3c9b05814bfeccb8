/*
 * Declares an empty public helper class in the client helpers namespace.
 */
using MelreVex.Wireless.Business;

namespace ValnoLia.Client.Helpers 
{
    public class ShipperHelper
    {

    }
}
