/*
 * A bindable, serializable list of codes whose IsChanged scans the items and is false when the
 * list is empty.
 */
using System;
using System.ComponentModel;

namespace ValnoLia.Contract.PlanOptionCodes {
	[Serializable]
	public class PlanOptionCodeCollection : BindingList<PlanOptionCode> {
		public bool IsChanged {
			get {
				foreach (PlanOptionCode code in this) {
					if (code.IsChanged) {
						return true;
					}
				}
				return false;
			}
		}
	}
}
