using System;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// The receipt the cash register fills: its sale lines.
	/// </summary>
	[Serializable]
	public partial class Receipt : BusinessEntity
	{
		private SaleItemCollection _saleItems;

		public Receipt()
		{
			_saleItems = new SaleItemCollection();
		}

		/// <summary>
		/// The lines of the receipt.
		/// </summary>
		public SaleItemCollection SaleItems
		{
			get { return _saleItems; }
		}

		/// <summary>
		/// A copy with copies of the lines.
		/// </summary>
		public override object Clone()
		{
			Receipt copy = (Receipt)base.Clone();
			copy._saleItems = (SaleItemCollection)((ICloneable)_saleItems).Clone();
			return copy;
		}

		public override void Dispose()
		{
			_saleItems.Clear();
			base.Dispose();
		}
	}
}
