using System.ServiceModel;
using ProfileListSchema = ValnoLia.Contract.DiscountManager.ProfileListSchema;

namespace ValnoLia.Contract.ComissionReconciliation.ProfileManager
{
	/// <summary>
	/// Server contract of the sub-dealer commission profiles: the profile list, creating, editing
	/// and deleting profiles, their commission values and the express update.
	/// </summary>
	[ServiceContract()]
	public interface IProfileLoaderService
	{
		/// <summary>
		/// The commission profiles (only the active ones when onlyActive).
		/// </summary>
		[OperationContract]
		ProfileListSchema GetProfileList(bool onlyActive);

		/// <summary>
		/// Stores the new profile of the list's single row and returns it as stored, with its ID.
		/// </summary>
		[OperationContract]
		ProfileListSchema CreateProfile(ProfileListSchema profile);

		/// <summary>
		/// Saves a profile's header and its changed commission values.
		/// </summary>
		[OperationContract]
		void ModifyProfile(ProfileUpdateSchema data);

		/// <summary>
		/// Deletes the profile with this ID.
		/// </summary>
		[OperationContract]
		void DeleteProfile(int profileID);

		/// <summary>
		/// The commission values of the profile that the filter matches.
		/// </summary>
		[OperationContract]
		ProfileProductsSchema GetProfileProducts(ProfileProductsFilterSchema filter);

		/// <summary>
		/// Applies the express update of the request's single row; returns the number of values
		/// changed.
		/// </summary>
		[OperationContract]
		int CommissionProfileExpressUpdate(CommissionProfileExpressUpdateSchema data);
	}
}
