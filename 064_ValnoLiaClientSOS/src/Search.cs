/*
 * Callback type that takes one ProductFilter and returns nothing to its caller.
 */
namespace ValnoLia.Client.SOS
{
    using ValnoLia.Contract.SOS;

    internal delegate void StartSearch(ProductFilter filter);
}
