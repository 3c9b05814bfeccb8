/*
 * Account search body; the lowercase property names serialize as written, and searchMode is "A"
 * unless a caller passes another mode.
 */
namespace ValnoLia.Client.BillPayment.Metro
{
	public class MetroSearchAccountRequest
	{
		public string inputString { get; set; }

		public string searchMode { get; set; }

		public string dealerName { get; set; }

		public MetroSearchAccountRequest(string phone, string name, string mode = "A")
		{
			inputString = phone;
			dealerName = name;
			searchMode = mode;
		}
	}
}
