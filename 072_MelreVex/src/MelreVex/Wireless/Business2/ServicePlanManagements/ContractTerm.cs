namespace MelreVex.Wireless.Business2.ServicePlanManagements
{
	/// <summary>
	/// Summary description for ContractTerm.
	/// </summary>
	public class ContractTerm : ISystemObjectInfoIdentity
	{
		private int _id;
		private int _term;

		public ContractTerm()
		{ 

		}

		public ContractTerm(int id, int term)
		{ 
			_id = id;
			_term = term;
		}

		public int Identity
		{
			get{ return _id; }
		}

		/// <summary>The identity the system dictionaries' cache keeps the term by.</summary>
		public int GetIdentity()
		{
			return _id;
		}

		public int Term
		{ 
			get
			{ 
				return _term;
			}
			set
			{ 
				_term = value;
			}
		}

		/// <summary>
		/// Shows the term number as text, for example a term of 24 shows as 24.
		/// </summary>
		public override string ToString()
		{
			return Term.ToString();
		}
	}
}
