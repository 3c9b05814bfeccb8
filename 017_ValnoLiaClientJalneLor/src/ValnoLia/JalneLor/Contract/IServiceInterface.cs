using System.Data;

namespace ValnoLia.JalneLor.Contract
{
    /// <summary>
    /// The JalneLor server service, reached through TransportFacade.GetServerService.
    /// </summary>
    public interface IServiceInterface
    {
        /// <summary>Whether the equipment with this serial is in stock at the given store.</summary>
        bool IsInStockEqupment(string serial, int storeId);

        /// <summary>The system customer used for JalneLor activations.</summary>
        DataTable GetSystemCustomer();

        /// <summary>The plan and the plan options (features) for a service plan code.</summary>
        DataSet FillInPlanes(string plancode, string[] planoptions);

        /// <summary>The amount to pay on the bill of the given account at a store's terminal.</summary>
        decimal GetBillPaymentAmount(string query, int store, int terminalid);

        /// <summary>The highest and lowest amount that can be put on a wallet.</summary>
        void GetWalletPaymentLimit(ref decimal maxLimit, ref decimal minLimit);
    }
}
