using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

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
			this.ListChanged += new ListChangedEventHandler(SaleItemCollection_ListChanged);
		}

		/// <summary>
		/// Raised after the taxes of one of the lines changed.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler TaxListChanged;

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
		/// Listens to the taxes of each line that comes in; a line that leaves is disposed, which
		/// drops the listener.
		/// </summary>
		private void SaleItemCollection_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType != ListChangedType.ItemAdded && e.ListChangedType != ListChangedType.ItemChanged)
				return;
			if (e.NewIndex < 0 || e.NewIndex >= Count)
				return;
			SaleItem item = this[e.NewIndex];
			item.TaxListChanged -= new EventHandler(SaleItem_TaxListChanged);
			item.TaxListChanged += new EventHandler(SaleItem_TaxListChanged);
		}

		private void SaleItem_TaxListChanged(object sender, EventArgs e)
		{
			EventHandler handler = this.TaxListChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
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
