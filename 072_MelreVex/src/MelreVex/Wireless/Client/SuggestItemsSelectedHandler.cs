/*
 * Delegate passing the chosen suggestion items, their sale item and an activation flag.
 */
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Business.Sales;

namespace MelreVex.Wireless.Client
{
    public delegate void SuggestItemsSelectedHandler(SuggestSaleItem[] items, SaleItem saleItem, bool withActivation);
}
