/*
 * PaymentStatusRule groups a type id, an action type id, an optional closed flag, a state id and a
 * note. All are plain get and set values with no validation.
 */
using System;
using System.Diagnostics;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	[DebuggerDisplay("TypeId : {TypeId}, ActionTypeId : ({ActionTypeId}), IsClosed: ({IsClosed}), StateId: ({StateId})")]
	public class PaymentStatusRule
	{
		/// <summary>
		/// The ids start at -1 until assigned, so an untouched rule reads -1 for each of them.
		/// </summary>
		private int _typeid = -1;
		private int _actiontypeid = -1;
		/// <summary>
		/// The nullable bool gives three states: true, false, or null when the closed flag was
		/// never set.
		/// </summary>
		private bool? _isclosed = null;
		private int _stateid = -1;
		/// <summary>
		/// Note starts empty but keeps null if a caller assigns it.
		/// </summary>
		private string _note = string.Empty;

        public int TypeId
        {
            get
            {
                return _typeid;
            }
            set
            {
                _typeid = value;
            }
        }

        public int ActionTypeId
        {
            get
            {
                return _actiontypeid;
            }
            set
            {
                _actiontypeid = value;
            }
        }

        public bool? IsClosed
        {
            get
            {
                return _isclosed;
            }
            set
            {
                _isclosed = value;
            }
        }

        public int StateId
        {
            get
            {
                return _stateid;
            }
            set
            {
                _stateid = value;
            }
        }
        public string Note
        {
            get
            {
                return _note;
            }
            set
            {
                _note = value;
            }
        }
	}
}
