/*
 * Form contract around a SaleItem: two Initialize overloads take product and store IDs, one adding
 * a withPlan flag; outcomes arrive through SuggestItemsSelected or CancelSuggestItems, the latter
 * event type shared with ISerialScanner.
 */
using System.Collections;
using System.Drawing;
using MelreVex.Wireless.Business.Sales;

namespace MelreVex.Wireless.Client
{
    public interface ISuggestItemForm
    {
        void Show();
        void Initialize(int productID, int storeID, SaleItem saleItem);
        void Initialize(int productID, int storeID, bool withPlan, SaleItem saleItem);
        void SetNotAllowedSerials(Hashtable hash);
        bool AllMandatoryAvailable(out string ProductName);
        void SetParentFormRect(Rectangle rect);
        bool Canceled { get; }
        int siCount { get; }
        event SuggestItemsSelectedHandler SuggestItemsSelected;
        event CancelSuggestItemsHandler CancelSuggestItems;
    }
}
