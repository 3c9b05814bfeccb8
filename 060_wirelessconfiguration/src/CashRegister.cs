/*
 * Machine-scoped cash register settings for confirmations, discounts, split payment, card entry
 * rules, signatures, taxes, the float and denomination counting.
 */
using cfg.core;

namespace wireless.configuration
{
    /// <summary>
    /// <----GUISettings------>
    /// </summary>
    [ConfigurationParameter(Scope = ScopeType.Machine)]
    public class CashRegister
    {
        public bool IsUserConfirmationEnabled = false;
        public bool OnlyWhoOpenPOSEnabled = false;
        public bool BlockDiscount = false;
        /// <summary>
        /// A string, not a bool, so its values are compared as text.
        /// </summary>
        public string SplitPayment = "No";
        public bool Show2USDBanknote = false;
        /// <summary>
        /// An integer mode whose values are not defined in this class.
        /// </summary>
        public int GuiPOSMode = 0;
		public int BundledActivated = 0;
		public bool IsCheckReturnCreditCard = false;
        public bool CardHolderBillingInformationIsRequired = false;
        public bool CW2_CVCCodeIsRequired = false;
        public bool AllowKeyedCard = false;
        public bool SignatureCaptureEnabled = false;
        public bool EdlpBasedTaxes = false;
        public bool DefaultFloat = false;
        public bool MandatoryDiscountNotesEnabled = false;
        public bool MandatoryCouponNotesEnabled = false;
        /// <summary>
        /// The only flag in this class that starts as true.
        /// </summary>
        public bool DenominationCount = true;
    }
}
