/*
 * Builds the data the bill-payment quote tool shows: carriers, contract types and terms, service
 * plans, promotions, plan options, taxes, product descriptions and a department/category/product
 * tree. Each query reads through static provider instances shared by every instance of the class,
 * then maps records into serializable models and sorts them for display. Configuration is read as
 * external service properties keyed by service code and property name. Some lookups fall back from
 * store-specific settings to global ones. The static helpers at the end read stock state and
 * serial numbers from a product description.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ValnoLia.Client.BillPayment.QTool.Providers;
using ValnoLia.Client.Branding;
using ValnoLia.Client.Modules.BillPayment.QTool.Models;
using ValnoLia.Contract.Coupons;
using MelreVex.Business;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using Service.Facade.Interfaces.EntityBase;
using WirelessClient;
using WW.Common.Data;

namespace ValnoLia.Client.Modules.BillPayment.Providers
{
    public sealed class QToolDataProvider
    {
        public static readonly string Billpayment_Quote = "BILLPAYMENT_QUOTE";
        /// <summary>
        /// Carrier reference numbers; only carriers matching one of these three get dealer fees in
        /// GetCarrierActiveContractTypes.
        /// </summary>
        public static readonly string BILLPAYMENT_METRO = "BILLPAYMENT_METRO";
        public static readonly string BILLPAYMENT_BOOSTAPI = "BILLPAYMENT_BOOSTAPI";
        public static readonly string BILLPAYMENT_BOOST = "BILLPAYMENT_BOOST";
        /// <summary>
        /// Property names looked up under a service code: the dealer fee settings, the carrier
        /// list, and the ';'-separated list of contract types that carry a payment.
        /// </summary>
        public static readonly string ww_ExternalServiceProperties_DealerFeePropertyName = "DEALER_FEE_SETTINGS";

        public static readonly string ww_ExternalServiceProperties_CarrierPropertyName = "Carrier";
        public static readonly string ww_ExternalServiceProperties_ContractTypeWithPaymentPropertyName =
            "ContractTypeWithPayment";
        /// <summary>
        /// Set by the constructor and not read by any method in this class.
        /// </summary>
        private readonly MPCSActionModel[] m_MPCSActions = null;

        public QToolDataProvider(MPCSActionModel[] mMPCSActions)
        {
            m_MPCSActions = mMPCSActions;
        }

        private static object stat_lock = new object();
        /// <summary>
        /// Providers are static, so all instances share one set of data-access objects created when
        /// the class is first used.
        /// </summary>
        private static readonly CarriersDataProvider CarriersDataProvider = new CarriersDataProvider();
        private static readonly ExternalServicePropertiesProvider ExternalServicePropertiesProvider
            = new ExternalServicePropertiesProvider();
        private static readonly ProductDescriptionProvider ProductDescriptionProvider
            = new ProductDescriptionProvider();

        private static readonly ContractTypesProvider ContractTypesProvider
            = new ContractTypesProvider();
        private static readonly ContractTermsProvider ContractTermsProvider
            = new ContractTermsProvider();
        private static readonly ServicePlansProvider ServicePlansProvider
            = new ServicePlansProvider();
        private static readonly PromoModelDataProvider PromoModelDataProvider
            = new PromoModelDataProvider();
        private static readonly FeeSettingsProvider FeeSettingsProvider
            = new FeeSettingsProvider();
        private static readonly IFeePriceProvider PriceProvider
            = new FeePriceProvider();

        private static readonly IProductTaxListProvider ProductTaxListProvider = new ProductTaxListProvider();

        private static readonly SystemCategoriesProvider SystemCategoriesProvider = new SystemCategoriesProvider();
        private static readonly Ps_ProductsItemsProvider Ps_ProductsItemsProvider = new Ps_ProductsItemsProvider();
        private static readonly Ps_DepartmentsProvider Ps_DepartmentsProvider = new Ps_DepartmentsProvider();
        private static readonly Ps_CategoriesProvider Ps_CategoriesProvider = new Ps_CategoriesProvider();

        /// <summary>
        /// Gets carriers named by the quote service's carrier property, preferring the user's default store
        /// </summary>
        public CarrierModel[] GetAvaliableCarriers()
        {
            // The carrier property is looked up in three steps: the user's default store, then
            // location 0, then any location. Each later step runs only if the earlier one found
            // nothing.
            var requestLocation = ApplicationClient.Instance.UserDefaultStore;

            ExternalServiceProperties externalServiceProp = null;
            externalServiceProp = ExternalServicePropertiesProvider.
                GetByServiceCodeAndNameAndLocation(Billpayment_Quote, ww_ExternalServiceProperties_CarrierPropertyName, requestLocation).
                FirstOrDefault();

            if (externalServiceProp == null)
            {
                externalServiceProp = ExternalServicePropertiesProvider.
                    GetByServiceCodeAndNameAndLocation(Billpayment_Quote, ww_ExternalServiceProperties_CarrierPropertyName, 0).
                    FirstOrDefault();
            }

            if (externalServiceProp == null)
            {
                // This last step uses First, so it throws InvalidOperationException if the
                // property is missing everywhere.
                externalServiceProp = ExternalServicePropertiesProvider.
                    GetByServiceCodeAndName(Billpayment_Quote, ww_ExternalServiceProperties_CarrierPropertyName).
                    First();
            }
            return CarriersDataProvider.GetByExternalServiceProperty(externalServiceProp)
                .Select(x => new CarrierModel(x))
                .OrderBy(x => x.Name).ToArray(); 
        }

        /// <summary>
        /// Gets active contract types of the carrier, marking those with payment and setting dealer fees where configured
        /// </summary>
        public ContractTypeModel[] GetCarrierActiveContractTypes(int carrierId)
        {
            // First throws if the payment property is not configured, so this method requires that
            // setting to exist.
            ExternalServiceProperties externalServiceProp =

                ExternalServicePropertiesProvider
                .GetByServiceCodeAndName(Billpayment_Quote, 
                                         ww_ExternalServiceProperties_ContractTypeWithPaymentPropertyName).First();
            // The value is split on ';', with empty parts dropped and spaces trimmed; for example
            // "A; B;;" yields ["A", "B"]. Each contract type model matches itself against this
            // list to set its with-payment flag.
            var avaliablePaymentReferenceNumbers = externalServiceProp.PropertyValue.
                Split(new []{';'}, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim())
                .ToArray();
            var carrier = CarriersDataProvider.GetById(carrierId);
            var contractTypeModels = ContractTypesProvider.GetForCarrier(carrier)
                .Where(x => x.IsActive)
                .Select(x => new ContractTypeModel(x)
                            .SetIsWithPayment(avaliablePaymentReferenceNumbers))
                .ToArray();

            // Dealer fees apply only to the three listed carriers, and their fee settings are read
            // under the carrier's own reference number as the service code.
            if (carrier.ReferenceNumber == BILLPAYMENT_METRO ||
                carrier.ReferenceNumber == BILLPAYMENT_BOOST ||
                carrier.ReferenceNumber == BILLPAYMENT_BOOSTAPI)
            {
                ExternalServiceProperties dealerFeeExternalServiceProp = null;
                dealerFeeExternalServiceProp = ExternalServicePropertiesProvider
                    .GetByServiceCodeAndName(carrier.ReferenceNumber,
                                             ww_ExternalServiceProperties_DealerFeePropertyName).First();
                var fees = FeeSettingsProvider.GetActiveFees(dealerFeeExternalServiceProp.PropertyValue);
                // Each fee gets its price before it is attached, so the contract types receive
                // fees that already carry prices.
                Array.ForEach(fees, x => x.SetPrice(PriceProvider));
                Array.ForEach(contractTypeModels, x => x.SetDealerFee(fees));
            }

            return contractTypeModels.OrderBy(x => x.Name).ToArray();
        }

        /// <summary>
        /// Gets active contract terms of the carrier ordered by term
        /// </summary>
        public ContractTermModel[] GetCarrierActiveContractTerms(int carrierId)
        {
            var carrier = CarriersDataProvider.GetById(carrierId);

            // Only active terms are returned, sorted by numeric term length.
            return ContractTermsProvider.GetForCarrier(carrier)
                .Where(x => x.IsActive)
                .Select(x => new ContractTermModel(x)).OrderBy(x=>x.Term).ToArray();
        }

        /// <summary>
        /// Get active plans for carrier
        /// </summary>
        public ServicePlanModel[] GetCarrierActiveServicePlans(int carrierId)
        {
            var carrier = CarriersDataProvider.GetById(carrierId);
            var servicePlans = ServicePlansProvider.GetForCarrier(carrier);


            // Plans are grouped by GroupName, then sorted by Name within each group.
            return servicePlans
                .Where(x => x.IsActive)
                .Select(x => new ServicePlanModel(x)).OrderBy(x=>x.GroupName).ThenBy(x=>x.Name).ToArray();
        }

        /// <summary>
        /// Selects coupons effective now at the current store for the requested product
        /// </summary>
        public PromoModel[] GetPromoModelsFor(PromoModelsRequestData requestData)
        {
            // A fresh Guid keys the single condition sent to the promo provider. The matching rows
            // are then read back from the result under that same key.
            var conditionKey = Guid.NewGuid();
            // Effective time is local "now" to the second, for example "2024-01-31T14:05:09",
            // together with the current store identity. Both are passed with the request data to
            // build the database lookup.
            var paramsLookup = new Hashtable
            {
                {"EffectiveDateTime", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")},
                {"LocationID", ApplicationClient.GetCurrentStoreIdentity()},
            };
            var selectingCondition = new Dictionary<Guid, IDictionary>
            {
                {conditionKey, requestData.GetAsDBHashtableLookup(paramsLookup) },
            };
            var result = PromoModelDataProvider
                .GetForSelectedProduct(selectingCondition);
            return result[conditionKey]
                .Select(x => new PromoModel(x))
                .OrderBy(x => x.Name).ToArray();
        }

        /// <summary>
        /// Retrieves plan options defined in servicePlanOption2ServicePlan for service plan
        /// </summary>
        public PlanOptionModel[] GetPlanOptionModelsFor(PlanOptionModelsRequestData requestData)
        {
            // Options come from the plan's own option links, so the result has exactly one model
            // per link.
            var servicePlan = ServicePlanDictionary
                .GetServicePlanByID(requestData.ServicePlanId,false);

            var result = new PlanOptionModel[servicePlan.ServicePlanOptions.Count];

            for (int i = 0; i < servicePlan.ServicePlanOptions.Count; i++)
            {
                var so2sp = servicePlan.ServicePlanOptions[i];
                result[i] = new PlanOptionModel
                {
                    Id = so2sp.PlanOption.Identity,
                    SName = so2sp.PlanOption.ShortName,
                    MonthlyFee = so2sp.PlanOption.MonthlyFeeSpecified
                                    ? so2sp.PlanOption.MonthlyFee
                                    : 0m,
                    IsSelected = so2sp.IsDefault,
                };
            }
            // Default options get a "!!!" prefix on their sort key, which places them ahead of
            // options whose names start with a letter or digit. Both groups are then sorted by
            // short name.
            return result
                .OrderBy(x=> x.IsSelected ? "!!!" + x.SName : x.SName)
                .ToArray();
        }

        /// <summary>
        /// Forwards to the tax list provider; each tuple is returned exactly as that provider
        /// builds it.
        /// </summary>
        public Tuple<int, decimal, decimal>[] GetTaxListFor(int productId)
        {
            return ProductTaxListProvider.GetProductTaxList(productId);
        }

        public CashRegisterProductLookUp GetProductDescriptionsLookup(string lookupString)
        {
            return ProductDescriptionProvider.GetLookup(lookupString);
        }

        /// <summary>
        /// planCodeId defaults to 0 rather than null, so callers that omit it pass 0 to the
        /// provider.
        /// </summary>
        public ProductDescription GetProductDescriptionStockActivation(int productID, string serial, bool inStock,
            int? servicePlanId, int? contractTermId, int? contractTypeId, int? planCodeId = 0, string planOptionIDList = null)
        {
            return ProductDescriptionProvider.GetProductDescriptionStockActivation(productID, serial, inStock, 
                                                                                    servicePlanId, contractTermId, 
                                                                                    contractTypeId, planCodeId, 
                                                                                    planOptionIDList);
        }

        /// <summary>
        /// All three tables are loaded in full once and joined in memory. This avoids querying per
        /// department or per category.
        /// </summary>
        public DepartmentModel[] GetDepartmentsWithCategoriesAndProducts()
        {
            var departmentModels = Ps_DepartmentsProvider.GetAll().Select(x => new DepartmentModel(x)).ToArray();
            var categoryModels = Ps_CategoriesProvider.GetAll().Select(y => new CategoryModel(y)).ToArray();
            var productModels = Ps_ProductsItemsProvider.GetAll(true).Select(x => new ProductModel(x)).ToArray();
            foreach (var department in departmentModels)
            {
                // Categories are attached by DepartmentId, so a category whose department is not
                // in the list never appears in the result.
                var currentCategories = categoryModels.Where(x => x.DepartmentId == department.Id)
                    .OrderBy(x => x.Name).ToArray();
                foreach (var category in currentCategories)
                {
                    // Products are matched by CategoryId and sorted by Description. A category
                    // with no products gets an empty array, not null.
                    category.Products = productModels.Where(x => x.CategoryId == category.Id)
                        .OrderBy(x => x.Description).ToArray();
                }

                department.Categories = currentCategories;
            }

            return departmentModels.OrderBy(x => x.Name).ToArray();
        }

        #region product info extraction and manipulation

        public static bool IsProductInStock(ProductDescription productDescription)
        {
            // A product counts as in stock only when its quantity is positive and it has at least
            // one non-blank serial. The argument must not be null, because Quantity is read before
            // the serial check.
            return 0 < productDescription.Quantity
                && !string.IsNullOrWhiteSpace(GetSerialOrDefault(productDescription));
        }

        /// <summary>
        /// Returns the first non-blank serial, checking Serial, Serial2, Serial3 and Serial4 in
        /// that order. Returns null when the description is null or all four serials are blank.
        /// </summary>
        public static string GetSerialOrDefault(ProductDescription productDescription)
        {
            string result = null;
            if (productDescription == null)
                return result;

            if (!string.IsNullOrWhiteSpace(productDescription.Serial))
                return productDescription.Serial;
            if (!string.IsNullOrWhiteSpace(productDescription.Serial2))
                return productDescription.Serial2;
            if (!string.IsNullOrWhiteSpace(productDescription.Serial3))
                return productDescription.Serial3;
            if (!string.IsNullOrWhiteSpace(productDescription.Serial4))
                return productDescription.Serial4;
            return result;
        }
        #endregion
    }

}
