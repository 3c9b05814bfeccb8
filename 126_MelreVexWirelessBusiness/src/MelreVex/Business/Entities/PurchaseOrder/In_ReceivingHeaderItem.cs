using System;
using MelreVex.Wireless.Business;

namespace MelreVex.Business.Entities.PurchaseOrder
{
	/// <summary>
	/// A receiving of goods against a purchase order (in_ReceivingHeader), with its lines.
	/// </summary>
	[Serializable]
	public class In_ReceivingHeaderItem : BusinessBase.Entity
	{
		static In_ReceivingHeaderItem()
		{
			RegisterAssociation(typeof(In_ReceivingHeaderItem), "PO_RECEIVENG_HEADER-PO_RECEIVING_DETAILS", typeof(In_ReceivingDetailsItem), "ReceivingHeader");
		}

		private BusinessBase.FLCollection _receivingDetails;

		public int ID
		{
			get { return EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		/// <summary>
		/// The purchase order received.
		/// </summary>
		public BusinessBase.ForeignKey OrderHeader
		{
			get { return (BusinessBase.ForeignKey)GetValue("OrderHeader"); }
			set { SetValue("OrderHeader", value); }
		}

		/// <summary>
		/// Whether the receiving was voided; a voided receiving is read-only.
		/// </summary>
		public bool IsVoided
		{
			get { return EntityValue.As<bool>(GetValue("IsVoided")); }
			set { SetValue("IsVoided", value); }
		}

		/// <summary>
		/// The receiving's status as the history lists show it.
		/// </summary>
		public string Status
		{
			get { return (string)GetValue("Status"); }
			set { SetValue("Status", value); }
		}

		public string Reference_number
		{
			get { return (string)GetValue("Reference_number"); }
			set { SetValue("Reference_number", value); }
		}

		public string Invoice_Number
		{
			get { return (string)GetValue("Invoice_Number"); }
			set { SetValue("Invoice_Number", value); }
		}

		/// <summary>
		/// The date the goods were received (a DateTime), or null/DBNull when not set.
		/// </summary>
		public object Receiving_date
		{
			get { return GetValue("Receiving_date"); }
			set { SetValue("Receiving_date", value); }
		}

		/// <summary>
		/// The user name of who accepted the goods.
		/// </summary>
		public string Receiving_accepted_by_user
		{
			get { return (string)GetValue("Receiving_accepted_by_user"); }
			set { SetValue("Receiving_accepted_by_user", value); }
		}

		public string Notes
		{
			get { return (string)GetValue("Notes"); }
			set { SetValue("Notes", value); }
		}

		/// <summary>
		/// The lines of the receiving (In_ReceivingDetailsItem), created empty on first use. A
		/// change to a line marks the receiving changed, so that it goes with the next save.
		/// </summary>
		public BusinessBase.FLCollection ReceivingDetails
		{
			get
			{
				if (_receivingDetails == null)
				{
					_receivingDetails = new BusinessBase.FLCollection(typeof(In_ReceivingDetailsItem));
					_receivingDetails.Owner = this;
					_receivingDetails.ItemChanged += new BusinessBase.EntityChangedEventHandler(ReceivingDetails_ItemChanged);
				}
				return _receivingDetails;
			}
		}

		// No public state setter exists: a value of its own marks the receiving Modified, and
		// accepting or rolling back the changes clears it again.
		private void ReceivingDetails_ItemChanged(BusinessBase.Entity sender, string valueName, object newValue, object oldValue)
		{
			// a line rolled back to its loaded values (its state None) changes nothing to save
			if (sender.ItemState != BusinessBase.ItemStateEnum.None)
				SetValue("DetailsChanged", true);
		}

		public override object Clone()
		{
			In_ReceivingHeaderItem copy = (In_ReceivingHeaderItem)base.Clone();
			copy._receivingDetails = null;
			return copy;
		}
	}
}
