/*
 * Carrier holds an integer Id and a Name for one carrier. Id starts at -1 and Name starts empty
 * until assigned, and the debugger shows the pair as Id - Name.
 */
using System;
using System.Diagnostics;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	[DebuggerDisplay("{Id} - {Name}")]
	public class Carrier
	{
		private int _id = -1;
		private string _name = string.Empty;

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
	}
}
