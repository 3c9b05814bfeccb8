/*
 * Builds Hashtable parameter sets and sends them through TransportFacade.CallDac under a named
 * operation, returning either a cash-register product lookup or product descriptions. GetLookup
 * searches only in-stock items in the user's default store; it logs a connection failure and
 * returns null instead of throwing. The description methods send the product, the current store
 * and whichever optional serial or plan filters are supplied. The single-result method delegates
 * to the array method and keeps only its first entry.
 */
using System.Collections;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Exceptions;

namespace ValnoLia.Client.Modules.BillPayment.Providers {
    /// <summary>
    /// Products descriptions provider, unlike cash registers' description provider has no event handler
    /// </summary>
    public class ProductDescriptionProvider {
        public CashRegisterProductLookUp GetLookup(string LookupString) {
            var parameters = new Hashtable();
            parameters["LookupString"] = LookupString;
            // The store here comes from UserDefaultStore, whereas the description methods use
            // GetCurrentStoreIdentity.
            parameters["StoreID"] = WirelessClient.ApplicationClient.Instance.UserDefaultStore;
            parameters["IsOnlyInStokItem"] = true;
            parameters["CostEvaluationMethod"] = (int)Config.GetConfigurationParameter("Sales.CostEvaluationMethod");

            CashRegisterProductLookUp output = null;
            try {
                // The as cast yields null when the result is not a CashRegisterProductLookUp. Only
                // ConnectionFailException is caught, so other exceptions reach the caller.
                output = TransportFacade.CallDac("CashRegister.ProductLookUpSearcher", parameters) as CashRegisterProductLookUp;
            } catch (ConnectionFailException e) {
                WirelessClient.ApplicationClient.WriteExceptionToLog(e);
            }
            return output;
        }

        public ProductDescription[] GetAllProductDescriptionStockActivations(int productID, string serial, bool inStock, int? servicePlanId, int? contractTermId, int? contractTypeId, int? planCodeId = 0, string planOptionIDList = null) {
            var parameters = new Hashtable();
            // ProductID and StoreID are sent as single-element arrays, while the optional filters
            // below are sent as plain values.
            parameters["ProductID"] = new int[] { productID };
            parameters["StoreID"] = new int[] { WirelessClient.ApplicationClient.GetCurrentStoreIdentity() };
            // Serial, IsOnlyInStokItem and the three nullable ids are left out of the table
            // entirely when they are absent. PlanCodeID and PlanOptionIDList are always present,
            // possibly as null.
            if (serial != null) {
                parameters["Serial"] = new string[] { serial };
            }
            if (inStock) {
                parameters["IsOnlyInStokItem"] = true;
            }
            parameters["CostEvaluationMethod"] = (int)Config.GetConfigurationParameter("Sales.CostEvaluationMethod");
            if (servicePlanId.HasValue) {
                parameters["ServicePlanId"] = servicePlanId;
            }
            if (contractTermId.HasValue) {
                parameters["CONTRACTTERMID"] = contractTermId;
            }
            if (contractTypeId.HasValue) {
                parameters["ContractTypeId"] = contractTypeId;
            }
            // Only a positive id is sent. For example, 5 gives 5, while the default 0, a negative
            // value or null all give null.
            if (planCodeId.HasValue && planCodeId > 0) {
                parameters["PlanCodeID"] = planCodeId;
            } else {
                parameters["PlanCodeID"] = null;
            }
            parameters["PlanOptionIDList"] = planOptionIDList;

            // The direct cast throws InvalidCastException if the result is a non-null object of
            // another type.
            var output = (ProductDescription[])TransportFacade.CallDac("CashRegister.ReceiveProductDescription", parameters);
            return output;
        }

        public ProductDescription GetProductDescriptionStockActivation(int productID, string serial, bool inStock, int? servicePlanId, int? contractTermId, int? contractTypeId, int? planCodeId = 0, string planOptionIDList = null) {
            var output = GetAllProductDescriptionStockActivations(productID, serial, inStock, servicePlanId, contractTermId, contractTypeId, planCodeId, planOptionIDList);
            // An empty result gives null, and when there are several matches, all after the first
            // are dropped.
            if (output.Length == 0) {
                return null;
            }
            return output[0];
        }
    }
}
