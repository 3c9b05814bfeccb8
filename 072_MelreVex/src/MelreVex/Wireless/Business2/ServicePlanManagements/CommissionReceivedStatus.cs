/*
 * Pairs a commission received status identity with a display name. The identity is fixed at
 * construction, while the name can be changed and is what ToString shows.
 */
namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	/// <summary>
	/// Summary description for CommissionReceivedStatus.
	/// </summary>
    public class CommissionReceivedStatus
	{
		private string _id;
		private string _displayName;

        public CommissionReceivedStatus(string id, string displayName)
		{ 
			_id = id;
			_displayName = displayName;
		}

        public string Identity
		{
			get{ return _id; }
		}
        public string Name
		{ 
			get
			{ 
				return _displayName;
			}
			set
			{ 
				_displayName = value;
			}
		}

		public override string ToString()
		{
			return Name;
		}

	}
}
