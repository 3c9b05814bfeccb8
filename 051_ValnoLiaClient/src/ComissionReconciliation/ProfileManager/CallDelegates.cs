/*
 * Declares the delegate signatures used to create, delete, edit and load profiles and to fetch
 * products. CreateProfile and EditProfile take an IsProfileExist check on a code and ProfileChange
 * callbacks that receive the ProfileData.
 */
using ValnoLia.Contract.ComissionReconciliation.ProfileManager;
using ProfileListSchema = ValnoLia.Contract.DiscountManager.ProfileListSchema;

namespace ValnoLia.Client.ComissionReconciliation.ProfileManager
{
    internal delegate void CreateProfile(ProfileType mgr, IsProfileExist @is, ProfileChange onChange);
    internal delegate bool DeleteProfile(ProfileListSchema.ProfileListRow profile);
    internal delegate void EditProfile(ProfileData profile, IsProfileExist profExist, ProfileChange onCreate, ProfileChange onChange);
    internal delegate void GetActiveProfile(bool onlyActive);
    internal delegate void GetProducts(ProfileProductsFilterSchema filter);
    internal delegate void GetProfile();
    internal delegate bool IsProfileExist(string code);
    internal delegate void ProfileChange(ProfileData data);
}
