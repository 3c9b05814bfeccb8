/*
 * Area-scoped settings for commission periods, the start of the year, and how tax-exempt sales and
 * bundles are counted.
 */
using cfg.core;

namespace wireless.configuration
{
    /// <summary>
    /// <----GlobalSettings------>
    /// </summary>
    [ConfigurationParameter(Scope = ScopeType.Area)]
    public class BusinessIntelligence
    {
        public bool ShowTaxExemptCustomerAtZeroCommissions = false;
        public int YearBegin = 10;
        public int CommissionPeriod = 1;
        /// <summary>
        /// Kept as a string, not a DateTime, so any code that reads it has to parse it.
        /// </summary>
        public string CommissionBegin = "10/01/2009";
        public bool BundleActivationsAndCellPhones = true;
    }
}
