/*
 * Defines string constants used in bill payment: service and item key prefixes, command names,
 * specific service codes, and a service type property name with its value, plus a flags enum
 * describing how a service product may be handled.
 */
using System;

namespace ValnoLia.Modules.Contract.BillPayment
{
    public static class Consts
    {
        public const string BILLPAYMENT_SERVICE_PREFIX = "BILLPAYMENT_";
        public const string BILLPAYMENT_ITEM_PREFIX = "EXTSRVCODE:";
        /// <summary>
        /// Concatenated at compile time to "EXTSRVCODE:BILLPAYMENT_", so item keys carry both
        /// prefixes in that order.
        /// </summary>
        public const string BILLPAYMENT_ITEM_KEY = BILLPAYMENT_ITEM_PREFIX + BILLPAYMENT_SERVICE_PREFIX;

        public const string GetSettingsCommand = "BillPaymentGetSettingsCommand";

        public const string ExtWebServiceCallCommand = "ExtWebServiceCallCommand";
        public const string CreateLogCommand = "BillPaymentCreateLogCommand";
        public const string UpdateServiceSettings = "UpdateServiceSettings";
        public const string ReconciliatePlanOptions = "ReconciliatePlanOptions";
        public const string CheckTransactionRequiresClientSideProcessingCommand = "CheckTransactionRequiresClientSideProcessing";
        public const string VoidExternalTransactionOnClientSideCommand = "VoidExternalTransactionOnClientSide";

        public const string GetExternalServiceInfos = "GetExternalServiceInfos";

        /// <summary>
        /// Unlike the other service codes here, this value does not start with
        /// BILLPAYMENT_SERVICE_PREFIX.
        /// </summary>
        public const string JalneLorServiceCode = "RalbeLiaHomeSite";
        public const string PreCashServiceCode = "BILLPAYMENT_PRECASH";
        public const string RetailinteractServiceCode = "BILLPAYMENT_RETINT";

        public const string BILLPAYMENT_SERVICE_ATT = "BILLPAYMENT_ATT";
        public const string BILLPAYMENT_SERVICE_SPRINT = "BILLPAYMENT_SPRINT";

        public const string CCRE_SERVICETYPE_PROPERTYNAME = "ServiceType";
        public const string CCRE_SERVICETYPE_TPR = "TPR";
    }

    /// <summary>
    /// Values combine by bitwise OR, so IsRollbackAllowed | ProcessOnClientSide is 0x0003, and None
    /// (0) means no bit is set.
    /// </summary>
    [Flags]
    public enum ServiceProductFlags
    {
        None = 0x0000,
        IsRollbackAllowed = 0x0001,
        ProcessOnClientSide = 0x0002
    }
}
