/*
 * Machine-scoped switches for credit check sites, fifty-one boolean fields numbered 00 through 50,
 * plus a flag for pulling without the activation screen. The class is internal, so it can only be
 * used inside its own assembly. Each site flag starts as false, so no site is enabled on a new
 * instance.
 */
using cfg.core;

namespace wireless.configuration
{
    [ConfigurationParameter(Scope = ScopeType.Machine)]
    internal class CreditChecks
    {
        /// <summary>
        /// The numbers always have two digits, so code that builds a field name from an index must
        /// pad it; for example, index 7 gives CreditCheckSite_07 and index 12 gives
        /// CreditCheckSite_12.
        /// </summary>
        public bool CreditCheckSite_00 = false;
        public bool CreditCheckSite_01 = false;
        public bool CreditCheckSite_02 = false;
        public bool CreditCheckSite_03 = false;
        public bool CreditCheckSite_04 = false;
        public bool CreditCheckSite_05 = false;
        public bool CreditCheckSite_06 = false;
        public bool CreditCheckSite_07 = false;
        public bool CreditCheckSite_08 = false;
        public bool CreditCheckSite_09 = false;
        public bool CreditCheckSite_10 = false;
        public bool CreditCheckSite_11 = false;
        public bool CreditCheckSite_12 = false;
        public bool CreditCheckSite_13 = false;
        public bool CreditCheckSite_14 = false;
        public bool CreditCheckSite_15 = false;
        public bool CreditCheckSite_16 = false;
        public bool CreditCheckSite_17 = false;
        public bool CreditCheckSite_18 = false;
        public bool CreditCheckSite_19 = false;
        public bool CreditCheckSite_20 = false;
        public bool CreditCheckSite_21 = false;
        public bool CreditCheckSite_22 = false;
        public bool CreditCheckSite_23 = false;
        public bool CreditCheckSite_24 = false;
        public bool CreditCheckSite_25 = false;
        public bool CreditCheckSite_26 = false;
        public bool CreditCheckSite_27 = false;
        public bool CreditCheckSite_28 = false;
        public bool CreditCheckSite_29 = false;
        public bool CreditCheckSite_30 = false;
        public bool CreditCheckSite_31 = false;
        public bool CreditCheckSite_32 = false;
        public bool CreditCheckSite_33 = false;
        public bool CreditCheckSite_34 = false;
        public bool CreditCheckSite_35 = false;
        public bool CreditCheckSite_36 = false;
        public bool CreditCheckSite_37 = false;
        public bool CreditCheckSite_38 = false;
        public bool CreditCheckSite_39 = false;
        public bool CreditCheckSite_40 = false;
        public bool CreditCheckSite_41 = false;
        public bool CreditCheckSite_42 = false;
        public bool CreditCheckSite_43 = false;
        public bool CreditCheckSite_44 = false;
        public bool CreditCheckSite_45 = false;
        public bool CreditCheckSite_46 = false;
        public bool CreditCheckSite_47 = false;
        public bool CreditCheckSite_48 = false;
        public bool CreditCheckSite_49 = false;
        /// <summary>
        /// 50 is the highest number, so an index of 51 or more has no matching field, and counting
        /// from 00 gives 51 sites in all.
        /// </summary>
        public bool CreditCheckSite_50 = false;

        /// <summary>
        /// A separate flag, not part of the numbered set, so code that loops over the numbered
        /// names will not reach it.
        /// </summary>
        public bool EnablePullingWithoutActivationScreen = false;

    }
}
