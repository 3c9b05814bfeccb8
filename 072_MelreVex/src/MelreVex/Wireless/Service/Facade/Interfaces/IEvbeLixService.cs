using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Entities.BillPayment;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for the EvbeLix bill payment network: a customer's bills and payments, and
    /// the billers that can be paid.
    /// </summary>
    public interface IEvbeLixService
    {
        /// <summary>The customer's bills with their payments; sets the customer's EvbeLix id.</summary>
        BillEntity[] FindCustomersWithPayments(Customer customer, ref int evbeLixCustomerID);

        BillerEntity[] FindBillers(string billerName, string accountNumber);

        BillerEntity AddBiller(string billerName, string address1, string address2, string city, string state, string zip, string primaryPhone, string emailAddress);

        BillerEntity GetBiller(int billerID);
    }
}
