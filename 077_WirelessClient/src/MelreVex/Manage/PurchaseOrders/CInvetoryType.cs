/*
 * Gives the grid's InventoryType column a dropdown that shows Standard for stored value 1 and
 * Serial for stored value 2.
 */
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace MelreVex.Manage.PurchaseOrders
{
    public class CInvetoryType
    {
        public CInvetoryType()
        {
            
        }


        public static void GetValueList(UltraGrid dgItems)
        {
            //Add Initial
            ValueList vlInitial = new ValueList();

            //Standard
            ValueListItem vli1 = new ValueListItem();
            vli1.DataValue = 1;
            vli1.DisplayText = "Standard";
            vlInitial.ValueListItems.Add(vli1);

            //Serial
            ValueListItem vli2 = new ValueListItem();
            vli2.DataValue = 2;
            vli2.DisplayText = "Serial";
            vlInitial.ValueListItems.Add(vli2);


            // Each call registers a new list on the layout; band 0 must contain an InventoryType
            // column, or the column lookup fails.
            dgItems.DisplayLayout.ValueLists.Add(vlInitial);
            dgItems.DisplayLayout.Bands[0].Columns["InventoryType"].ValueList = vlInitial;
        }
    }
}
