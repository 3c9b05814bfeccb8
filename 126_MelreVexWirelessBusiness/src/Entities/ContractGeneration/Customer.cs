using System;

namespace MelreVex.Wireless.Business.Entities.ContractGeneration
{
	/// <summary>
	/// The customer printed on a generated carrier contract: name (a person's first and last
	/// name, or a business's company name) and the billing address.
	/// </summary>
	[Serializable]
	public class Customer
	{
		public string FirstName { get; set; }

		public string LastName { get; set; }

		/// <summary>Set for a business account ("B"); empty for a person.</summary>
		public string CompanyName { get; set; }

		/// <summary>True for a personal account ("P"), false for a business.</summary>
		public bool IsCustomerTypePersonal { get; set; }

		public string AddressLine1 { get; set; }

		public string AddressLine2 { get; set; }

		public string City { get; set; }

		public string State { get; set; }

		public string Zip { get; set; }
	}
}
