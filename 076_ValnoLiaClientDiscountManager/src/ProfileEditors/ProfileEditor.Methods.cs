namespace ValnoLia.Client.DiscountManager.ProfileEditors
{
	using ValnoLia.Contract.DiscountManager;

	internal delegate void CreateProfile(ManagerType mgr, IsProfileExist profExist, ProfileChange onChange);
	internal delegate void EditProfile(ProfileData profile, IsProfileExist profExist, ProfileChange onCreate, ProfileChange onChange);
	/// <summary>
	/// The bool result tells the caller whether the profile was deleted.
	/// </summary>
	internal delegate bool DeleteProfile(ProfileListSchema.ProfileListRow profile);

	/// <summary>
	/// Chooses whether a value is set, subtracted or added.
	/// </summary>
	internal enum IncrementType { SET, SUB, ADD, REPLACE = SET }
	/// <summary>
	/// Names the price field that an increment applies to.
	/// </summary>
	internal enum FieldType
	{
		MarginPercent,
		MarginAmount,
		DiscountPercent,
		DiscountAmount,
		MinPrice,
		/// <summary>The third field of the set-values list: the minimum (or, for cash, suggested retail) price.</summary>
		Price = MinPrice
	}
}
