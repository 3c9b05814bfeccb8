using System;

namespace MelreVex.Wireless.Business.StoreTransfer
{
	/// <summary>
	/// A transfer of goods from one store to another (st_Header): the sending and receiving
	/// stores, dates, status and the sent and received lines.
	/// </summary>
	[Serializable]
	public class StoreTransferHeader : BusinessBase.Entity
	{
		static StoreTransferHeader()
		{
			RegisterAssociation(typeof(StoreTransferHeader), "TRANSFER_HEADER-OUT_DETAILS", typeof(StoreTransferOutDetails), "Header");
			RegisterAssociation(typeof(StoreTransferHeader), "TRANSFER_HEADER-IN_DETAILS", typeof(StoreTransferInDetails), "Header");
		}

		private BusinessBase.FLCollection _storeOutDetails;
		private BusinessBase.FLCollection _storeInDetails;

		/// <summary>
		/// A new transfer, with a temporary negative key until the server saves it.
		/// </summary>
		public StoreTransferHeader()
		{
			FastSetValue("ID", MelreVex.Manage.Sequence.Instance.GetNextIDFor(typeof(StoreTransferHeader)));
		}

		public int ID
		{
			get { return EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public string Document_number
		{
			get { return (string)GetValue("Document_number"); }
			set { SetValue("Document_number", value); }
		}

		public string Title
		{
			get { return (string)GetValue("Title"); }
			set { SetValue("Title", value); }
		}

		/// <summary>
		/// The sending store.
		/// </summary>
		public BusinessBase.ForeignKey StoreOut
		{
			get { return (BusinessBase.ForeignKey)GetValue("StoreOut"); }
			set { SetValue("StoreOut", value); }
		}

		/// <summary>
		/// The receiving store.
		/// </summary>
		public BusinessBase.ForeignKey StoreIn
		{
			get { return (BusinessBase.ForeignKey)GetValue("StoreIn"); }
			set { SetValue("StoreIn", value); }
		}

		public string StoreOutName
		{
			get { return (string)GetValue("StoreOutName") ?? string.Empty; }
			set { SetValue("StoreOutName", value); }
		}

		public string StoreInName
		{
			get { return (string)GetValue("StoreInName") ?? string.Empty; }
			set { SetValue("StoreInName", value); }
		}

		/// <summary>
		/// The date the goods were sent (a DateTime), or null/DBNull when not set.
		/// </summary>
		public object DateOut
		{
			get { return GetValue("DateOut"); }
			set { SetValue("DateOut", value); }
		}

		/// <summary>
		/// The date the goods were received (a DateTime), or null/DBNull when not set. In a search
		/// item it is the start of the searched period.
		/// </summary>
		public object DateIn
		{
			get { return GetValue("DateIn"); }
			set { SetValue("DateIn", value); }
		}

		/// <summary>
		/// In a search item, the end of the searched period of <see cref="DateIn"/>.
		/// </summary>
		public object DateIn_To
		{
			get { return GetValue("DateIn_To"); }
			set { SetValue("DateIn_To", value); }
		}

		/// <summary>
		/// The transfer's status, a <see cref="TransferComponentsStatusType"/> value.
		/// </summary>
		public int Status
		{
			get { return EntityValue.As<int>(GetValue("Status")); }
			set
			{
				SetValue("Status", value);
				OnItemChanged("StatusName", StatusName, null);
			}
		}

		/// <summary>
		/// The name of <see cref="Status"/>, as the transfer lists show it.
		/// </summary>
		public string StatusName
		{
			get
			{
				switch ((TransferComponentsStatusType)Status)
				{
					case TransferComponentsStatusType.IN_TRANSIT: return "In-transit";
					case TransferComponentsStatusType.PARTIALLY_RECEIVED: return "Partially Received";
					case TransferComponentsStatusType.CONFIRMED: return "Closed";
					case TransferComponentsStatusType.DISCREPANCE: return "Discrepance";
					default: return Status.ToString();
				}
			}
		}

		/// <summary>
		/// Whether the receiving store confirms what it receives; without it the sent lines count as
		/// received.
		/// </summary>
		public bool IsNeedConfirmation
		{
			get { return EntityValue.As<bool>(GetValue("IsNeedConfirmation")); }
			set { SetValue("IsNeedConfirmation", value); }
		}

		public decimal ShipingCost
		{
			get { return EntityValue.As<decimal>(GetValue("ShipingCost")); }
			set { SetValue("ShipingCost", value); }
		}

		/// <summary>
		/// The sum of the sent lines' amounts.
		/// </summary>
		public decimal OutSubTotal
		{
			get { return SumOf(StoreOutDetails); }
		}

		/// <summary>
		/// The sent lines' amounts plus the shipping cost.
		/// </summary>
		public decimal OutTotal
		{
			get { return OutSubTotal + ShipingCost; }
		}

		/// <summary>
		/// The sum of the received lines' amounts.
		/// </summary>
		public decimal InSubTotal
		{
			get { return SumOf(StoreInDetails); }
		}

		/// <summary>
		/// The received lines' amounts plus the shipping cost.
		/// </summary>
		public decimal InTotal
		{
			get { return InSubTotal + ShipingCost; }
		}

		public int InventoryID
		{
			get { return EntityValue.As<int>(GetValue("InventoryID")); }
			set { SetValue("InventoryID", value); }
		}

		public object CreatedTS
		{
			get { return GetValue("CreatedTS"); }
			set { SetValue("CreatedTS", value); }
		}

		public string CreatedUser
		{
			get { return (string)GetValue("CreatedUser"); }
			set { SetValue("CreatedUser", value); }
		}

		public object ModifiedTS
		{
			get { return GetValue("ModifiedTS"); }
			set { SetValue("ModifiedTS", value); }
		}

		public string ModifiedUser
		{
			get { return (string)GetValue("ModifiedUser"); }
			set { SetValue("ModifiedUser", value); }
		}

		/// <summary>
		/// The sent lines (StoreTransferOutDetails), created empty on first use.
		/// </summary>
		public BusinessBase.FLCollection StoreOutDetails
		{
			get
			{
				if (_storeOutDetails == null)
				{
					_storeOutDetails = new BusinessBase.FLCollection(typeof(StoreTransferOutDetails));
					_storeOutDetails.Owner = this;
				}
				return _storeOutDetails;
			}
		}

		/// <summary>
		/// The received lines (StoreTransferInDetails), created empty on first use.
		/// </summary>
		public BusinessBase.FLCollection StoreInDetails
		{
			get
			{
				if (_storeInDetails == null)
				{
					_storeInDetails = new BusinessBase.FLCollection(typeof(StoreTransferInDetails));
					_storeInDetails.Owner = this;
				}
				return _storeInDetails;
			}
		}

		private static decimal SumOf(BusinessBase.FLCollection details)
		{
			decimal sum = 0m;
			foreach (StoreTransferDetails detail in details)
				sum += detail.ExtededSum;
			return sum;
		}

		public override object Clone()
		{
			StoreTransferHeader copy = (StoreTransferHeader)base.Clone();
			copy._storeOutDetails = null;
			copy._storeInDetails = null;
			return copy;
		}
	}
}
