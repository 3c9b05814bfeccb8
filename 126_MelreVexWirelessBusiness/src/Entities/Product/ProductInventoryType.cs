using System;

namespace MelreVex.Wireless.Business.Entities.Product
{
	/// <summary>
	/// How a catalog product is stocked, in the values of ps_Products.InventoryType (the same
	/// values as MelreVex.Wireless.Business.Dictionaries.InventoryType).
	/// </summary>
	[Serializable]
	public enum ProductInventoryType
	{
		/// <summary>Counted by quantity.</summary>
		Standard = 1,
		/// <summary>Each unit has its own serial number.</summary>
		Serial = 2,
		/// <summary>Not kept in inventory.</summary>
		NonInventory = 3,
		/// <summary>A service (activation, payment, fee).</summary>
		Service = 4
	}
}
