using System;
using System.IO;
using System.Xml.Serialization;

namespace ValnoLia.Contract.ActivatedPhone
{
	/// <summary>
	/// The search for activated phone prices: one carrier and the IDs of the markets, plans, plan
	/// groups, contract terms and types, products and locations chosen (each a list as the
	/// screen's selectors give it), and the monthly fee range.
	/// </summary>
	[Serializable]
	public class ActivatedPhoneFilter
	{
		public int CarrierID { get; set; }

		public string MarketsID { get; set; }

		public string ServicePlansID { get; set; }

		public string PlanGroupsID { get; set; }

		public string ContractTermsID { get; set; }

		public string ContractTypesID { get; set; }

		public string ProductsID { get; set; }

		public string LocationsID { get; set; }

		public decimal MonthlyFeeFrom { get; set; }

		public decimal MonthlyFeeTo { get; set; }

		/// <summary>
		/// The filter as the XML document the service reads.
		/// </summary>
		public string Convert2XmlSchema()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(ActivatedPhoneFilter));
			using (StringWriter writer = new StringWriter())
			{
				serializer.Serialize(writer, this);
				return writer.ToString();
			}
		}
	}
}
