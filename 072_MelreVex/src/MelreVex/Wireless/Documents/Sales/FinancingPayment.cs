/*
 * Holds the values of one financing payment in plain get and set properties, with no checks or
 * other logic.
 */
namespace MelreVex.Wireless.Documents.Sales {
	/// <summary>
	/// Summary description for FinancingPayment.
	/// </summary>
	public class FinancingPayment {
		/// <summary>
		/// Each field keeps its type's default of 0, 0m or null until its property is set.
		/// </summary>
		private int _financingProductId;
		private string _quavonixId;
		private decimal _installment;
		private int _customPaymentType;
		private int _programID;

		public FinancingPayment() {
		}

		public int FinancingProductID {
			get{ return _financingProductId; }
			set{ _financingProductId = value; }
		}
		public string QUAVONIXId {
			get{ return _quavonixId; }
			set{ _quavonixId = value; }
		}
		public decimal Installment {
			get { return _installment; }
			set { _installment = value; }
		}
		public int CustomPaymentType {
			get { return _customPaymentType; }
			set { _customPaymentType = value; }
		}
		public int ProgramID {
			get { return _programID; }
			set { _programID = value; }
		}
	}
}
