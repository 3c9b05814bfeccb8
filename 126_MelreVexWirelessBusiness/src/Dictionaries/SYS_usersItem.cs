using System;

namespace MelreVex.Wireless.Business.Dictionaries
{

	/// <summary>
	/// A user of the system (SYS_users).
	/// </summary>
	[Serializable]
	public class SYS_usersItem : BusinessBase.Entity
	{

		public SYS_usersItem()
		{
		}

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public int LastVersionID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("LastVersionID")); }
			set { SetValue("LastVersionID", value); }
		}

		public int HomeStore
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("HomeStore")); }
			set { SetValue("HomeStore", value); }
		}

		public string username
		{
			get { return (string)GetValue("username"); }
			set { SetValue("username", value); }
		}

		public string FullName
		{
			get { return (string)GetValue("FullName"); }
			set { SetValue("FullName", value); }
		}

		public string BAN
		{
			get { return (string)GetValue("BAN"); }
			set { SetValue("BAN", value); }
		}

		public bool IsReturnable
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsReturnable")); }
			set { SetValue("IsReturnable", value); }
		}

	}
}
