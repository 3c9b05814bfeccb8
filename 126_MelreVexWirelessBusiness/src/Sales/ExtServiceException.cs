using System;
using System.Runtime.Serialization;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// Thrown when an external service of a sale (bill payment, carrier service) fails to confirm
	/// or cancel its part; the message is shown to the cashier and the sale is undone.
	/// </summary>
	[Serializable]
	public class ExtServiceException : ApplicationException
	{
		public ExtServiceException(string message)
			: base(message)
		{
		}

		public ExtServiceException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		protected ExtServiceException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
