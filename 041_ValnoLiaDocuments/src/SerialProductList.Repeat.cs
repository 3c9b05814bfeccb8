using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

using ValnoLia.Document.Base;
using ValnoLia.Documents.Data;

namespace ValnoLia.Documents
{
	/// <summary>
	/// List of the serial products that belong to a commodity detail
	/// </summary>	
	[Serializable]
	public class SerialProductList : BusinessListBase<SerialProductList, SerialProduct>
	{
		private CommodityWirelessDetail _detail;

		#region Parent property
		/// <summary>
		/// Use this field to update the balance of parent document
		/// </summary>
		[Browsable(false)]
		public CommodityWirelessDetail Detail
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return _detail;
			}
		}
		#endregion

		#region Base methods
		/// <summary>
		/// SerialProduct(GUID id)
		/// </summary>
		/// <value>the child of current item</value>
		public SerialProduct this[Guid id]
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Linear scan over live items only; returns null when nothing matches.
				foreach (SerialProduct item in Items)
				{
					if (item.ID.Equals(id))
					{
						return item;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Remove(GUID id)
		/// </summary>
		public void Remove(Guid id)
		{
			foreach (SerialProduct item in Items)
			{
				if (item.ID.Equals(id))
				{
					// Base Remove moves the child to DeletedList; only the first match is removed.
					this.Remove(item);
					return;
				}
			}
		}
        /// <summary>
        /// SetChildStatus
        /// </summary>
        /// <param name="status">document status</param>
		internal void SetChildStatus(DocumentStatus status)
		{
			foreach (SerialProduct item in this.Items)
			{
				item.ItemStatus = (int)status;
			}
		}


		/// <summary>
		/// Implements IsSaveable
		/// </summary>
		public bool IsSaveable 
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
                // Saveable only when every child is valid and at least one change exists.
                return (IsValid && IsDirty);
			}
		}

		#endregion

		#region Factory methods
		/// <summary>
		/// Creates the new child when AddingNew is raised
		/// </summary>		
		protected override void OnAddingNew(AddingNewEventArgs e)
		{
			base.OnAddingNew(e);
			// New rows are bound to this list's detail, which must be set or the SerialProduct
			// constructor throws.
			SerialProduct item = DocumentFactory.NewSerial(_detail);
			e.NewObject = item;
		}
		#endregion

        #region other method
        /// <summary>
        /// Contains(Guid id)
        /// </summary>        
        public bool Contains(Guid id)
        {
            foreach (SerialProduct z in this.Items)
                if (z.ID.Equals(id))
                    return true;
            return false;
        }

        /// <summary>
        /// ContainsDeleted(Guid id)
        /// </summary>        
        public bool ContainsDeleted(Guid id)
        {
            foreach (SerialProduct z in this.DeletedList)
                if (z.ID.Equals(id))
                    return true;
            return false;
        }
        #endregion 

        /// <summary>
        /// This constructor leaves _detail null, so Detail and new rows depend on the other
        /// constructor.
        /// </summary>
        private SerialProductList()
        {
            this.AllowNew = true;
            this.AllowEdit = true;
            this.AllowRemove = true;
            MarkAsChild();
        }
        /// <summary>
        /// used to create a child node of CommodityWirelessDetail
        /// </summary>
        /// <param name="detail"></param>
        internal SerialProductList(CommodityWirelessDetail detail)
        {
            _detail = detail;
            this.AllowNew = true;
            this.AllowEdit = true;
            this.AllowRemove = true;
            MarkAsChild();
        }
    }
}
