/*
 * Holds one plan option's codes and a user name, with a separate collection for deleted codes, so
 * that IsChanged reflects both edits and deletions. AcceptChanges clears every code's flag and
 * empties the deleted collection, after which IsChanged returns false until something changes
 * again.
 */
using System;
using System.ComponentModel;

namespace ValnoLia.Contract.PlanOptionCodes {
	[Serializable]
	public class PlanOptionCodeListDocument {
		// Private Fields 
		private int _id = 0;
		private string _username = string.Empty;
		private PlanOptionCodeCollection _planoptioncodes = new PlanOptionCodeCollection();
		private PlanOptionCodeCollection _deleted = new PlanOptionCodeCollection();
		
		// Constructor 
		internal PlanOptionCodeListDocument() {
		}
		
		// Properties 
		public int PlanOptionId {
			get { return _id; }
			set { _id = value; }
		}

		public string UserName {
			get { return _username; }
			set { _username = value; }
		}

		/// <summary>
		/// There is no setter, so the collection instance stays fixed and callers change only its
		/// contents.
		/// </summary>
		public PlanOptionCodeCollection PlanOptionCodes {
			get { return _planoptioncodes; }
		}

		[Bindable(false)]
		public PlanOptionCodeCollection DeletedCodes {
			get { return _deleted; }
		}

		public bool IsChanged {
			get {
				bool ischanged = _planoptioncodes.IsChanged;
				// Any entry in the deleted collection counts as a change, whatever its own
				// IsChanged flag says.
				bool isdeleted = _deleted.Count > 0;
				return ischanged || isdeleted;
			}
		}
		
		// Public Methods 
		public void AcceptChanges() {
			// Make sure all items are not seen as changed 
			foreach (PlanOptionCode item in PlanOptionCodes) {
				item.IsChanged = false;
			}

			// Clear delete cache 
			_deleted.Clear();
		}
	}
}
