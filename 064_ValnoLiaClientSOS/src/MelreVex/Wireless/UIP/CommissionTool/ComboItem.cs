/*
 * Pairs an integer ID and a name with an optional Tag object; ToString returns the name, so list
 * controls that display items through ToString show Name.
 */
namespace MelreVex.Wireless.UIP.CommissionTool
{

	public class ComboItem
	{
		private int _id;
		private string _name;
		private object _tag;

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
			get{ return _id;}
			set{ _id = value;}
		}

		public string Name
		{
			get{ return _name;}
			set{ _name = value;}
		}

		public object Tag
		{
			get{ return _tag;}
			set{ _tag = value;}
		}

		public override string ToString()
		{
			return _name;
		}
	}
}
