/*
 * Holds a contract type's identity, name and reference number. The identity is fixed at
 * construction and is also the key GetIdentity gives the system object cache. ToString returns the
 * name.
 */
namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	/// <summary>
	/// Summary description for ContractType.
	/// </summary>
	public class ContractType : ISystemObjectInfoIdentity
	{
		private int _id ;
		private string _name ;
        private string _referenceNumber;

        public ContractType()
        {

        }

		/// <summary>
		/// The reference number stays null with this constructor.
		/// </summary>
		public ContractType(int id, string name)
		{ 
			_id = id;
			_name = name;
		}

        public ContractType(int id, string name, string referenceNumber)
        {
            _id = id;
            _name = name;
            _referenceNumber = referenceNumber;
        }

		public int Identity
		{
			get{ return _id; }
		}

		public int GetIdentity()
		{
			return Identity;
		}

		public string Name
		{ 
			get
			{ 
				return _name;
			}
			set
			{ 
				_name = value;
			}
		}

        public string ReferenceNumber
        {
            get { return _referenceNumber; }
            set { _referenceNumber = value; }
        }

		public override string ToString()
		{
			return Name;
		}
	}
}
