/*
 * Read-only pair of a server id and its address; the parameterless form gives id 0 and an empty
 * address.
 */
namespace MelreVex.Wireless.Client
{
	public class ServerInfo
	{
		private int _id;
		private string _address;

		public ServerInfo()
		{
			this._id= 0;
			this._address = string.Empty;
		}

		public ServerInfo(int id, string address)
		{
			this._id = id;
			this._address = address;
		}

		public int ServerId
		{
			get
			{
				return this._id;
			}
		}
		
		public string Address
		{
			get
			{
				return this._address;
			}
		}
	}
}
