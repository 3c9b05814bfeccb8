/*
 * One-method interface whose implementers display the customer with the given integer ID.
 */
namespace MelreVex.Wireless.Client.Client.Interfaces
{
    public interface IShowCustomer
    {
        void ShowCustomer(int customerID);
    }
}
