using System.Drawing;
using System.Windows.Forms;

namespace WirelessClient.NewProduct.InventoryLevelPages
{
    /// <summary>
    /// The general page of the inventory level: minimum quantity and supplier, with the on hand,
    /// on order and in transit quantities of the location.
    /// </summary>
    public partial class InventoryLevelGeneral : UserControl
    {
        public InventoryLevelGeneral()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Values inherited from the parent location are shown in gray.
        /// </summary>
        public bool Inherited
        {
            set
            {
                txtMinQuantity.ForeColor =
                uceSupplier.ForeColor = value ? Color.Gray : Color.Black;
            }
        }
    }
}
