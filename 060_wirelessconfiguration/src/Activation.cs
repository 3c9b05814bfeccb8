/*
 * Machine-scoped activation settings, together with the string values and display wordings for
 * what happens when no dealer code is chosen.
 */
using cfg.core;

namespace wireless.configuration
{
    /// <summary>
    /// <----OuterActivation------>
    /// </summary>
    [ConfigurationParameter(Scope = ScopeType.Machine)]
    public class Activation
    {
        public bool ImportTMOAutomatically = false;
		/// <summary>
		/// Holds one of the three value strings from SelectedDealerCode, not an enum, so
		/// comparisons must use those constants exactly; the default lets the activation proceed.
		/// </summary>
		public string SelectDealerCode = SelectedDealerCode.AllowIfNotSelect;
        public bool AllowCancelledExchange = true;

		public class SelectedDealerCode
		{
			public const string AllowIfNotSelect = "Allow if not select";
			public const string WarmIfNotSelected = "Warm if not selected";
			public const string DoNotAllowIfNotSelected = "Do not allow if not selected";
			/// <summary>
			/// Each _TEXT constant is the longer wording that pairs with the value constant of the
			/// same base name.
			/// </summary>
			public const string AllowIfNotSelect_TEXT = "Allow to process activation if dealer code is not selected";
			public const string WarmIfNotSelected_TEXT = "Warn if dealer code is not selected";
			public const string DoNotAllowIfNotSelected_TEXT = "Do not allow to process activation if dealer code is not selected";
		}
	}
}
