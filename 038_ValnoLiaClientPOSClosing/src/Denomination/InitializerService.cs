/*
 * Binds each denomination's count and total editors to the matching entry of the screen's
 * denomination collection, binds the grand total, then starts change tracking on the totals and
 * shows or hides the two-unit banknote panel from configuration.
 */
namespace ValnoLia.Client.POSClosing.Denomination
{
    using System.Windows.Forms;
    using ValnoLia.Contract.POSClosing;
    using MelreVex.Wireless.Client;

    internal class InitializerService : DenominationCountServiceBase
    {
        public override void Invoke()
        {
            // The three arrays are matched by index, so entry i of each must refer to the same
            // denomination; reordering one without the others binds editors to the wrong entry.
            Control[] numericEditors = { Screen.numericHundred, Screen.numericFifty, Screen.numericTwenty, Screen.numericTen, Screen.numericFive, Screen.numericTwo, Screen.numericOne, Screen.numericFiftyCents, Screen.numericTwentyFiveCent, Screen.numericTenCent, Screen.numericFiveCent, Screen.numericOneCent };
            Control[] totalEditors = { Screen.currencyHundredTotal, Screen.currencyFiftyTotal, Screen.currencyTwentyTotal, Screen.currencyTenTotal, Screen.currencyFiveTotal, Screen.currencyTwoTotal, Screen.currencyOneTotal, Screen.currencyFiftyCentsTotal, Screen.currencyTwentyFiveCentTotal, Screen.currencyTenCentTotal, Screen.currencyFiveCentTotal, Screen.currencyOneCentTotal };
            DenominationInfo.DenominationType[] types = { DenominationInfo.DenominationType.Hundred, DenominationInfo.DenominationType.Fifty, DenominationInfo.DenominationType.Twenty, DenominationInfo.DenominationType.Ten, DenominationInfo.DenominationType.Five, DenominationInfo.DenominationType.Two, DenominationInfo.DenominationType.One, DenominationInfo.DenominationType.FiftyCents, DenominationInfo.DenominationType.TwentyFiveCent, DenominationInfo.DenominationType.TenCent, DenominationInfo.DenominationType.FiveCent, DenominationInfo.DenominationType.OneCent };

            for (int i = 0; i < types.Length; i++)
            {
                DenominationInfo.DenominationType type = types[i];
                DenominationInfo info = this.Document.GetById(type);

                Control numericEditor = numericEditors[i];
                Control totalEditor = totalEditors[i];
                // Binding the editor's Value to Count writes an edited count back to the entry
                // when the editor validates, and the paired total editor shows that entry's Total.
                numericEditor.DataBindings.Add("Value", info, "Count");
                totalEditor.DataBindings.Add("Value", info, "Total");
            }

            Screen.currencyTotal.DataBindings.Add("Value", this.Document.Totals, "Total");
            
            this.Document.Totals.BeginTrackChanges();

            // Unboxing throws if the parameter is missing or not a boolean.
            Screen.panelToonie.Visible = (bool)Config.GetConfigurationParameter("CashRegister.Show2USDBanknote");
        }
    }
}
