/*
 * Binds the screen's editors to the document's properties, titles the form with the register
 * number and starts change tracking.
 */
using System.Windows.Forms;
using ValnoLia.Localization;

namespace ValnoLia.Client.POSClosing.Open
{
    class InitializerService : OpenRegisterServiceBase
    {
        public override void Invoke()
        {
            Screen.currencyManualCount.DataBindings.Add("Value", Document, "ManualCount");
            Screen.currencyFloatAdj.DataBindings.Add("Value", Document, "FloatAdjustment");
            // The variance is formatted as currency ("c") and written back only on validation.
            Screen.textCurrencyLabel.DataBindings.Add("Text", Document, "Variance",
                true, DataSourceUpdateMode.OnValidation, 0, "c");
            Screen.currencySystemCount.DataBindings.Add("Value", Document, "SystemCount");
            Screen.currencyTotal.DataBindings.Add("Value", Document, "Total");
            Screen.textNotes.DataBindings.Add("Text", Document, "Notes");
            Screen.Text = string.Format("{0} [#{1}]", Screen.GetLocalizedString("Title"),
                Document.Pos.PosID);
            // Tracking begins only after all bindings are in place.
            Document.Reconciles.Totals.BeginTrackChanges();
            Document.BeginTrackChanges();
        }
    }
}
