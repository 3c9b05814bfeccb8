/*
 * FormulaField pairs an Id with a Field text and a separate DisplayField text, so the stored field
 * name and the label shown for it can differ.
 */
using System;
using System.Diagnostics;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	[DebuggerDisplay("Id:{Id} {Field} - {DisplayField}")]
	public class FormulaField
	{
		/// <summary>
		/// Id starts at -1 and both strings start empty; the setters accept any value, null
		/// included, with no validation.
		/// </summary>
		private int _id = -1;
		private string _field = string.Empty;
		private string _displayfield = string.Empty;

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

        public string Field
        {
            get
            {
                return _field;
            }
            set
            {
                _field = value;
            }
        }

        public string DisplayField
        {
            get
            {
                return _displayfield;
            }
            set
            {
                _displayfield = value;
            }
        }
	}
}
