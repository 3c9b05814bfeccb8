namespace MelreVex.Wireless.Client.Sales
{
	/// <summary>
	/// This class stores references to the specific types of product that we have in the system.
	/// </summary>
	/// 
	/// <remarks>
	/// The CashRegister calculates different prices/taxes for depending upon producttype.  For example, a product for
	/// which activation is required is priced differently than if this product were a non activated one.
	/// </remarks>
	public class CashRegisterProductType
	{
		/// <summary>
		/// Activation productType
		/// </summary>
		public const string Activation = "ACT";

        /// <summary>
        ///  Bill Payment System Category
        /// </summary>
        public const int BillPaymentSystemCategory = 11;
        
        /// <summary>
        /// Biller Payment Charge ProductID
        /// </summary>
        public const int BillerPaymentChargeProductID = 998;
        
        /// <summary>
        /// Biller Payment Service ProductID
        /// </summary>
        public const int BillerPaymentProductID = 996;

        /// <summary>
        /// Boost Category ProductID
        /// </summary>
        public const int BoostProductSystemCategory = 12;
                
        /// <summary>
        /// CreditCardPayment Charge ProductID
        /// </summary>
        public const int CreditCardPaymentChargeProductID = 999;
        
        /// <summary>
        /// CreditCard Payment Service ProductID
        /// </summary>
        public const int CreditCardPaymentProductID = 997;

        /// <summary>
        /// Deposit Product ProductID
        /// </summary>
        public const int DepositProductID = 995;

        /// <summary>
        /// Special products used for downpayments.
        /// </summary>
        public const int DownPaymentProductID = 967;
		
		/// <summary>
		/// Special products used for downpayments.
		/// </summary>
		public const string DownPaymentProductType = "PRD";

        /// <summary>
		/// Product productType
		/// </summary>
        public const string Product = "PRD";

		/// <summary>
		/// Prepaid Airtime productType
		/// </summary>
		public const string ePin = "EPN";
	}
}
