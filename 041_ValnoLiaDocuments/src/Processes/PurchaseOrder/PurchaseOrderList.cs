/*
 * Keeps a collection of WirelessDocument items and adds lookups by ID and by document number, each
 * a linear scan over the live items, plus an ID check over the deleted list.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using ValnoLia.Document.Base;
using ValnoLia.Document.Base.Core;
using ValnoLia.Document.Base.Validation;
using ValnoLia.Documents.ORMProcessors;

namespace ValnoLia.Documents.Processes.PurchaseOrder
{
	/// <summary>
	/// PO 是 EntityCollection。
	/// </summary>
	[Serializable]
	public sealed class PurchaseOrderList : BusinessListBase<PurchaseOrderList, WirelessDocument>
	{
		/// <summary>
		/// get the 'WirelessDocument' by id
		/// </summary>
		/// <param name="index"></param>
		public WirelessDocument this[System.Guid index]
		{
			// Returns the first document whose ID matches, or null when none does, so callers must
			// check the result.
			get
			{
				foreach (WirelessDocument doc in this.Items)
				{
					if (doc.ID.Equals(index))
						return doc;
				}
				return null;
			}
		}

		public void Remove(System.Guid id)
		{
			foreach (WirelessDocument doc in this.Items)
			{
				if (doc.ID.Equals(id))
				{
					// Returning right after Remove stops the foreach from going on over a
					// collection that was just modified.
					this.Remove(doc);
					return;
				}
			}
		}

		[Browsable(false)]
		public bool IsSaveable
		{
			// An unchanged list reports false even when it is valid.
			get { return IsValid && IsDirty; }
		}

		public bool Contains(Guid id)
		{
			foreach (WirelessDocument doc in this.Items)
			{
				if (doc.ID.Equals(id))
					return true;
			}

			return false;
		}

		/// <summary>
		/// String.Equals compares ordinally, so the number must match exactly, including case.
		/// </summary>
		public bool Contains(string number)
		{
			foreach (WirelessDocument doc in this.Items)
			{
				if (doc.DocumentNumber.Equals(number))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Looks only in DeletedList, not in the live items that Contains(Guid) scans.
		/// </summary>
		public bool ContainsDeleted(Guid id)
		{
			foreach (WirelessDocument doc in this.DeletedList)
			{
				if (doc.ID.Equals(id))
					return true;
			}

			return false;
		}

		private PurchaseOrderList() { }
	}
}
