/*
 * Gives OfferBook_ProductCategorySchema a distinct internal document type for viewer registration.
 */
using ValnoLia.Modules.Contract.OfferBookCategory;

namespace ValnoLia.Client.Modules.OfferBookCategory
{
    internal class OfferBookCategoryDocument : OfferBook_ProductCategorySchema
    {
    }
}
