/*
 * Delegate type that answers whether a profile with a given code exists.
 */
namespace ValnoLia.Client.DiscountManager.ProfileEditors {
    internal delegate bool IsProfileExist(string code);
}
