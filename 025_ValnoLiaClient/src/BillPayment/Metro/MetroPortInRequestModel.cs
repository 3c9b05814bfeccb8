/*
 * Port-in request body; new MetroPortInRequestModel(p) serializes as a one-item MdnListPortIn list
 * holding phone p.
 */
using System.Collections.Generic;

namespace ValnoLia.Client.BillPayment.Metro
{
	public class MetroPortInRequestModel
	{
		public List<MdnPortIn> MdnListPortIn { get; set; }

		public MetroPortInRequestModel(string phone)
		{
			MdnListPortIn = new List<MdnPortIn>();
			MdnPortIn mdnPortIn = new MdnPortIn
			{
				phone = phone
			};
			MdnListPortIn.Add(mdnPortIn);
		}
	}
}
