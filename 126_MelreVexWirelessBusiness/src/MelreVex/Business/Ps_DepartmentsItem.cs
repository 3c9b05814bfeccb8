using System;

namespace MelreVex.Business
{

	/// <summary>
	/// A department of the catalog (ps_Departments) with its categories.
	/// </summary>
	[Serializable]
	public class Ps_DepartmentsItem : BusinessBase.Entity
	{

		static Ps_DepartmentsItem()
		{
			RegisterAssociation(typeof(Ps_DepartmentsItem), "DEPARTMENT-CATEGORIES", typeof(Ps_CategoriesItem), "DepartmentCode");
		}

		public Ps_DepartmentsItem()
		{
		}

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public string DepartmentName
		{
			get { return (string)GetValue("DepartmentName"); }
			set { SetValue("DepartmentName", value); }
		}

		public string DepartmentFullName
		{
			get { return (string)GetValue("DepartmentFullName"); }
			set { SetValue("DepartmentFullName", value); }
		}

		public string DepartmentReference
		{
			get { return (string)GetValue("DepartmentReference"); }
			set { SetValue("DepartmentReference", value); }
		}

		public string Active
		{
			get { return (string)GetValue("Active"); }
			set { SetValue("Active", value); }
		}

		public bool IsGlobal
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsGlobal")); }
			set { SetValue("IsGlobal", value); }
		}

		public string CurrentUserName
		{
			get { return (string)GetValue("CurrentUserName"); }
			set { SetValue("CurrentUserName", value); }
		}

		private BusinessBase.FLCollection _categories;

		/// <summary>
		/// The Ps_CategoriesItem entities of this one, created empty on first use.
		/// </summary>
		public BusinessBase.FLCollection Categories
		{
			get
			{
				if (_categories == null)
				{
					_categories = new BusinessBase.FLCollection(typeof(Ps_CategoriesItem));
					_categories.Owner = this;
				}
				return _categories;
			}
		}

		/// <summary>
		/// Whether the products of the department are taxable; null when not set.
		/// </summary>
		public bool? IsTaxable
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool?>(GetValue("IsTaxable")); }
			set { SetValue("IsTaxable", value); }
		}

		/// <summary>
		/// True for a department the current user may not assign products to.
		/// </summary>
		public bool IsLocked
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsLocked")); }
			set { SetValue("IsLocked", value); }
		}

		/// <summary>
		/// The IDs of the department's tax codes, separated by ';'.
		/// </summary>
		public string TaxCodes
		{
			get { return Convert.ToString(GetValue("TaxCodes")); }
			set { SetValue("TaxCodes", value); }
		}

	}
}
