/*
 * Makes Enter work like Tab across the twelve denomination inputs. Each input's KeyDown event is
 * wired to one shared handler, which moves focus to the next control in tab order.
 */
using System.Windows.Forms;

namespace ValnoLia.Client.POSClosing.Denomination
{
    class TabberService : DenominationCountServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.numericHundred.KeyDown += Numeric_KeyDown;
            Screen.numericFifty.KeyDown += Numeric_KeyDown;
            Screen.numericTwenty.KeyDown += Numeric_KeyDown;
            Screen.numericTen.KeyDown += Numeric_KeyDown;
            Screen.numericTwo.KeyDown += Numeric_KeyDown;
            Screen.numericFive.KeyDown += Numeric_KeyDown;
            Screen.numericOne.KeyDown += Numeric_KeyDown;
            Screen.numericFiftyCents.KeyDown += Numeric_KeyDown;
            Screen.numericTwentyFiveCent.KeyDown += Numeric_KeyDown;
            Screen.numericTenCent.KeyDown += Numeric_KeyDown;
            Screen.numericFiveCent.KeyDown += Numeric_KeyDown;
            Screen.numericOneCent.KeyDown += Numeric_KeyDown;
        }

        void Numeric_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The arguments move forward, stop only at tab stops, include nested controls and
                // wrap from the last control back to the first.
                Screen.SelectNextControl(sender as Control, true, true, true, true);
            }
        }
    }
}
