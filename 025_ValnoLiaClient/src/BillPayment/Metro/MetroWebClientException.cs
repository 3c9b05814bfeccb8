/*
 * Exception carrying a numeric ErrorCode and the responding URL, which MetroEdgeUtilities copies
 * into MetroApiResponse codes.
 */
using System;

namespace ValnoLia.Client.BillPayment.Metro
{
	public class MetroWebClientException : Exception
	{
		public int ErrorCode { get; set; }


		public string Url { get; set; }


		public MetroWebClientException(int errorCode, string message, string url = null)
			: base(message)
		{
			ErrorCode = errorCode;
			Url = url;
		}
	}
}
