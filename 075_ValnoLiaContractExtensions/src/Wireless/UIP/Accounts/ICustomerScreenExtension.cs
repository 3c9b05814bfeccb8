/*
 * Declares two read-only flags for prospect profile visibility and pre-cash account visibility.
 */
namespace ValnoLia.Contract.Extensions.Wireless.UIP.Accounts
{
    public interface ICustomerScreenExtension
    {
        bool IsProspectProfileVisible { get; }
        bool IsPreCashAccountVisible { get; }
    }
}
