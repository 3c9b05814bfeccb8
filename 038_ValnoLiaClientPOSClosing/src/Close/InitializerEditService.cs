/*
 * Builds the edit screen once. It binds labels, currency fields and both grids to the document,
 * starts change tracking, and maps Enter to cell navigation. It then runs the denomination and
 * blind-amount services, which both read grid rows, so they must come after the grid's DataSource
 * is set. Finally it locks ManualCount on rows that are not editable.
 */
using System.Windows.Forms;
using ValnoLia.Documents.UI;
using ValnoLia.Contract.POSClosing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace ValnoLia.Client.POSClosing.Close
{
    class InitializerEditService : EditRegisterServiceBase
    {
        public override void Invoke()
        {
            // Bind controls.
            Screen.labelLocation.DataBindings.Add("Text", Document, "Location");
            Screen.labelPOS.DataBindings.Add("Text", Document.PosClosing, "PosID");
            Screen.labelOpenedBy.DataBindings.Add("Text", Document.PosOpened, "UserName");
            // Formatting must be enabled for the "g" format (general date, short time) to apply to
            // the bound time.
            Screen.labelOpenedOn.DataBindings.Add("Text", Document.PosOpened, "OperationTime", true, DataSourceUpdateMode.OnValidation, "g");
            Screen.labelClosingBy.DataBindings.Add("Text", Document.PosClosing, "UserName");
            Screen.labelClosingOn.DataBindings.Add("Text", Document.PosClosing, "OperationTime", true, DataSourceUpdateMode.OnValidation, "g");
            // Grid rows exist only after this binding; the row indexing and the services invoked
            // below depend on it.
            Screen.gridReconcilation.DataSource = Document.Reconciles;
            Screen.gridCoupons.DataSource = Document.Coupons;
            Screen.currencyManualTotal.DataBindings.Add("Value", Document.Reconciles.Totals, "ManualTotal");
            Screen.currencySystemTotal.DataBindings.Add("Value", Document.Reconciles.Totals, "SystemTotal");
            Screen.currencyVarianceTotal.DataBindings.Add("Value", Document.Reconciles.Totals, "VarianceTotal");

            // We need to see Totals to update the variance when manual count is changed.
            Document.Reconciles.Totals.BeginTrackChanges();

            Screen.currencyCashCount.DataBindings.Add("Value", Document, "CashCount");
            Screen.currencyCashDeposit.DataBindings.Add("Value", Document, "CashDeposit");
            Screen.currencyCashFloat.DataBindings.Add("Value", Document, "CashFloat");
            Screen.currencyCheckDeposit.DataBindings.Add("Value", Document, "CheckDeposit");
            Screen.currencyTotalDeposit.DataBindings.Add("Value", Document, "TotalDeposit");
            Document.BeginTrackChanges();
            Screen.textNotes.DataBindings.Add("Text", Document, "Notes");

            // Enter moves to the next cell instead of using its default action; the same mapping
            // object is added to both grids.
            GridKeyActionMapping mapEnter = new GridKeyActionMapping(
                Keys.Return, UltraGridAction.NextActiveCell, 0, 0, SpecialKeys.None, SpecialKeys.None);
            Screen.gridReconcilation.KeyActionMappings.Add(mapEnter);
            Screen.gridReconcilation.DisplayLayout.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.False;
            Screen.gridCoupons.KeyActionMappings.Add(mapEnter);
            Screen.gridCoupons.DisplayLayout.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.False;

            // Manual count column.
            Screen.gridReconcilation.Rows[0].Cells[1].Style = ColumnStyle.EditButton;
            // This cell's edit button is what opens the denomination dialog in
            // DenominationEditService; the indexing requires the grid to have at least one row.
            Screen.gridReconcilation.Rows[0].Cells[1].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            // Denomination.
            Services["CheckDenominationStatus"].Invoke();

            // Display blind amounts.
            Services["BlindAmounts"].Invoke();

            // Form title.
            Screen.Text = string.Format("{0} [#{1}]", "Edit batch", Document.BatchId);

            // For audit.
            Screen.gridReconcilation.DisplayLayout.Bands[0].Columns["IsEditable"].Hidden = true;
            // Runs after CheckDenominationStatus, so NoEdit here overrides any activation it set
            // on rows marked not editable. The cast requires IsEditable to hold a non-null bool.
            foreach (UltraGridRow row in Screen.gridReconcilation.DisplayLayout.Rows)
            {
                if (!(bool) row.Cells["IsEditable"].Value)
                {
                    row.Cells["ManualCount"].Activation = Activation.NoEdit;
                }
            }
        }
    }
}
