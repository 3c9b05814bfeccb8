/*
 * Loader contract: raises OnGetProfile, or OnGetActiveProfile with an only-active flag, and takes
 * the profile list through the set-only DataSource.
 */
using ValnoLia.Contract.ComissionReconciliation.ProfileManager;
using ProfileListSchema = ValnoLia.Contract.DiscountManager.ProfileListSchema;

namespace ValnoLia.Client.ComissionReconciliation.ProfileManager
{
    internal interface IProfileLoader
    {
        event GetProfile OnGetProfile;
        event GetActiveProfile OnGetActiveProfile;
        ProfileListSchema DataSource { set; }
    }
}
