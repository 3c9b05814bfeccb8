/*
 * Makes Enter in the manual-count or float editor move focus to the next control in tab order, as
 * Tab would.
 */
using System.Windows.Forms;

namespace ValnoLia.Client.POSClosing.Open
{
    class TabberService : OpenRegisterServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.currencyManualCount.KeyDown += Numeric_KeyDown;
            Screen.currencyFloatAdj.KeyDown += Numeric_KeyDown;
        }

        private void Numeric_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Enter)
            {
                // The arguments mean: forward, tab-stop controls only, nested controls included,
                // and wrap to the first control.
                Screen.SelectNextControl(sender as Control, true, true, true, true);
            }
        }
    }
}
