using System;

namespace MelreVex.Wireless.Business.Dictionaries
{
	/// <summary>
	/// How a product is stocked; the values are those of ps_Products.InventoryType.
	/// </summary>
	[Serializable]
	public enum InventoryType
	{
		/// <summary>Not known (not read from the catalog).</summary>
		Unknown = 0,
		Undefined = Unknown,
		/// <summary>Counted by quantity.</summary>
		Stock = 1,
		/// <summary>Names the register and wizards use for <see cref="Stock"/>.</summary>
		Regular = Stock,
		UnitControl = Stock,
		NonServices = Stock,
		IT_LOCATION_BASED = Stock,
		AttributeBasedInventory = Stock,
		/// <summary>The accounting screens' name for <see cref="Stock"/>.</summary>
		Inventory = Stock,
		/// <summary>Each unit has its own serial number.</summary>
		Serializable = 2,
		/// <summary>The same as <see cref="Serializable"/>.</summary>
		Serialized = Serializable,
		/// <summary>A unit with one serial (a SIM card, a device); the same as <see cref="Serializable"/>.</summary>
		SingleSerialItem = Serializable,
		/// <summary>The sale needs the serial of the unit; the same as <see cref="Serializable"/>.</summary>
		SerialRequired = Serializable,
		/// <summary>Names the register and wizards use for <see cref="Serializable"/> (units sold first in, first out by serial).</summary>
		Serial = Serializable,
		SerializedItem = Serializable,
		SerializedInventory = Serializable,
		FIFO = Serializable,
		/// <summary>The accounting screens' name for <see cref="Serializable"/> (stocked finished goods).</summary>
		FinishGood = Serializable,
		/// <summary>Not kept in inventory.</summary>
		NonInventory = 3,
		/// <summary>A service (activation, payment, fee).</summary>
		Service = 4,
		/// <summary>A device taken back and sold again as new or used (a trade-in exchange).</summary>
		NewUsed = 5
	}
}
