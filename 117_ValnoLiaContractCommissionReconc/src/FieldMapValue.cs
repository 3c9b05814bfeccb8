/*
 * Extends FieldMap with a Values string, so one entry carries an id, a name, a column and its
 * values.
 */
using System;
using System.Diagnostics;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
    [Serializable]
    [DebuggerDisplay("Map colum Id:{Id} {Name} - {Column} : {Values})")]
	public class FieldMapValue:FieldMap
    {
		private string _values = string.Empty;
		public FieldMapValue()
		{ }
		/// <summary>
		/// The argument order is id, name, values, column, unlike FieldMap's id, name, column.
		/// </summary>
		public FieldMapValue(int id, string name, string values, string column)
		{
			Id = id;
			Name = name;
			_values = values;
			Column = column;
		}

        public string Values
        {
            get
            {
                return _values;
            }
            set
            {
                _values = value;
            }
        }
    }
}
