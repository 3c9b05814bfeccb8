/*
 * Groups public references to the sale totals controls: amount labels, tender button, include-tax
 * checkbox and authorized-amount picture. Other code fills or reads them through this class, which
 * holds no logic.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace MelreVex.Wireless.Client.Sales
{
    public class TotalsInfoSlip
    {
        public Label lb_TotalAmount;
        public Label lb_CostAmount;
        public Label lb_DiscontAmount;
        public Label lb_TaxAmount;
        public Button btnTender;
        public UltraCheckEditor includeTax;
        public Label lb_AuthorizedAmount;
        public UltraPictureBox pictureBoxAuthorizedAmount;
    }
}
