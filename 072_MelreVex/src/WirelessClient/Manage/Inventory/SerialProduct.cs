/*
 * Pairs a product ID with a serial string and matches that pair against the ProductID and Serial
 * cells of a grid row.
 */
using System;

using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using WirelessClient.Framework;
using WirelessClient.Manage.Products;

namespace WirelessClient.Manage.Inventory
{
    public struct SerialProduct
    {
        public int ProductID;
        public string Serial;

        public SerialProduct(int _ProductID, string _Serial)
        {
            ProductID = _ProductID;
            Serial = _Serial;
        }

        public bool Equals(UltraGridRow row)
        {
            // The boxed cell value must be the same type, so an int cell matches but a long cell
            // never does. A null cell value throws.
            return row.Cells["ProductID"].Value.Equals(this.ProductID) && row.Cells["Serial"].Value.Equals(this.Serial);
        }
    }
}
