/*
 * Bindable list of FieldMapValueCommission entries that can take over another list's contents.
 */
using System;
using System.ComponentModel;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	public class FieldMapValueCommissionCollection : BindingList<FieldMapValueCommission>
	{
        /// <summary>
        /// A null source throws before anything is cleared, so this list is left unchanged.
        /// Otherwise the list is emptied and refilled with the same item objects, not copies.
        /// </summary>
        public void Copy(FieldMapValueCommissionCollection collection)
        {
            if(collection == null)
                throw new ArgumentNullException("source collection is null");
            this.ClearItems();
            foreach (var item in collection)
            {
                this.Add(item);
            }
        }
	}
}
