/*
 * Two value kinds; Value is an alias equal to Amount.
 */
namespace ValnoLia.Client.DiscountManager.ProfileEditors
{
    internal enum ValueType
    {
        Percent,

        Amount,

        Value = Amount
    }
}
