/*
 * Holds a user name, a bindable list of business groups and a separate list of removed ones, so a
 * caller can tell whether anything needs saving and then reset that state after saving.
 */
using System;

namespace ValnoLia.Contract.BusinessGroups
{
	[Serializable]
	public
	class BusinessGroupDocument
	{
		string _username = string.Empty;
		BusinessGroupCollection _businessgroups = new BusinessGroupCollection();
		BusinessGroupCollection _deleted = new BusinessGroupCollection();

		public string UserName
		{
			get { return _username; }
			set { _username = value; }
		}

		public BusinessGroupCollection BusinessGroups => _businessgroups;

		[System.ComponentModel.Bindable(false)]
		public BusinessGroupCollection DeletedGroups => _deleted;

		public bool IsChanged
		{
			get
			{
				bool haschanged = _businessgroups.IsChanged;
				// Any removed group counts as a change even when no remaining group is flagged.
				bool hasdeleted = _deleted.Count > 0;
				return (haschanged || hasdeleted);
			}
		}

		public void AcceptChanges()
		{
			foreach (BusinessGroup bg in BusinessGroups)			
				bg.IsChanged = false;

			_deleted.Clear();
		}

		internal BusinessGroupDocument()
		{
		}
	}

}
