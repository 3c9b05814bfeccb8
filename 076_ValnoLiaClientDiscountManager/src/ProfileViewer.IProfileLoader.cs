/*
 * Defines a profile list source: events ask for profiles by manager type, optionally only active
 * ones, and a setter receives the list.
 */
namespace ValnoLia.Client.DiscountManager
{
	using ValnoLia.Contract.DiscountManager;

	internal delegate void GetProfile(ManagerType mgr);
	internal delegate void GetActiveProfile(ManagerType mgr, bool onlyActive);

	internal interface IProfileLoader
	{
		event GetProfile OnGetProfile;
		event GetActiveProfile OnGetActiveProfile;

		ProfileListSchema DataSource { set; }
	}
}
