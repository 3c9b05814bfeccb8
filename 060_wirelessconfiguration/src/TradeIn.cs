/*
 * Machine-scoped sales settings: discounts, receipts, taxes, bundles, returns and refunds, email
 * receipts, service charges, variance limits, agreements and email sending. The integer constants
 * list the tax and bundle codes. ReturnProcess is a lazily guarded nested object holding warn and
 * allow strings, while ReceiptTemplate holds the logo flags.
 */
using cfg.core;

namespace wireless.configuration
{
    /// <summary>
    /// <----Sales------>
    /// </summary>
    [ConfigurationParameter(Scope = ScopeType.Machine)]
    public class Sales
    {
		public bool NewDiscountMode = true;
        public bool AllowNegativeSale = true;
        public bool ZeroExpectedCommissions = true;
        public bool PrintReceipt = true;
        /// <summary>
        /// Each Sales instance gets its own logo flag object.
        /// </summary>
        public ReceiptTemplateLogo ReceiptTemplate = new ReceiptTemplateLogo();
        /// <summary>
        /// A numeric template choice kept as a string.
        /// </summary>
        public string SalesReceiptTemplate = "0";
		public string Action = string.Empty;
        /// <summary>
        /// The tax codes are 0, 1, 5 and 6, and the bundle codes below are 2, 3 and 4, so the two
        /// groups share one number range without overlapping.
        /// </summary>
        public const int TaxOnSalePriceBeforeDiscount = 0;
        public const int TaxOnSalePriceIncludingDiscount = 1;
		public const int TaxOnSalePriceBeforeER = 5;
		public const int TaxOnSalePriceIncludingER = 6;
		/// <summary>
		/// Nullable, and null until it is set, so readers must handle the case where no tax method
		/// is chosen.
		/// </summary>
		public int? MethodOfTaxCalculation;
        public const int BundleEmpty = 2;
        public const int BundleToMSRP = 3;
        public const int BundleToProductCost = 4;
        public bool TaxOption = false; //<yes value specify "who collects" - dealer or carrier, no - nothng specified>
        public string COMPANYNAME = string.Empty;
        public string LINE1 = string.Empty;
        public string LINE2 = string.Empty;
        public string LINE3 = string.Empty;
        public string LINE4 = string.Empty;
        public string LINE5 = string.Empty;
        public string FOOTER = string.Empty;
        public bool LockCashRegister = false; // применяем к кассе после создания блокировку налога. Актуально для subdealer-а
        public bool PlanAndMonthlyFee = true;
        public bool PlanOptionWithMonthlyFee = true;
        public bool AllowOtherShopReturn = false;
        public bool AllowReturnNoReceipt = false;
        /// <summary>
        /// Rebuilds the object if the backing field is null, so this property never returns null
        /// even though the field is also set up at construction.
        /// </summary>
        public Sales.ReturnProcessStruct ReturnProcess
        {
            get
            {
                if (_retProc == null) { _retProc = new Sales.ReturnProcessStruct(); }
                return _retProc;
            }
        }
        /// <summary>
        /// Starts with an instance, so the null check in the getter only acts if the field is later
        /// cleared.
        /// </summary>
        private Sales.ReturnProcessStruct _retProc = new Sales.ReturnProcessStruct();

        public bool AllowRefundsUsingCash = false;
        public bool AllowRefundsUsingStoreAccount = false;
        public bool AllowOtherCompanyReturn = false;
        public int CostEvaluationMethod = 0;
        public bool NotAllowSellWithoutCustomer = false;
        public bool EmployeeCommissionsRequired = false;
        public bool EmployeeCommissionsInWebPOS = false;
        public bool PrintCashPickupReceipt = false;
        public bool EmailReceipt = false;
        public string EmailSubject = "Thank You for Your Purchase";
        public string EmailBody = "Dear Customer, thank you very much for your purchase. If you have any questions or concerns please feel free to contact us. We appreciate your business!";
        public bool MandatoryPrintReceipt = false;
        public bool ReferralRequired = false;
        public bool SuspendCCProcessing = false;
        public bool CancelDateBiggerToday = false;
        public bool EsnExchangePriceReal = true;
        public bool FRUServiceEnable = false;
        /// <summary>
        /// 30 is the starting day count for the service.
        /// </summary>
        public int FRUDays = 30;
        /// <summary>
        /// -1 and an empty name are the starting pair before a service charge is chosen.
        /// </summary>
        public int FRUServiceChargeID = -1;
        public string FRUServiceChargeName = string.Empty;
        public bool ShowBlindVariance = false;
        /// <summary>
        /// The variance limits are decimals that start at 0.
        /// </summary>
        public decimal BlindVarianceLimit = 0;
        public bool CashAmountVariance = false;
        public decimal CashAmountLimit = 0;
        public bool ShowCashier = false;
        public bool DiscountIsIncluded = false;
        public string CardHoldersAgreement = string.Empty;
        public string SecondaryAgreement = string.Empty;
        /// <summary>
        /// Starts at 0.
        /// </summary>
        public int OrderExpirationPeriod = 0;
        public bool EnableTaxCap = false;
        public bool RestockingChargeReminder = false;
        public bool UseB2BSMTP = false;
        public string SendFromEmail = "noreply@valnolia.com";

        /// <summary>
        /// A class despite its name, so instances are passed by reference; the constants give the
        /// value strings and their _TEXT wordings.
        /// </summary>
        public class ReturnProcessStruct
        {
            public const string WAA = "Warn and allow process";
            public const string WADP = "Warn and deny process";
            public const string NWANP = "Not warn and not process";
            public const string WAA_TEXT = "Warn, but allow to process";
            public const string WADP_TEXT = "Warn and do not allow to process";
            public const string NWANP_TEXT = "Do not warn and do not allow to process";

            /// <summary>
            /// Both start empty, which matches none of the value constants above.
            /// </summary>
            public string Warn = string.Empty;
            public string AllowProcess = string.Empty;
        }
       
        public string EquipmentRebateTitle = string.Empty;
        /// <summary>
        /// Yes/no choices kept as strings, "No" by default.
        /// </summary>
        public string UseCompensationServiceDiscount = "No";
        public string UseePayPromoServiceDiscount = "No";
    }

    /// <summary>
    /// Logo switches for each receipt format, all off by default.
    /// </summary>
    public class ReceiptTemplateLogo
    {
        public bool LogoPOSA4 = false;
        public bool LogoPOSSmall = false;
        public bool LogoKiosk = false;
    }
}
