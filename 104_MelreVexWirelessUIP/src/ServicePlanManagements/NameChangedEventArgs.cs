/*
 * Declares a handler that receives only the new name string.
 */
namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
    public delegate void NameChangedHandler(string newName);
}
