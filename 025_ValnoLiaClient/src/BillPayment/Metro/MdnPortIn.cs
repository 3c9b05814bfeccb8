/*
 * One phone entry serialized inside the port-in request's phone list.
 */
namespace ValnoLia.Client.BillPayment.Metro
{
	public class MdnPortIn
	{
		public string phone { get; set; }
	}
}
