namespace MelreVex.Wireless.Windows.Controls
{
	/// <summary>
	/// Key and value pair shown as an item of a combo box.
	/// </summary>
	public class ComboItem
	{
		/// <summary>
		/// The key is never shown; only Value appears in the list, so two items with the same text
		/// look the same.
		/// </summary>
		private object _key;
		private string _value;

		/// <summary>
		/// Creates new instance of the ComboItem class.
		/// </summary>
		/// <param name="key">Item's key.</param>
		/// <param name="value">Item's value.</param>
		public ComboItem(object key, string value)
		{
			_key = key;
			_value = value;
		}

		/// <summary>
		/// Gets key of the item.
		/// </summary>
		public object Key
		{
			get { return _key; }
		}
	
		/// <summary>
		/// Gets or sets value of the item.
		/// </summary>
		public string Value
		{
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		/// Creates Item.
		/// </summary>
		public override string ToString()
		{
			// A null Value formats as an empty string instead of throwing.
			return string.Format("{0}", Value);
		}
	}
}
