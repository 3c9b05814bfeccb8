namespace WirelessClient.Manage.Accounts
{
	/// <summary>
	/// An item of a bound list: the ID is the value member, the Text the display member
	/// (for example the priorities of the activation notes).
	/// </summary>
	public class Pair
	{
		private readonly int _id;
		private readonly string _text;

		public Pair(int id, string text)
		{
			_id = id;
			_text = text;
		}

		/// <summary>The value of the item.</summary>
		public int ID
		{
			get { return _id; }
		}

		/// <summary>The text shown for the item.</summary>
		public string Text
		{
			get { return _text; }
		}

		public override string ToString()
		{
			return _text;
		}
	}
}
