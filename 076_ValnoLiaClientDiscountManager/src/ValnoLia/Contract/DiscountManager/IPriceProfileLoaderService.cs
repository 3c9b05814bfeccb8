using System.ServiceModel;

namespace ValnoLia.Contract.DiscountManager
{
	/// <summary>
	/// Server contract of the discount manager: the price and discount profiles, their products
	/// and activated phone values, and the profiles' assignments to employees in stores.
	/// </summary>
	[ServiceContract()]
	public interface IPriceProfileLoaderService
	{
		/// <summary>
		/// The profiles of the manager type the request's single row names (only the active ones
		/// when it says so).
		/// </summary>
		[OperationContract]
		ProfileListSchema GetProfileList(ManagerTypeSchema managerType);

		/// <summary>
		/// Stores the new profile of the list's single row and returns it as stored, with its ID.
		/// </summary>
		[OperationContract]
		ProfileListSchema CreateProfile(ProfileListSchema profile);

		/// <summary>
		/// Saves a profile's header and its changed product and activated phone values.
		/// </summary>
		[OperationContract]
		void ModifyProfile(ProfileUpdateSchema data);

		/// <summary>
		/// Deletes the profile with this code among the profiles of the manager type named.
		/// </summary>
		[OperationContract]
		void DeleteProfile(ManagerTypeSchema managerType, string code);

		/// <summary>
		/// The products matching the filter with the profile's values.
		/// </summary>
		[OperationContract]
		ProfileProductsSchema GetProfileProducts(ProfileProductsFilterSchema filter);

		/// <summary>
		/// The activated phone values of the profile.
		/// </summary>
		[OperationContract]
		ProfileActivatedPhonesSchema GetProfileActivatedPhones(int profileID);

		/// <summary>
		/// The assignments matching the filter, with the total count of matches.
		/// </summary>
		[OperationContract]
		AssignmentSchema GetAssignments(AssignmentFilterSchema filter);

		/// <summary>
		/// Saves the changed assignments.
		/// </summary>
		[OperationContract]
		void ModifyAssignments(AssignmentModifySchema data);
	}
}
