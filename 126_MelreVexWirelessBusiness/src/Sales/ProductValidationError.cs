using System;
using System.Runtime.Serialization;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// Thrown by <see cref="SaleItem.CheckValidateSaleItem"/> when a sale line breaks a rule of its
	/// product (price limits, discount, quantity); the message tells the cashier which.
	/// </summary>
	[Serializable]
	public class ProductValidationError : ApplicationException
	{
		public ProductValidationError(string message)
			: base(message)
		{
		}

		protected ProductValidationError(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
