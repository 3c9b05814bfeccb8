/*
 * Settings that MetroEdgeUtilities deserializes from JSON: certificate name, portal URL, Basic
 * auth value, phone and user sent in requests, and search fields.
 */
namespace ValnoLia.Client.BillPayment.Metro
{
	public class MetroAuthorizationDetails
	{
		public string Username { get; set; }

		public string Password { get; set; }

		public string Userphone { get; set; }

		public string Serial { get; set; }

		public string AccountNumber { get; set; }

		public string Certificatename { get; set; }

		public string PortalUrl { get; set; }

		public string Header { get; set; }

		public string SearchType { get; set; }

		public string SearchValue { get; set; }

	}
}
