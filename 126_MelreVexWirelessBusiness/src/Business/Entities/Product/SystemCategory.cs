using System;
using System.Collections;

namespace Business.Entities.Product
{
	/// <summary>
	/// The named lists of system categories that the product screens test a category against.
	/// </summary>
	public enum SystemCategoryType
	{
		/// <summary>Every system category of the catalog (AllSystemCategories).</summary>
		All,
		/// <summary>The phone categories.</summary>
		PHONE,
		/// <summary>The categories an activation sells.</summary>
		ACTIVATION
	}

	/// <summary>
	/// A system category as the product screens list it: its ID (a SystemCategoryID value) and its
	/// display name, bound to a combobox with ValueMember "ID" and DisplayMember "Name".
	/// </summary>
	[Serializable]
	public class SystemCategory
	{
		private readonly int _id;
		private readonly string _name;

		/// <summary>
		/// The adapter category (SystemCategoryID.Adapter).
		/// </summary>
		public const SystemCategoryID Adapter = SystemCategoryID.Adapter;

		public SystemCategory(int id, string name)
		{
			_id = id;
			_name = name;
		}

		public SystemCategory(SystemCategoryID id)
			: this((int)id, id.ToString())
		{
		}

		public int ID
		{
			get { return _id; }
		}

		public string Name
		{
			get { return _name; }
		}

		public override string ToString()
		{
			return _name;
		}

		private static readonly SystemCategoryID[] AllIDs = new SystemCategoryID[]
		{
			SystemCategoryID.Regular, SystemCategoryID.Cellphone, SystemCategoryID.SimCard,
			SystemCategoryID.Accessory, SystemCategoryID.Cellphone_Accessories, SystemCategoryID.Service,
			SystemCategoryID.RatePlan, SystemCategoryID.Addon, SystemCategoryID.Airtime,
			SystemCategoryID.InternetAirtimeCard, SystemCategoryID.Collectibles, SystemCategoryID.NoInventory,
			SystemCategoryID.Others, SystemCategoryID.PackageLocker, SystemCategoryID.PhysicalProduct,
			SystemCategoryID.ProductWithNoTax, SystemCategoryID.ProfitShareService, SystemCategoryID.RateInventory,
			SystemCategoryID.Supply, SystemCategoryID.Voucher, SystemCategoryID.Rental
		};

		private static readonly SystemCategoryID[] PhoneIDs = new SystemCategoryID[]
		{
			SystemCategoryID.Cellphone
		};

		private static readonly SystemCategoryID[] ActivationIDs = new SystemCategoryID[]
		{
			SystemCategoryID.Cellphone, SystemCategoryID.SimCard, SystemCategoryID.RatePlan, SystemCategoryID.Addon
		};

		/// <summary>
		/// The categories a regular serial product that already has transactions may switch among.
		/// </summary>
		private static readonly SystemCategoryID[] RegularEditableIDs = new SystemCategoryID[]
		{
			SystemCategoryID.Regular, SystemCategoryID.Collectibles
		};

		/// <summary>
		/// Every system category of the catalog, in ID order (a new list on each call).
		/// </summary>
		public static ArrayList AllSystemCategories
		{
			get { return ToList(AllIDs); }
		}

		/// <summary>
		/// The categories a user may choose for a product (a new list on each call).
		/// </summary>
		public static ArrayList EditebleSystemCategories
		{
			get { return ToList(AllIDs); }
		}

		/// <summary>
		/// The categories a regular serial product with transactions may change to.
		/// </summary>
		public static ArrayList RegularEditebleSystemCategories
		{
			get { return ToList(RegularEditableIDs); }
		}

		/// <summary>
		/// Whether the category belongs to the given list.
		/// </summary>
		public static bool IsInCategoryList(SystemCategoryType type, SystemCategoryID id)
		{
			SystemCategoryID[] ids;
			switch (type)
			{
				case SystemCategoryType.PHONE:
					ids = PhoneIDs;
					break;
				case SystemCategoryType.ACTIVATION:
					ids = ActivationIDs;
					break;
				default:
					ids = AllIDs;
					break;
			}
			return Array.IndexOf(ids, id) >= 0;
		}

		private static ArrayList ToList(SystemCategoryID[] ids)
		{
			ArrayList list = new ArrayList(ids.Length);
			foreach (SystemCategoryID id in ids)
			{
				list.Add(new SystemCategory(id));
			}
			return list;
		}
	}
}
