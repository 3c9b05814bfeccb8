/*
 * Gives read-only access to a customer info slip.
 */
namespace MelreVex.Wireless.Client.Sales
{
    interface ICustomerInfo
    {
        CustomerInfoSlip Slip { get; }
    }

}
