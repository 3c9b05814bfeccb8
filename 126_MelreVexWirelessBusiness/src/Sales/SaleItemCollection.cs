using System;
using System.Collections;
using System.Collections.Generic;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// The lines of a receipt: a bindable list of <see cref="SaleItem"/>.
	/// </summary>
	[Serializable]
	public class SaleItemCollection : BusinessEntityCollection, IEnumerable<SaleItem>
	{
		public SaleItemCollection()
			: base(typeof(SaleItem))
		{
		}

		/// <summary>
		/// The line at the index.
		/// </summary>
		public SaleItem this[int index]
		{
			get { return (SaleItem)((IList)this)[index]; }
			set { ((IList)this)[index] = value; }
		}

		/// <summary>
		/// Adds a line at the end and returns its index.
		/// </summary>
		public int Add(SaleItem item)
		{
			return ((IList)this).Add(item);
		}

		public void Insert(int index, SaleItem item)
		{
			((IList)this).Insert(index, item);
		}

		public void Remove(SaleItem item)
		{
			((IList)this).Remove(item);
		}

		public bool Contains(SaleItem item)
		{
			return ((IList)this).Contains(item);
		}

		public int IndexOf(SaleItem item)
		{
			return ((IList)this).IndexOf(item);
		}

		/// <summary>
		/// Walks the lines in order.
		/// </summary>
		public new IEnumerator<SaleItem> GetEnumerator()
		{
			foreach (SaleItem item in (IEnumerable)this)
				yield return item;
		}
	}
}
