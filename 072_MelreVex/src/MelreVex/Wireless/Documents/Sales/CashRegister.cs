/*
 * Holds string keys for lookup parameters and the four sales transaction type names; the class
 * keeps no state of its own.
 */
namespace MelreVex.Wireless.Documents.Sales
{
	public class CashRegister
	{
		public const string Lookup_CostEvaluationMethod = "CostEvaluationMethod";
		public const string Lookup_IsOnlyInStokItem = "IsOnlyInStokItem";
		public const string Lookup_CustomerId = "CustomerId";
		public const string Lookup_LookupString = "LookupString";
		public const string Lookup_SystemCategory = "SystemCategory";
		public const string Lookup_StoreID = "StoreID";



		public CashRegister()
		{

		}

		/// <summary>
		/// These are static fields read from wscommon.Consts.TransactionTypes, not compile-time
		/// constants, so they cannot appear as switch case labels.
		/// </summary>
		public static string SALE = wscommon.Consts.TransactionTypes.Sale;
		public static string RETURN = wscommon.Consts.TransactionTypes.Return;
		public static string EXCHANGE = wscommon.Consts.TransactionTypes.Exchange;
		public static string REFUND = wscommon.Consts.TransactionTypes.Refund;
	}
}
