/*
 * Wires the close-register screen to its document. It binds the header labels, grids, totals and
 * deposit fields, configures both grids and turns the first reconcile row's second cell into an
 * edit button. It then runs the CheckDenominationStatus and BlindAmounts services and sets the
 * window title. Every binding is added unconditionally, and WinForms rejects a second binding to
 * the same control property with ArgumentException, so Invoke must run only once per screen.
 */
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.POSClosing.Close
{
    class InitializerService : CloseRegisterServiceBase
    {
        public override void Invoke()
        {
            #region User Data

            Screen.labelLocation.DataBindings.Add("Text", WorkspaceCore.AppClient.MyPermissionManager, "DefaultStoreName");
            Screen.labelPOS.DataBindings.Add("Text", Document.PosClosing, "PosID");
            Screen.labelOpenedBy.DataBindings.Add("Text", Document.PosOpened, "UserName");
            // With formatting enabled, the "g" format shows the operation time as a short date
            // plus a short time.
            Screen.labelOpenedOn.DataBindings.Add("Text", Document.PosOpened, "OperationTime", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "g");
            Screen.labelClosingBy.DataBindings.Add("Text", Document.PosClosing, "UserName");
            Screen.labelClosingOn.DataBindings.Add("Text", Document.PosClosing, "OperationTime", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "g");

            #endregion

            #region Grid & Totals

            Screen.gridReconcilation.DataSource = Document.Reconciles;
            Screen.gridCoupons.DataSource = Document.Coupons;

            Screen.currencyManualTotal.DataBindings.Add("Value", Document.Reconciles.Totals, "ManualTotal");
            Screen.currencySystemTotal.DataBindings.Add("Value", Document.Reconciles.Totals, "SystemTotal");
            Screen.currencyVarianceTotal.DataBindings.Add("Value", Document.Reconciles.Totals, "VarianceTotal");
            Document.Reconciles.Totals.BeginTrackChanges();

            Screen.currencyCashCount.DataBindings.Add("Value", Document, "CashCount");
            Screen.currencyCashDeposit.DataBindings.Add("Value", Document, "CashDeposit");
            Screen.currencyCashFloat.DataBindings.Add("Value", Document, "CashFloat");
            Screen.currencyCheckDeposit.DataBindings.Add("Value", Document, "CheckDeposit");
            Screen.currencyTotalDeposit.DataBindings.Add("Value", Document, "TotalDeposit");
            Document.BeginTrackChanges();

            Screen.textNotes.DataBindings.Add("Text", Document, "Notes");

            #endregion

            #region Grid Conifguration

            System.Windows.Forms.Keys key = System.Windows.Forms.Keys.Return;
            UltraGridAction action = UltraGridAction.ExitEditMode;
            // The zero state and modifier-key arguments disallow and require nothing, so Return
            // exits edit mode in any grid state.
            GridKeyActionMapping mapping = new GridKeyActionMapping(key, action, 
                0, 0, 
                0, 0);

            Screen.gridReconcilation.KeyActionMappings.Add(mapping);
            Screen.gridReconcilation.DisplayLayout.Override.HeaderAppearance.FontData.Bold =
                Infragistics.Win.DefaultableBoolean.False;

            // The same mapping object is added to both grids.
            Screen.gridCoupons.KeyActionMappings.Add(mapping);
            Screen.gridCoupons.DisplayLayout.Override.HeaderAppearance.FontData.Bold =
                Infragistics.Win.DefaultableBoolean.False;

            #endregion

            #region Cell Styling

            // Requires at least one reconcile row with at least two cells, or the indexers throw.
            // The edit button style makes this cell raise ClickCellButton, which
            // DenominationService handles by opening the count dialog.
            Screen.gridReconcilation.Rows[0].Cells[1].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            Screen.gridReconcilation.Rows[0].Cells[1].CellDisplayStyle =
                Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            #endregion

            // These run after the grid's DataSource is set because both walk the grid's rows; run
            // earlier, they would find no rows to update.
            Services["CheckDenominationStatus"].Invoke();
            Services["BlindAmounts"].Invoke();

            #region Form texts

            // For example, a localized title of "Close Register" and PosID 3 give "Close Register
            // [#3]".
            Screen.Text = string.Format("{0} [#{1}]", Screen.GetLocalizedString("Title"), Document.PosClosing.PosID);

            #endregion

            #region Permisions

            if (Screen.buttonXReport.Enabled)
            {
                // The X report button is only ever narrowed here: it stays disabled if already
                // disabled, and is kept enabled only when the item permission check does not
                // return Accessible.No.
                Screen.buttonXReport.Enabled = WirelessClient.ApplicationClient.ItemPermission("M010A031") != wscommon.Accessible.No;
            }

            #endregion
        }
    }
}
