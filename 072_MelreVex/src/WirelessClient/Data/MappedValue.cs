/*
 * Holds a numeric id with a display name; ToString returns the name, so controls that list objects
 * by ToString show the name.
 */
namespace WirelessClient.Data
{
	/// <summary>
	/// Summary description for MappedValue.
	/// </summary>
	public class MappedValue : IMappedValue
	{
		private int id;
		private string name;

		public MappedValue(int id_, string name_)
		{
			id = id_;
			name = name_;
		}

		public int ID
		{
			get { return id; }
			set { id = value; }
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public override string ToString()
		{
			return name;
		}
	}
}
