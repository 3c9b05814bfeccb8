/*
 * Area-scoped document settings for store transfer receiving, approvals for purchase orders,
 * returns to vendor and transfers, descriptions, shipping and serials.
 */
using cfg.core;

namespace wireless.configuration
{
    /// <summary>
    /// <----Documents------>
    /// </summary>
    [ConfigurationParameter(Scope = ScopeType.Area)]
    public class Documents
    {
		/// <summary>
		/// An integer setting whose meaning for each value is not defined here.
		/// </summary>
		public int STReceivingSettings = 0;
		public bool POApproving = true;
		public bool RTVApproving = true;
		public bool FullDescription = true;
		public bool AllowShipToAnotherVendor = true;
        public bool STApproving = true;
        public bool DublSerials = true;
    }
}
