/*
 * Holds an integer id, a display name and an optional tag object; ToString returns only the name.
 */
namespace ValnoLia.Client.QBIntegration
{
	public class ComboItem
	{
		int _id;
		string _name;
		object _tag;

		public ComboItem()
		{
		}

		public ComboItem(int id, string name)
		{
			_id = id;
			_name = name;
		}

		public ComboItem(int id, string name, object tag)
		{
			_id = id;
			_name = name;
			_tag = tag;
		}

		public int ID
		{
			get { return _id; }
			set { _id = value; }
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public object Tag
		{
			get { return _tag; }
			set { _tag = value; }
		}

		/// <summary>
		/// List and combo controls that show items through ToString display the name, and a null
		/// name shows as blank.
		/// </summary>
		public override string ToString()
		{
			return _name;
		}
	}
}
