using System;

namespace ValnoLia.Common.Enums
{
	/// <summary>
	/// The billing system of a customer account (CustomerBillingTypesID of the customer).
	/// </summary>
	[Serializable]
	public enum CustomerBillingType
	{
		/// <summary>The store's own billing.</summary>
		Standard = 1,
		/// <summary>Billed through the store's private-label program.</summary>
		PrivateLabel = 2,
		/// <summary>Billed through QUAVONIX.</summary>
		QUAVONIX = 3,
		/// <summary>Billed through QUAVONIX under the private label.</summary>
		QUAVONIXPrivateLabel = 4,
		/// <summary>The sale is billed to the account's master invoice (BTA).</summary>
		AddToTheMasterInvoice = 5
	}

	/// <summary>
	/// The billing of a business account's sales, in the values of <see cref="CustomerBillingType"/>.
	/// </summary>
	[Serializable]
	public enum BillingType
	{
		/// <summary>The sale is billed to the account's master invoice (BTA).</summary>
		AddToTheMasterInvoice = CustomerBillingType.AddToTheMasterInvoice
	}
}
