using System;

using ValnoLia.Document.Base.Core;

namespace ValnoLia.Documents.Processes.PurchaseOrder
{
	/// <summary>
	/// OrderingDetail is Entity
	/// </summary>
	[Serializable]
	public sealed class OrderingDetail : CommodityWirelessDetail
	{
		#region Constructor/Destructor
		/// <summary>
		/// Creates an instance of the <see cref="OrderingDetail"/> type.
		/// </summary>
		private OrderingDetail()
		{
			// Equals and GetHashCode rely on this per-instance id.
			this._id = Guid.NewGuid();

			this.MarkAsChild();	// 设置业务类的实例为 child class 的实例
			this.MarkFull();	// 将业务类的实例设置为complete状态
		}

		/// <summary>
		/// Creates an instance of the <see cref="OrderingDetail"/> type.
		/// </summary>
		/// <param name="copyFrom"></param>
		private OrderingDetail(CommodityWirelessDetail copyFrom)
		{
			this._id = Guid.NewGuid();
			// Copy runs after the new id is assigned, so the copy gets its own identity.
			this.Copy(copyFrom);

			this.MarkAsChild();	// 设置业务类的实例为 child class 的实例
			this.MarkFull();	// 将业务类的实例设置为complete状态
		}
		#endregion


		#region Business Properties and Methods
		public override string ToString()
		{
			return "OrderingDetail/" + this._id.ToString();
		}

		public override bool Equals(object obj)
		{
			OrderingDetail detail = obj as OrderingDetail;
			if (null == detail)
				return false;

			// Equality goes by id alone; two details for the same product and quantity are still
			// different.
			return this._id.Equals(detail.ID);
		}

		public override int GetHashCode()
		{
			return ("OrderingDetail/" + this._id.ToString()).GetHashCode();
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
		public static OrderingDetail NewOrderingDetail()
		{
			return new OrderingDetail();
		}

		/// <summary>
		/// Factory method
		/// </summary>
		/// <param name="copyFrom"></param>
		public static OrderingDetail NewOrderingDetail(CommodityWirelessDetail copyFrom)
		{
			return new OrderingDetail(copyFrom);
		}
		#endregion
	}
}
