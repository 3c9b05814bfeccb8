namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	// Summary:
	//     Represent a Commission Item
	public class CommissionItem : ISystemObjectInfoIdentity
	{
		private int _id;
		private string _name;


		public CommissionItem(int id,string name)
		{
			_id = id;
			_name = name;
		}

		// Summary:
		//     Return ID of Commission Item
		public int ID
		{
			get { return _id; }
		}

		// Summary:
		//     Return Name of Commission Item
		public string Name
		{ 
			get { return _name; }
		}

		public override string ToString()
		{
			return Name;
		}
		// Summary:
		//     Method was appeared from a deriving ISystemObjectInfoIdentity interface

		public int GetIdentity()
		{
			return _id;
		}
        
	}
}
