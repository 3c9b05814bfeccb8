/*
 * A serializable option code with an id, a name and a lock flag, plus change tracking where any
 * Name assignment marks the code as changed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace ValnoLia.Contract.PlanOptionCodes {
	[Serializable, DebuggerDisplay("{Id} - {Name}, locked: {IsLocked}, changed: {IsChanged}")]
	public class PlanOptionCode {
		// Private Fields 
		private int _id = -1;
		private string _name = string.Empty;
		private bool _islocked = false;
		/// <summary>
		/// Starts true, so a newly constructed code counts as changed until something resets the
		/// flag.
		/// </summary>
		private bool _ischanged = true;
		
		// Public Properties 
		public int Id {
			get { return _id; }
			set { _id = value; }
		}

		public string Name {
			get { return _name; }
			set {
				// Any assignment sets the flag, even one that repeats the current name.
				_name = value;
				_ischanged = true;
			}
		}
		
		public bool IsLocked {
			get { return _islocked; }
			set { _islocked = value; }
		}

		[Bindable(false)]
		public bool IsChanged {
			get { return _ischanged; }
			set { _ischanged = value; }
		}

		[Bindable(false)]
		public bool IsNew {
			// Derived from the id alone: any negative id, including the default -1, makes this
			// true, and setting Id never touches IsChanged.
			get { return _id < 0; }
		}
	}
}
