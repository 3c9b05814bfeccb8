using System;
using System.IO;
using System.Xml.Serialization;

namespace ValnoLia.Contract.ActivatedPhone
{
	/// <summary>
	/// The search for the stores of a carrier's markets and plans (each a list of IDs as the
	/// screen's selectors give it).
	/// </summary>
	[Serializable]
	public class StoreFilter
	{
		public int CarrierID { get; set; }

		public string MarketsID { get; set; }

		public string ServicePlansID { get; set; }

		/// <summary>
		/// The filter as the XML document the service reads.
		/// </summary>
		public string Convert2XmlSchema()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(StoreFilter));
			using (StringWriter writer = new StringWriter())
			{
				serializer.Serialize(writer, this);
				return writer.ToString();
			}
		}
	}
}
