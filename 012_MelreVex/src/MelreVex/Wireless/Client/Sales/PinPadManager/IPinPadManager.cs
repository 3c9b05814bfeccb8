/*
 * Contract for checking pending pin pad payments, split by pre-authorization.
 */
namespace MelreVex.Wireless.Client.Sales.PinPadManager
{
    public interface IPinPadManager
    {
        void CheckPendingPaymentPreAuthorized();
        void CheckPendingPaymentNonPreAuthorized();
    }
}
