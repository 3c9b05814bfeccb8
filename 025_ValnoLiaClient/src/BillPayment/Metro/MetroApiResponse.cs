/*
 * Outcome of a Metro REST call: body on success, else code and message.
 */
namespace ValnoLia.Client.BillPayment.Metro
{
	public class MetroApiResponse
	{
		public string Data { get; set; }

		public int ResponseCode { get; set; }


		public string ErrorMessage { get; set; }
	}
}
