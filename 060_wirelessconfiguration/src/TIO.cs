/*
 * Machine-scoped service switches, fifty boolean fields numbered 00 through 49, each false by
 * default. The numbers always have two digits, so code that builds a name from an index must pad
 * it; for example, index 5 gives TIOService_05. Unlike CreditChecks, which goes up to 50, this set
 * ends at 49.
 */
using cfg.core;

namespace wireless.configuration
{
	/// <summary>
	/// <----TIOServicesStruct------>
	/// </summary>
	[ConfigurationParameter(Scope = ScopeType.Machine)]
	public class TIO
	{
		/// <summary>
		/// The first flag, index 00; every flag in the set starts false.
		/// </summary>
		public bool TIOService_00 = false;
		public bool TIOService_01 = false;
		public bool TIOService_02 = false;
		public bool TIOService_03 = false;
		public bool TIOService_04 = false;
		public bool TIOService_05 = false;
		public bool TIOService_06 = false;
		public bool TIOService_07 = false;
		public bool TIOService_08 = false;
		public bool TIOService_09 = false;
		public bool TIOService_10 = false;
		public bool TIOService_11 = false;
		public bool TIOService_12 = false;
		public bool TIOService_13 = false;
		public bool TIOService_14 = false;
		public bool TIOService_15 = false;
		public bool TIOService_16 = false;
		public bool TIOService_17 = false;
		public bool TIOService_18 = false;
		public bool TIOService_19 = false;
		public bool TIOService_20 = false;
		public bool TIOService_21 = false;
		public bool TIOService_22 = false;
		public bool TIOService_23 = false;
		public bool TIOService_24 = false;
		public bool TIOService_25 = false;
		public bool TIOService_26 = false;
		public bool TIOService_27 = false;
		public bool TIOService_28 = false;
		public bool TIOService_29 = false;
		public bool TIOService_30 = false;
		public bool TIOService_31 = false;
		public bool TIOService_32 = false;
		public bool TIOService_33 = false;
		public bool TIOService_34 = false;
		public bool TIOService_35 = false;
		public bool TIOService_36 = false;
		public bool TIOService_37 = false;
		public bool TIOService_38 = false;
		public bool TIOService_39 = false;
		public bool TIOService_40 = false;
		public bool TIOService_41 = false;
		public bool TIOService_42 = false;
		public bool TIOService_43 = false;
		public bool TIOService_44 = false;
		public bool TIOService_45 = false;
		public bool TIOService_46 = false;
		public bool TIOService_47 = false;
		public bool TIOService_48 = false;
		/// <summary>
		/// The last flag is 49, so an index of 50 or more matches no field.
		/// </summary>
		public bool TIOService_49 = false;

    }
}
