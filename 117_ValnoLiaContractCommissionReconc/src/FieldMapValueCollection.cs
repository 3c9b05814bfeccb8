/*
 * Bindable list of FieldMapValue entries, plus a current selection and a lookup by Id.
 */
using System;
using System.ComponentModel;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	public class FieldMapValueCollection : BindingList<FieldMapValue>
	{
		/// <summary>
		/// Kept apart from the list and never checked against it, so it can still hold an item that
		/// was removed.
		/// </summary>
		private FieldMapValue _selectedmap;

        public FieldMapValue SelectedItem
        {
            get
            {
                return _selectedmap;
            }
            set
            {
                _selectedmap = value;
            }
        }

		/// <summary>
		/// Returns the first item with the given Id, or null.
		/// </summary>
		public FieldMapValue GetById(int id)
		{
			foreach (FieldMapValue item in this)
			{
				if (item.Id == id)
					return item;
			}
			return null;
		}
	}
}
