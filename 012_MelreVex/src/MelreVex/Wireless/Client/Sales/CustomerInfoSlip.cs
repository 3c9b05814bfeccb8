/*
 * Holds public references to the customer controls of a sale: referrals, reference, note, bill-to,
 * ship-to, balance and the customer entity box. This lets other code reach them as one group; the
 * class has no behavior of its own.
 */
using System.Windows.Forms;
using ValnoLia.UI.Controls.WorkSpaces;
using ValnoLia.Client.Interfaces;
using ValnoLia.Client.Interfaces;

using ValnoLia.Client.Modules;

namespace MelreVex.Wireless.Client.Sales
{
    public class CustomerInfoSlip
    {
        public ComboBox cbxReferrals;
        public TextBox txtReference;
        public TextBox textNote;
        public BillShipToControl2 billToInfo;
        public BillShipToControl2 shipToInfo;
        public Label lblBalance;

        /// <summary>
        /// Customer ETB
        /// </summary>
        public MelreVex.Wireless.Windows.Controls.EntityTextBox2 etb_Customer;

    }
}
