/*
 * Represents one receiving line that extends the commodity detail with a serial product list. Copy
 * takes the received quantity from the source's BackQuantity, and clones the serials when the
 * source is itself a ReceivingDetail. OperationType reports 6 instead of -1 while the owning
 * receiving is combined, and a change of ItemStatusID is passed to the serial list's
 * SetChildStatus. Equality and hashing use the line's own GUID.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using ValnoLia.Document.Base.Core;

namespace ValnoLia.Documents.Processes.PurchaseOrder
{
	/// <summary>
	/// ReceivingDetail is Entity
	/// </summary>
	[Serializable]
	public sealed class ReceivingDetail : CommodityWirelessDetail
	{
		#region Constructor/Destructor

		/// <summary>
		/// Creates an instance of the <see cref="ReceivingDetail"/> type.
		/// </summary>
		private ReceivingDetail()
		{
			// Each instance gets a new GUID, which Equals and GetHashCode use as its identity.
			this._id = Guid.NewGuid();
			
			this.MarkAsChild();		// 设置业务类的实例为 child class 的实例
			this.MarkFull();		// 将业务类的实例设置为complete状态
		}

		/// <summary>
		/// Creates an instance of the <see cref="ReceivingDetail"/> type.
		/// </summary>
		/// <param name="copyFrom"></param>
		private ReceivingDetail(CommodityWirelessDetail copyFrom)
		{
			this._id = Guid.NewGuid();
			// Copy is virtual, so the override below runs here, before the child and full marks
			// are applied.
			this.Copy(copyFrom);

			this.MarkAsChild();		// 设置业务类的实例为 child class 的实例
			this.MarkFull();		// 将业务类的实例设置为complete状态
		}
		#endregion


		#region Business Properties and Methods
		[BrowsableAttribute(false)]
		internal override int OperationType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// A base value of -1 on a line whose document is a combined receiving becomes 6.
				// Every other value, and any line whose document is not a PurchaseOrderReceiving,
				// passes through unchanged.
				int op = base.OperationType;

				PurchaseOrderReceiving rcv = this.WirelessDocument as PurchaseOrderReceiving;
				if (-1 == op && null != rcv && rcv.IsCombine)
					op = 6;

				return op;
			}
		}

		public override bool Copy(WirelessDetail detail)
		{
			// The base class copies the shared fields first. ReceivedQuantity is then replaced by
			// the source's BackQuantity.
			base.Copy(detail);

			if (detail is CommodityWirelessDetail)
			{
				CommodityWirelessDetail opdetail = detail as CommodityWirelessDetail;
				this._receivedQuantity = opdetail.BackQuantity;
			}

			if (detail is ReceivingDetail)
			{
				ReceivingDetail opdetail = detail as ReceivingDetail;
				// Only a ReceivingDetail source has its serial list cloned. From other sources the
				// existing serial list is kept.
				this.m_serialList = opdetail.SerialList.Clone();
			}

			// Always returns true, whatever the base Copy returned.
			return true;
		}

		protected override void OnPropertyChanged(string propertyName)
		{
			base.OnPropertyChanged(propertyName);

			// Only ItemStatusID changes reach the serials, passed on as a DocumentStatus cast of
			// the ID.
			if ("ItemStatusID" == propertyName)
				this.m_serialList.SetChildStatus((DocumentStatus)this.ItemStatusID);
		}

		public override string ToString()
		{
			return "ReceivingDetail/" + this._id.ToString();
		}

		public override bool Equals(object obj)
		{
			ReceivingDetail detail = obj as ReceivingDetail;
			if (null == detail)
				return false;

			return this._id.Equals(detail.ID);
		}

		public override int GetHashCode()
		{
			// The hash is built from the same text as ToString, so lines with equal IDs hash
			// alike.
			return ("ReceivingDetail/" + this._id.ToString()).GetHashCode();
		}

		protected override void AddBusinessRules()
		{
			base.AddBusinessRules();

			// product id minvalue
			this.ValidationRules.AddRule(ValnoLia.Document.Base.Validation.CommonRules.IntegerMinValue,
				new ValnoLia.Document.Base.Validation.CommonRules.IntegerMinValueRuleArgs("ProductID", 0));

			// product quantity minvalue
			this.ValidationRules.AddRule(ValnoLia.Document.Base.Validation.CommonRules.IntegerMinValue,
				new ValnoLia.Document.Base.Validation.CommonRules.IntegerMinValueRuleArgs("Quantity", 0));
		}
		#endregion


		#region Factory Methods

		/// <summary>
		/// Factory method
		/// </summary>
		public static ReceivingDetail NewReceivingDetail()
		{
			return new ReceivingDetail();
		}

		/// <summary>
		/// Factory method
		/// </summary>
		/// <param name="copyFrom"></param>
		public static ReceivingDetail NewReceivingDetail(CommodityWirelessDetail copyFrom)
		{
			return new ReceivingDetail(copyFrom);
		}
		#endregion
	}
}
