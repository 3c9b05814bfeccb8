/*
 * Extends FieldMapValue with a CommissionAmount held as text that starts empty; no parsing or
 * range check is done here.
 */
using System;
using System.Diagnostics;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
    [Serializable]
    [DebuggerDisplay("Id:{Id} {Name} - {Column} : {Values})")]
    public class FieldMapValueCommission : FieldMapValue
    {
		private string _commissionamount = string.Empty;

        public string CommissionAmount
        {
            get
            {
                return _commissionamount;
            }
            set
            {
                _commissionamount = value;
            }
        }
    }
}
