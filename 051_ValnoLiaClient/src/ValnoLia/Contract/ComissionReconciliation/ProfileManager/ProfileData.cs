using System;
using ProfileListSchema = ValnoLia.Contract.DiscountManager.ProfileListSchema;

namespace ValnoLia.Contract.ComissionReconciliation.ProfileManager
{
	/// <summary>
	/// A sub-dealer commission profile as its profile manager lists, creates and edits it. It
	/// travels to and from the server as a row of the profile list (ProfileListSchema).
	/// </summary>
	[Serializable]
	public class ProfileData
	{
		/// <summary>
		/// A new profile (parentProfileID: the profile it is made from, -1 for none). The ID stays
		/// -1 until the server has stored it.
		/// </summary>
		public ProfileData(ProfileType profileType, string code, string profileName, bool active, DateTime createdTS,
			string createdUser, int parentProfileID)
		{
			ID = -1;
			ManagerType = profileType;
			Code = code;
			ProfileName = profileName;
			Active = active;
			CreatedTS = createdTS;
			CreatedUser = createdUser;
			ParentProfileID = parentProfileID;
		}

		/// <summary>
		/// The profile's key.
		/// </summary>
		public int ID { get; set; }

		/// <summary>
		/// Payable or receivable.
		/// </summary>
		public ProfileType ManagerType { get; set; }

		/// <summary>
		/// The profile's code, unique among the commission profiles.
		/// </summary>
		public string Code { get; set; }

		public string ProfileName { get; set; }

		public bool Active { get; set; }

		public DateTime CreatedTS { get; set; }

		/// <summary>
		/// The name of the user who created the profile.
		/// </summary>
		public string CreatedUser { get; set; }

		/// <summary>
		/// The profile this one was made from; -1 for none.
		/// </summary>
		public int ParentProfileID { get; set; }

		/// <summary>
		/// The profile as a one-row profile list, the form the service takes and the manager's grid
		/// binds.
		/// </summary>
		public ProfileListSchema Convert2Schema()
		{
			ProfileListSchema schema = new ProfileListSchema();
			ProfileListSchema.ProfileListRow row = schema.ProfileList.NewProfileListRow();
			row.Id = ID;
			row.ProfileType = (int)ManagerType;
			row.Code = Code;
			row.ProfileName = ProfileName;
			row.Active = Active ? 1 : 0;
			row.CreatedTS = CreatedTS.ToString(System.Globalization.CultureInfo.CurrentCulture);
			row.CreatedUser = CreatedUser;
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
				row.IsProfileTypeNull() ? ProfileType.Payable : (ProfileType)row.ProfileType,
				row.IsCodeNull() ? string.Empty : row.Code,
				row.IsProfileNameNull() ? string.Empty : row.ProfileName,
				!row.IsActiveNull() && row.Active != 0,
				createdTS,
				row.IsCreatedUserNull() ? string.Empty : row.CreatedUser,
				row.IsParentProfileIDNull() ? -1 : row.ParentProfileID);
			data.ID = row.IsIdNull() ? -1 : row.Id;
			return data;
		}
	}
}
