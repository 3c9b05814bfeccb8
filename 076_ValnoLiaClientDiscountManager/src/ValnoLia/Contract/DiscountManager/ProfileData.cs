using System;

namespace ValnoLia.Contract.DiscountManager
{
	/// <summary>
	/// A price or discount profile of the discount manager, as its profile manager lists, creates
	/// and edits it. It travels to and from the server as a row of ProfileListSchema.
	/// </summary>
	[Serializable]
	public class ProfileData
	{
		/// <summary>
		/// A profile without a parent.
		/// </summary>
		public ProfileData(ManagerType managerType, string code, string profileName, int profileType, int planDiscountType,
			int priceListType, bool active, DateTime createdTS, int createdByID, string createdByName)
			: this(managerType, code, profileName, profileType, planDiscountType, priceListType, active, createdTS, createdByID, createdByName, -1)
		{
		}

		/// <summary>
		/// A profile made from another one (parentProfileID; -1 for none). The ID stays -1 until
		/// the server has stored the profile.
		/// </summary>
		public ProfileData(ManagerType managerType, string code, string profileName, int profileType, int planDiscountType,
			int priceListType, bool active, DateTime createdTS, int createdByID, string createdByName, int parentProfileID)
		{
			ID = -1;
			ManagerType = managerType;
			Code = code;
			ProfileName = profileName;
			ProfileType = profileType;
			PlanDiscountType = planDiscountType;
			PriceListType = priceListType;
			Active = active;
			CreatedTS = createdTS;
			CreatedByID = createdByID;
			CreatedByName = createdByName;
			ParentProfileID = parentProfileID;
		}

		/// <summary>
		/// The profile's key.
		/// </summary>
		public int ID { get; set; }

		/// <summary>
		/// The manager the profile belongs to (discount or price).
		/// </summary>
		public ManagerType ManagerType { get; set; }

		/// <summary>
		/// The profile's code, unique among the profiles of its manager.
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// The profile's name as shown to the user.
		/// </summary>
		public string ProfileName { get; set; }

		/// <summary>
		/// Cost driven (0) or sales price driven (1).
		/// </summary>
		public int ProfileType { get; set; }

		/// <summary>
		/// How activated phones are discounted: a DiscountType value.
		/// </summary>
		public int PlanDiscountType { get; set; }

		/// <summary>
		/// A PriceListTypes value; -1 for discount profiles, which have none.
		/// </summary>
		public int PriceListType { get; set; }

		public bool Active { get; set; }

		public DateTime CreatedTS { get; set; }

		public int CreatedByID { get; set; }

		public string CreatedByName { get; set; }

		/// <summary>
		/// The profile this one was made from; -1 for none.
		/// </summary>
		public int ParentProfileID { get; set; }

		/// <summary>
		/// The profile as a one-row ProfileListSchema, the form the service takes and the
		/// profile managers' grids bind.
		/// </summary>
		public ProfileListSchema Convert2Schema()
		{
			ProfileListSchema schema = new ProfileListSchema();
			ProfileListSchema.ProfileListRow row = schema.ProfileList.NewProfileListRow();
			row.Id = ID;
			row.ManagerType = (int)ManagerType;
			row.Code = Code;
			row.ProfileName = ProfileName;
			row.ProfileType = ProfileType;
			row.PlanDiscountType = PlanDiscountType;
			row.PriceListType = PriceListType;
			row.Active = Active ? 1 : 0;
			row.CreatedTS = CreatedTS.ToString(System.Globalization.CultureInfo.CurrentCulture);
			row.CreatedByID = CreatedByID;
			row.CreatedByName = CreatedByName;
			row.CreatedUser = CreatedByName;
			row.ParentProfileID = ParentProfileID;
			schema.ProfileList.AddProfileListRow(row);
			return schema;
		}

		/// <summary>
		/// The profile a list row holds; columns the row leaves empty take the "none" values
		/// (-1, empty, not active).
		/// </summary>
		public static ProfileData RestoreFromSchema(ProfileListSchema.ProfileListRow row)
		{
			if (row == null)
				throw new ArgumentNullException("row");

			DateTime createdTS = DateTime.MinValue;
			if (!row.IsCreatedTSNull())
				DateTime.TryParse(row.CreatedTS, out createdTS);

			ProfileData data = new ProfileData(
				row.IsManagerTypeNull() ? ManagerType.Discount : (ManagerType)row.ManagerType,
				row.IsCodeNull() ? string.Empty : row.Code,
				row.IsProfileNameNull() ? string.Empty : row.ProfileName,
				row.IsProfileTypeNull() ? 0 : row.ProfileType,
				row.IsPlanDiscountTypeNull() ? 0 : row.PlanDiscountType,
				row.IsPriceListTypeNull() ? -1 : row.PriceListType,
				!row.IsActiveNull() && row.Active != 0,
				createdTS,
				row.IsCreatedByIDNull() ? -1 : row.CreatedByID,
				row.IsCreatedByNameNull() ? (row.IsCreatedUserNull() ? string.Empty : row.CreatedUser) : row.CreatedByName,
				row.IsParentProfileIDNull() ? -1 : row.ParentProfileID);
			data.ID = row.IsIdNull() ? -1 : row.Id;
			return data;
		}
	}
}
