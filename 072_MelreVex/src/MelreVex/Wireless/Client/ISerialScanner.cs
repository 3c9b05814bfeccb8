/*
 * Exposes one event, CancelSuggestItems, whose handler receives the SaleItem concerned.
 */
using MelreVex.Wireless.Business.Sales;

namespace MelreVex.Wireless.Client
{
    public delegate void CancelSuggestItemsHandler(SaleItem saleItem);

    public interface ISerialScanner
    {
        event CancelSuggestItemsHandler CancelSuggestItems;
    }
}
