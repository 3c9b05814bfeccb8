using System;

namespace MelreVex.Wireless.Business.Dictionaries
{

	/// <summary>
	/// A state (its postal code and name) as the address pickers list them.
	/// </summary>
	[Serializable]
	public class State : BusinessBase.Entity
	{

		public State()
		{
		}

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public string Code
		{
			get { return (string)GetValue("Code"); }
			set { SetValue("Code", value); }
		}

		public string Name
		{
			get { return (string)GetValue("Name"); }
			set { SetValue("Name", value); }
		}

	}
}
