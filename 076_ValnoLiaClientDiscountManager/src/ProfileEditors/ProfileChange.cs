/*
 * Delegate type that takes a ProfileData and returns nothing.
 */
using ValnoLia.Contract.DiscountManager;

namespace ValnoLia.Client.DiscountManager.ProfileEditors
{
    internal delegate void ProfileChange(ProfileData data);
}
