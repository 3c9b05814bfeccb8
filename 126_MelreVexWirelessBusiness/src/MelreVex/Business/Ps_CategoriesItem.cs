using System;

namespace MelreVex.Business
{

	/// <summary>
	/// A category of a catalog department (ps_Categories).
	/// </summary>
	[Serializable]
	public class Ps_CategoriesItem : BusinessBase.Entity
	{

		public Ps_CategoriesItem()
		{
		}

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public string CategoryName
		{
			get { return (string)GetValue("CategoryName"); }
			set { SetValue("CategoryName", value); }
		}

		/// <summary>
		/// The department the category belongs to (its Parent is the Ps_DepartmentsItem when loaded with it).
		/// </summary>
		public BusinessBase.ForeignKey DepartmentCode
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<BusinessBase.ForeignKey>(GetValue("DepartmentCode")); }
			set { SetValue("DepartmentCode", value); }
		}

		public string Active
		{
			get { return (string)GetValue("Active"); }
			set { SetValue("Active", value); }
		}

	}
}
