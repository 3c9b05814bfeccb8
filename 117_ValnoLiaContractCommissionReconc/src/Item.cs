/*
 * Item is a simple Id and Value pair, shown in the debugger as Id - Value.
 */
using System;
using System.Diagnostics;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	[DebuggerDisplay("{Id} - {Value}")]
	public class Item
	{
		private int _id = -1;
		private string _value = string.Empty;
		public Item()
		{ }
		/// <summary>
		/// Assigns through the properties; the parameterless form leaves Id at -1 and Value empty.
		/// </summary>
		public Item(int id, string value)
		{
			Id = id;
			Value = value;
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
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
	}
}
