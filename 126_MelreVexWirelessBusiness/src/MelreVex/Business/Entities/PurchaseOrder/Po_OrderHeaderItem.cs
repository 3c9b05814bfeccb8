using System;
using MelreVex.Wireless.Business;

namespace MelreVex.Business.Entities.PurchaseOrder
{
	/// <summary>
	/// A purchase order (po_OrderHeader), with the receivings made against it.
	/// </summary>
	[Serializable]
	public class Po_OrderHeaderItem : BusinessBase.Entity
	{
		static Po_OrderHeaderItem()
		{
			RegisterAssociation(typeof(Po_OrderHeaderItem), "PO_HEADER-PO_RECEIVING_HEADER", typeof(In_ReceivingHeaderItem), "OrderHeader");
		}

		private BusinessBase.FLCollection _receivingHeaders;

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

		/// <summary>
		/// The order's date (a DateTime), or null/DBNull when not set.
		/// </summary>
		public object Document_date
		{
			get { return GetValue("Document_date"); }
			set { SetValue("Document_date", value); }
		}

		public string Title
		{
			get { return (string)GetValue("Title"); }
			set { SetValue("Title", value); }
		}

		/// <summary>
		/// The name of the order's status, as loaded with the order.
		/// </summary>
		public string StatusName
		{
			get { return (string)GetValue("StatusName"); }
			set { SetValue("StatusName", value); }
		}

		/// <summary>
		/// The name of the store the order is for.
		/// </summary>
		public string Store
		{
			get { return (string)GetValue("Store"); }
			set { SetValue("Store", value); }
		}

		public int Vendor_ID
		{
			get { return EntityValue.As<int>(GetValue("Vendor_ID")); }
			set { SetValue("Vendor_ID", value); }
		}

		public string VendorName
		{
			get { return (string)GetValue("VendorName"); }
			set { SetValue("VendorName", value); }
		}

		/// <summary>
		/// The receivings of the order (In_ReceivingHeaderItem), created empty on first use. A
		/// change to a receiving marks the order changed, so that it goes with the next save.
		/// </summary>
		public BusinessBase.FLCollection ReceivingHeaders
		{
			get
			{
				if (_receivingHeaders == null)
				{
					_receivingHeaders = new BusinessBase.FLCollection(typeof(In_ReceivingHeaderItem));
					_receivingHeaders.Owner = this;
					_receivingHeaders.ItemChanged += new BusinessBase.EntityChangedEventHandler(ReceivingHeaders_ItemChanged);
				}
				return _receivingHeaders;
			}
		}

		// No public state setter exists: a value of its own marks the order Modified, and
		// accepting or rolling back the changes clears it again.
		private void ReceivingHeaders_ItemChanged(BusinessBase.Entity sender, string valueName, object newValue, object oldValue)
		{
			// a receiving rolled back to its loaded values (its state None) changes nothing to save
			if (sender.ItemState != BusinessBase.ItemStateEnum.None)
				SetValue("ReceivingsChanged", true);
		}

		public override object Clone()
		{
			Po_OrderHeaderItem copy = (Po_OrderHeaderItem)base.Clone();
			copy._receivingHeaders = null;
			return copy;
		}
	}
}
