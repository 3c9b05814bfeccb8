/*
 * Machine-scoped financing settings for profit, carrier, products, parameters, POS unit price, tax
 * collector and installments. The nested classes hold the string constants for the tax collector,
 * parameter name and unit price choices.
 */
using cfg.core;

namespace wireless.configuration
{
	/// <summary>
	/// <----Financing------>
	/// </summary>
	[ConfigurationParameter(Scope = ScopeType.Machine)]
	public class Financing
	{
		public bool CalculateAsProfit = false;
		public bool DoNotUpdateDeviceDescr = false;
		public int Carrier = 0;
		public string SuggestedProduct = string.Empty;
        /// <summary>
        /// ParameterName, ParameterValues and POSUnitPrice have no initializer, so they start as
        /// null, while most other strings here start empty.
        /// </summary>
        public string ParameterName;
		public string ParameterValues;
		public string ServiceProduct = string.Empty;
		public string POSUnitPrice;
		public string TaxCollector = "";
		/// <summary>
		/// Numeric values such as FinancingCriteria and InitialInstallment are kept as strings, so
		/// readers must parse them.
		/// </summary>
		public string FinancingCriteria = "0";
        public int CalculatedInstallment = 0;
        public decimal InitialInstallmentValue = 0;
        public string InitialInstallment = "0";
        public int CustomPaymentType = 0;

		/// <summary>
		/// Display strings for who collects tax; TaxCollector itself starts empty, which matches
		/// none of them.
		/// </summary>
		public class TaxCollectors
		{
			public const string Dealer = "Dealer";
			public const string DealerMSRP = "Dealer (based on MSRP)";
			public const string Carrier = "Carrier";
		}

		public class ParameterNames
		{
			public const string ServicePlan = "Service Plan";
			public const string PlanOption = "Plan Option";
			public const string ContractType = "Contract Type";
		}

		public class POSUnitPriceValues
		{
			public const string UPRP = "Retail Price";
			public const string UPZ = "$0.00";
			/// <summary>
			/// The _TEXT constants equal their values, so the shown text and the stored value are
			/// the same.
			/// </summary>
			public const string UPRP_TEXT = UPRP;
			public const string UPZ_TEXT = UPZ;
		}
	}
}
