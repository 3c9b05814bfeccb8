using System;

namespace MelreVex.Wireless.Business.StoreTransfer
{
	/// <summary>
	/// A serial on a store transfer line. A device and its linked SIM are tied through
	/// <see cref="GuidID"/> and <see cref="GuidLinkedID"/>.
	/// </summary>
	[Serializable]
	public abstract class DetailsSerialStock : BusinessBase.Entity
	{
		public int ID
		{
			get { return EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		/// <summary>
		/// The serial's key, as the service identifies a saved serial by.
		/// </summary>
		public int GetKeyValue()
		{
			return ID;
		}

		/// <summary>
		/// The transfer line the serial belongs to.
		/// </summary>
		public BusinessBase.ForeignKey Detail
		{
			get { return (BusinessBase.ForeignKey)GetValue("Detail"); }
			set { SetValue("Detail", value); }
		}

		/// <summary>
		/// The serial number.
		/// </summary>
		public string Serial1
		{
			get { return (string)GetValue("Serial1") ?? string.Empty; }
			set { SetValue("Serial1", value); }
		}

		/// <summary>
		/// The product of the serial.
		/// </summary>
		public int ProductID
		{
			get { return EntityValue.As<int>(GetValue("ProductID")); }
			set { SetValue("ProductID", value); }
		}

		/// <summary>
		/// The serial's own identity (a Guid), or null when it has none.
		/// </summary>
		public object GuidID
		{
			get { return GetValue("GuidID"); }
			set { SetValue("GuidID", value); }
		}

		/// <summary>
		/// The identity (a Guid) of the serial this one is linked to, or null.
		/// </summary>
		public object GuidLinkedID
		{
			get { return GetValue("GuidLinkedID"); }
			set { SetValue("GuidLinkedID", value); }
		}

		/// <summary>
		/// The inventory status code of the serial, as loaded ("O" for a serial no longer in stock).
		/// </summary>
		public string InventoryStatus
		{
			get { return (string)GetValue("InventoryStatus"); }
			set { SetValue("InventoryStatus", value); }
		}

		/// <summary>
		/// The inventory status of the serial, as loaded.
		/// </summary>
		public string StatusName
		{
			get { return (string)GetValue("StatusName"); }
			set { SetValue("StatusName", value); }
		}
	}

	/// <summary>
	/// A serial sent on a transfer line (st_OutDetails_SerialStock).
	/// </summary>
	[Serializable]
	public class OutDetails_SerialStock : DetailsSerialStock
	{
	}

	/// <summary>
	/// A serial received on a transfer line (st_InDetails_SerialStock).
	/// </summary>
	[Serializable]
	public class InDetails_SerialStock : DetailsSerialStock
	{
		public InDetails_SerialStock()
		{
		}

		/// <summary>
		/// A received serial with its identity (<see cref="DetailsSerialStock.GuidID"/>).
		/// </summary>
		public InDetails_SerialStock(Guid guidID)
		{
			if (guidID != Guid.Empty)
				GuidID = guidID;
		}

		/// <summary>
		/// Whether the serial was received without having been sent (a bool), or DBNull when the
		/// server did not say.
		/// </summary>
		public object IsNotSending
		{
			get { return GetValue("IsNotSending") ?? DBNull.Value; }
			set { SetValue("IsNotSending", value); }
		}
	}
}
