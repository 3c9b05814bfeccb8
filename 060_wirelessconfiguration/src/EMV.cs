/*
 * Machine-scoped EMV card settings: a master switch, one settings object for each of four card
 * brands, PIN bypass, and two strings for capabilities by AID.
 */
using cfg.core;

namespace wireless.configuration
{
	/// <summary>
	/// <----Emv------>
	/// </summary>
	[ConfigurationParameter(Scope = ScopeType.Machine)]
    public class Emv
    {
        public bool Enabled = true;
        /// <summary>
        /// Each brand gets its own EmvBrandSettings instance, so changing Visa does not change
        /// MasterCard or the others.
        /// </summary>
        public EmvBrandSettings MasterCard = new EmvBrandSettings();
        public EmvBrandSettings Visa = new EmvBrandSettings();
        public EmvBrandSettings Discover = new EmvBrandSettings();
        public EmvBrandSettings Amex = new EmvBrandSettings();
        public bool ValidateCardTypeConfirmation = true;
        public bool IsPinBypassedAllowed = false;
        public string OnlinePinCapabilityByAid = string.Empty;
        public string TerminalCapabilityForCreditByAid = string.Empty;
    }

    /// <summary>
    /// Marked with Area scope, although each instance is held in the Machine-scoped Emv.
    /// </summary>
    [ConfigurationParameter(Scope = ScopeType.Area)]
    public class EmvBrandSettings
    {
        public bool FallbackEnabled = true;
        /// <summary>
        /// A decimal limit that starts at 0.
        /// </summary>
        public decimal CommonDebitNoCVMLimit = 0;
    }
}
