/*
 * An empty user control that meets ITotalsInfo by exposing a new TotalsInfoSlip. Unlike
 * TotalControlButtons, it attaches no labels, buttons or check editor to that slip.
 */
using System.Windows.Forms;

namespace MelreVex.Wireless.Client.Sales
{
    public partial class TotalControlProxy : UserControl, ITotalsInfo
    {
        #region Properties

        public TotalsInfoSlip Slip
        {
            get
            {
                return _slip;
            }
        }
        #endregion

        #region Private members
        private TotalsInfoSlip _slip;
        #endregion

        #region Life cycle
        public TotalControlProxy()
        {
            InitializeComponent();
            _slip = new TotalsInfoSlip();

        }
        #endregion
    }
}
