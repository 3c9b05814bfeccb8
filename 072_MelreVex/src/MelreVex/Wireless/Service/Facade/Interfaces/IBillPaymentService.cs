using MelreVex.Wireless.Business.Entities.BillPayment;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// Server contract for bill payments made at the store.
    /// </summary>
    public interface IBillPaymentService
    {
        /// <summary>What the receipt of a payment to the biller shows.</summary>
        PaymentReceiptInfo GetPaymentReceiptInfo(int paymentID, int billerID);
    }
}
