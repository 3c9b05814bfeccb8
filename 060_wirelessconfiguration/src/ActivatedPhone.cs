/*
 * Default settings for pricing phones sold with an activation, kept as public fields whose
 * initializers supply the values a new instance starts with; the class is tagged with Area scope.
 */
using cfg.core;

namespace wireless.configuration
{
    /// <summary>
    /// <----ActivatedPhone------>
    /// </summary>
    [ConfigurationParameter(Scope = ScopeType.Area)]
    public class ActivatedPhone
    {
        public bool IsAllowNegativePrices = false;
        public decimal DefaultPricePhoneWithActivation = 0;
        public bool IsManualPricingActive = true;
        public bool IsIncludePlanComission = true;
        public bool IsIncludeEquipmentRebate = true;
        public bool IsIncludePlanOptionComission = true;
        public bool IsActiveDefPricePhoneWithActivation = true;
        public decimal DefaultPriceForActivation = 0;
        public bool IsActiveDefaultPriceForActivation = true;
        public bool AVGCost = false;
        /// <summary>
        /// PricingMode is a free string rather than an enum, so nothing here limits it to "NEW" or
        /// any other list of values.
        /// </summary>
        public string PricingMode = "NEW";

    }
}
