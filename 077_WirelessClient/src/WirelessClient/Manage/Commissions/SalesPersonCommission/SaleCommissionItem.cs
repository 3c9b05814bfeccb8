namespace WirelessClient.Manage.Commissions.SalesPersonCommission
{
	using System;
	using System.Data;

	/// <summary>
	/// A base item to inherit from for products, plans and options.
	/// </summary>
	public class SaleCommissionItem
	{
		/// <summary>
		/// Constructor with data from dataset.
		/// </summary>
		/// <param name="dr">The info about item.</param>
		public SaleCommissionItem(DataRow dr)
		{
			// Key segments join with a backslash, e.g. L1=1, L2=270, L3=364 gives "1\270\364".
			this.sKey = dr["L1"].ToString();
			// The cast throws if IsActive is DBNull or not a boolean.
			this._isActive = (bool)dr["IsActive"];

			// Identify level and type
			if (dr["L2"].GetType() != typeof(System.DBNull))
			{
				this.sKey += @"\" + dr["L2"].ToString();
				this.oItemID = dr["L2"].ToString();
			}

			// Each deeper non-null level overwrites oItemID, so ItemID ends as the deepest present
			// level; it stays DBNull when only L1 is set.
			if (dr["L3"].GetType() != typeof(System.DBNull))
			{
				this.sKey += @"\" + dr["L3"].ToString();
				this.oItemID = dr["L3"].ToString();
			}

			if (dr["L4"].GetType() != typeof(System.DBNull))
			{
				this.sKey += @"\" + dr["L4"].ToString();
				this.oItemID = dr["L4"].ToString();
			}

			sName = dr["ItemName"].ToString();

			// Type is read from L1 and from which of L2..L4 are null, not from the key; a row with
			// L3 set but L2 null still appends L3 to the key yet is typed as the top level.
			if (Convert.ToInt32(dr["L1"]) == 1)
			{
				if (dr["L2"].GetType() == typeof(System.DBNull)) this.oType = TYPE.ALL_PRODUCTS;
				else if (dr["L3"].GetType() == typeof(System.DBNull)) this.oType = TYPE.DEPARTMENTS;
				else if (dr["L4"].GetType() == typeof(System.DBNull)) this.oType = TYPE.CATEGORIES;
				else this.oType = TYPE.PRODUCTS;
			}
			else if (Convert.ToInt32(dr["L1"]) == 2)
			{
				if (dr["L2"].GetType() == typeof(System.DBNull)) this.oType = TYPE.ALL_PLANS;
				else if (dr["L3"].GetType() == typeof(System.DBNull)) this.oType = TYPE.CARRIERS;
				else if (dr["L4"].GetType() == typeof(System.DBNull)) this.oType = TYPE.GROUPS;
				else this.oType = TYPE.PLANS;
			}
			else
			{
				if (dr["L2"].GetType() == typeof(System.DBNull)) this.oType = TYPE.ALL_OPTIONS;
				else if (dr["L3"].GetType() == typeof(System.DBNull)) this.oType = TYPE.OPT_CARRIERS;
				else if (dr["L4"] is DBNull) this.oType = TYPE.OPT_CARRIER_GROUP;
				else this.oType = TYPE.OPTIONS;
			}

			// RuleID and Method are kept as raw column values so DBNull can mark "not set".
			this.oRuleID = dr["RuleID"];
			this.oRuleMethod = dr["Method"];
		}

		/// <summary>
		/// This category is composite of level1, 2, 3 and 4 parameters. 
		/// For example, 1 for products, 2 for plans, 3 for options.
		/// </summary>
		public SaleCommissionItem.CATEGORY Category
		{
			get
			{
				// The category follows the TYPE ranges: 1-4 products, 5-8 plans, the rest options.
				if (oType == TYPE.ALL_PRODUCTS || oType == TYPE.DEPARTMENTS || oType == TYPE.CATEGORIES || oType == TYPE.PRODUCTS)
					return SaleCommissionItem.CATEGORY.PRODUCT;
				else if (oType == TYPE.ALL_PLANS || oType == TYPE.CARRIERS || oType == TYPE.GROUPS || oType == TYPE.PLANS)
					return SaleCommissionItem.CATEGORY.PLAN;
				else
					return SaleCommissionItem.CATEGORY.OPTIONS;
			}
		}
		
		/// <summary>
		/// A key has a form: '1' - products, '1\270' - product department, '1\270\364' - product category, '1\270\364\546' - product.
		/// So it can be also used to take parent key. 
		/// Use key first to learn level and then deduce parent key.
		/// </summary>
		public string ParentKey
		{
			get
			{
				// Parent is the key cut at its last backslash, so "1\270\364" gives "1\270"; a
				// top-level key like "1" gives an empty string.
				int n = sKey.LastIndexOf(@"\");

				if (n >= 0)
				{
					return sKey.Substring(0, n);
				}

				return "";
			}
		}

		/// <summary>
		/// True if it contains rules, otherwise - not.
		/// </summary>
		public bool RuleExists
		{
			get
			{
				// Assigning null through RuleID would make this throw, since only DBNull is
				// expected here.
				return this.oRuleID.GetType() != typeof(System.DBNull);
			}
		}

		/// <summary>
		/// Key property is a string that concatenates type of item, department/carrier, category/carrier group, item ID.
		/// </summary>
		public string Key
		{
			get
			{
				return sKey;
			}
		}

		/// <summary>
		/// Name property is a string that is displayed to end users.
		/// </summary>
		public string Name
		{
			get
			{
				return sName;
			}
		}

		/// <summary>
		/// ItemID property stands an ID of a product, a plan or an option.
		/// </summary>
		public object ItemID
		{
			get
			{
				return oItemID;
			}
		}

		/// <summary>
		/// RuleID property is an identity of a rule that has been set to this item.
		/// </summary>
		public object RuleID
		{
			get
			{
				return oRuleID;
			}
			set
			{
				oRuleID = value;
			}
		}

		/// <summary>
		/// ItemType property tells upon which type of commission rule is based.
		/// </summary>
		public SaleCommissionItem.TYPE ItemType
		{
			get
			{
				return oType;
			}
		}

		/// <summary>
		/// A commission method that is being given; 0 when no method is set.
		/// </summary>
		public int Method
		{
			get
			{
				// Convert.ToInt32 throws if the stored value is not numeric.
				if (this.oRuleMethod.GetType() == typeof(System.DBNull))
					return 0;
				else
					return Convert.ToInt32(this.oRuleMethod);
			}
			set { this.oRuleMethod = value; }
		}

		public bool IsActive => _isActive;

		private bool _isActive = false;
		private SaleCommissionItem.TYPE oType;
		private string sKey = "";
		private string sName = "";
		private object oItemID = System.DBNull.Value;
		private object oRuleID = System.DBNull.Value;
		private object oRuleMethod = System.DBNull.Value;

		public enum CATEGORY
		{ 
			PRODUCT = 1, 
			PLAN = 2, 
			OPTIONS = 3
		}

		public enum TYPE
		{
			ALL_PRODUCTS = 1,
			DEPARTMENTS = 2,
			CATEGORIES = 3,
			PRODUCTS = 4,
			ALL_PLANS = 5,
			CARRIERS = 6,
			GROUPS = 7,
			PLANS = 8,
			ALL_OPTIONS = 9,
			OPT_CARRIERS = 10,
			OPT_CARRIER_GROUP = 11,
			OPTIONS = 12
		}
	}
}
