/*
 * FieldMap links an integer Id and a Name to a Column text. It is the element type that
 * FieldMapCollection searches by Id, and the debugger shows all three values.
 */
using System;
using System.Diagnostics;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	[DebuggerDisplay("Id:{Id} {Name} - {Column})")]
	public class FieldMap
	{
		private int _id = -1;
		private string _name = string.Empty;
		private string _column = string.Empty;

		public FieldMap()
		{}
		/// <summary>
		/// Stores the three arguments as given, nulls included; the parameterless form keeps Id at
		/// -1 and both strings empty.
		/// </summary>
		public FieldMap(int id, string name, string column)
		{
			_id = id;
			_name = name;
			_column = column;
		}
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

        public string Column
        {
            get
            {
                return _column;
            }
            set
            {
                _column = value;
            }
        }
	}
}
