/*
 * Describes a user by GUID, name and real name, all initialised to empty values so FullName starts
 * from strings rather than null.
 */
namespace MelreVex.Permissions.PermissionEntitys
{
	using System;
	/// <summary>
	/// Summary description for UserEntity.
	/// </summary>
	[Serializable]
	public class UserEntity
	{
		private Guid _id;
		private string _name;
		private string _realName;

		public UserEntity()
		{
			_id = Guid.Empty;
			_name = string.Empty;
			_realName = string.Empty;
		}

		public Guid ID
		{
			get{ return(_id);}
			set{ _id = value;}
		}
		public string Name
		{
			get{ return(_name);}
			set{_name = value;}
		}
		public string RealName
		{
			get{return(_realName);}
			set{_realName = value;}
		}
		public string FullName
		{
			get
			{
				// Example: name "admin" and real name "Site Admin" give "admin (Site Admin)"; an
				// empty real name returns the name alone.
				if(_realName != string.Empty)
				{
					return(string.Format("{0} ({1})", _name,_realName));
				}
				else
				{
					return(_name);
				}
			}
		}
	}
}
