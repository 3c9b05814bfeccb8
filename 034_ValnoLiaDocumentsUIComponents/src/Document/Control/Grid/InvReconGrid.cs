/*
 * Shows one list of an InvReconciliation document in an editable Infragistics grid: matched
 * details, overstock, deficit or undefined items. Which list is shown is decided only by which of
 * the document's collections is bound as DataSource. OnSetupGrid reads configuration, lays out the
 * product columns, the serial child band and the status value list. OnShownGrid then looks up the
 * reconciliation type and walks every product and serial row to set which cells can be edited.
 * LoadConfigurationSettings must run before SetupColumns, because the description column it shows
 * depends on the flag it loads.
 */
using ValnoLia.Documents.Client.Management;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using MelreVex.Wireless.Business;
using ValnoLia.Documents.Processes.InvAdjustment;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ValnoLia.Documents.Contract;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace ValnoLia.Documents.UI.Components.Document.Control.Grid
{
    public class InvReconGrid : DocumentDetailsGridBase
    {
        /// <summary>
        /// Key of the child band that holds serial rows under each product. Column setup, the
        /// status value list and the flag pass all look the band up by this key.
        /// </summary>
        private const string SerialBandKey = "SerialList";
        /// <summary>
        /// Key under which the status value list is added to the layout and then bound to the
        /// Serial4 column.
        /// </summary>
        private const string StatusValueListKey = "CurrentStatus";

        // Fields
        private LocationItem CurrentLocation;
        private InvReconciliationType ReconciliationType;
        private bool InitFinished = false;
        private bool ChildDialogOpened = false;
        private ValueList StatusValueList;
        /// <summary>
        /// Set by LoadConfigurationSettings. When true, SetupColumns shows FullDescription;
        /// otherwise it shows ShortDescription.
        /// </summary>
        private bool Documents_FullDescription;
        /// <summary>
        /// Backing field for ExtMode. Starts false, so the four extended quantity columns begin in
        /// whatever visibility SetupColumns gave them.
        /// </summary>
        private bool extMode;
        private System.ComponentModel.IContainer components;

        // Constructor
        public InvReconGrid()
        {
            try
            {
                // Band 0 is the product band. The settings below apply to it before any data is
                // bound, and SetupColumns later overrides ViewStyle and AutoFitStyle for the
                // non-undefined lists.
                DisplayLayout.Bands[0].Override.RowSpacingAfter = 2;
                DisplayLayout.Bands[0].Override.HeaderClickAction = HeaderClickAction.Select;
                DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
                DisplayLayout.Override.AllowColSizing = AllowColSizing.Free;
                DisplayLayout.ViewStyle = ViewStyle.SingleBand;
                DisplayLayout.TabNavigation = TabNavigation.NextCell;
                base.TabStop = true;

                // Plain and alternate rows get the same back colour, so rows are not striped.
                DisplayLayout.Bands[0].Override.RowAlternateAppearance.BackColor =
                    DisplayLayout.Bands[0].Override.RowAppearance.BackColor =
                    FormBase.GridRowBackColor;
                DisplayLayout.Bands[0].Override.RowSelectorWidth = 10;

                DrawFilter = new ProductInventoryTypeIconDrawFilter();
                AllowAddItem = false;
            }
            catch (Exception ex)
            {
                // A layout failure is reported and not rethrown, so the control is still created
                // and InitializeComponent still runs.
                WorkspaceCore.HandleException(ex);
            }
            InitializeComponent();
        }

        public InvReconGrid(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        // Properties
        [Browsable(false)]
        public override int DocumentStatusID
        {
            get => base.DocumentStatusID;
            set
            {
                // Only status 4 turns Lookup and BackQuantity into plain edit cells. Every other
                // status gives them an edit button. The base setter runs after the styles are
                // changed.
                GetColumnByKey("Lookup").Style =
                    value != 4 ? ColumnStyle.EditButton : ColumnStyle.Edit;
                GetColumnByKey("BackQuantity").Style =
                    value != 4 ? ColumnStyle.EditButton : ColumnStyle.Edit;

                base.DocumentStatusID = value;
            }
        }

        public override int Count
        {
            get
            {
                // An empty grid counts 0. The undefined list counts every row, because its rows
                // have no ProductID.
                if (Rows.Count == 0) return 0;
                if (IsUndefined) return Rows.Count;
                // For the other lists, the last row is left out when its ProductID is null or not
                // positive. Example: with 5 rows and a last-row ProductID of 0, Count is 4; with
                // ProductID 17 it is 5.
                return Rows[Rows.Count - 1].Cells["ProductID"].Value == null
                    || (int)Rows[Rows.Count - 1].Cells["ProductID"].Value <= 0
                        ? Rows.Count - 1
                        : Rows.Count;
            }
        }

        public InvReconciliation Document =>
            base.Document as InvReconciliation;

        /// <summary>
        /// The four Is* checks compare references between DataSource and a collection of Document.
        /// At most one of them is true for a given binding, and each one dereferences Document.
        /// </summary>
        public bool IsOverstock =>
            DataSource == Document.Overstock;

        public bool IsDeficit =>
            DataSource == Document.Deficit;

        public bool IsMatched =>
            DataSource == Document.Details;

        public bool IsUndefined =>
            DataSource == Document.Undefined;

        public bool ExtMode
        {
            get => extMode;
            set
            {
                // The setter does nothing outside the matched list, so ExtMode stays false there.
                if (!IsMatched) return;

                // Visibility of the four columns changes only on a real change, so setting the
                // same value again costs nothing.
                if (extMode != value)
                {
                    extMode = value;
                    SetColumnVisible("Quantity", value);
                    SetColumnVisible("BackQuantity", value);
                    SetColumnVisible("ElementaryAdjQty", value);
                    SetColumnVisible("ElementaryFixedQty", value);
                }
            }
        }

        public override void OnSetupGrid()
        {
            Update();
            try
            {
                _ = Document;
                // Looks up the location record for the logged-in store in the "Locations"
                // dictionary. If the found object is not a LocationItem, CurrentLocation becomes
                // null.
                CurrentLocation = DictionarySource.LookupDictionaryObject(
                    "Locations",
                    WorkspaceCore.GetCurrentLoginedStoreID(),
                    false
                ) as LocationItem;

                LoadConfigurationSettings();

                SetupColumns();
                SetComboBoxes2Columns();

                // Any exception raised in this block, including this one, goes to
                // WorkspaceCore.HandleException. In that case UpdateMode keeps its previous value.
                if (Document == null)
                    throw new DocumentsUIException(
                        "There is no valid document passed to GoodsGrid class");

                // OnUpdate holds cell edits until the row or cell update is committed, instead of
                // writing each keystroke to the bound object.
                UpdateMode = UpdateMode.OnUpdate;
            }
            catch (System.Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        protected override void OnCellChange(CellEventArgs e)
        {
            base.OnCellChange(e);

            // Leaving edit mode right after a checkbox toggle commits the value at once, instead
            // of keeping it in the editor until focus moves.
            if (e.Cell.Column.Key == "Checked")
                PerformAction(UltraGridAction.ExitEditMode);
        }

        protected override void OnAfterCellUpdate(CellEventArgs e)
        {
            base.OnAfterCellUpdate(e);

            if (e.Cell.Column.Key == "Checked")
                PerformAction(UltraGridAction.ExitEditMode);
        }

        protected override void OnCellDataError(CellDataErrorEventArgs e)
        {
            // Bad input is quietly reverted to the original value, with no error dialog, and the
            // user stays in the cell to enter a new value.
            e.RaiseErrorEvent = false;
            e.RestoreOriginalValue = true;
            e.StayInEditMode = true;

            base.OnCellDataError(e);
        }

        public void SetMinMaxValues(string columnKey, int minWidth, int maxWidth)
        {
            // Setting equal minimum and maximum widths fixes a column's width, which is how
            // SetupColumns pins most quantity columns.
            UltraGridColumn objColumn = GetColumnByKey(columnKey);
            objColumn.MinWidth = minWidth;
            objColumn.MaxWidth = maxWidth;
        }

        #region Setup Columns

        private void SetComboBoxes2Columns()
        {
            // Stored codes are shown by their text. For example, a Serial4 value of "MA" is shown
            // as "Manual Add". UpdateRowFlags tests the same two manual codes.
            StatusValueList = DisplayLayout.ValueLists.Add(StatusValueListKey);
            StatusValueList.ValueListItems.Add("AA", "Adjustment Add");
            StatusValueList.ValueListItems.Add("AS", "Adjustment Subtract");
            StatusValueList.ValueListItems.Add("MA", "Manual Add");
            StatusValueList.ValueListItems.Add("MS", "Manual Subtract");

            // The undefined list is skipped, matching SetupColumns, which configures the serial
            // band only for the other three lists.
            if (!IsUndefined)
            {
                UltraGridBand childBand = DisplayLayout.Bands[SerialBandKey];
                UltraGridColumn col = GetColumnByKey("Serial4", childBand);
                SetColumnValueList(col, StatusValueListKey, ValueListType.Format);
            }
        }

        private void SetupColumns()
        {
            // Two header lines leave room for the "\r\n" breaks in the quantity captions.
            DisplayLayout.Bands[0].ColHeaderLines = 2;
            DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;

            // All columns start hidden, so only the columns set visible below are shown.
            HideAllColumns(this);
            // orderIndex++ gives each formatted column the next position from left to right. A
            // column added or removed in a branch shifts every later column.
            int orderIndex = 0;

            if (IsUndefined)
            {
                FormatColumn("Identifier", "Serial / UPC / SKU", false, ColumnFormat.Default, HAlign.Left, orderIndex++, 335);
                // Quantity takes the current orderIndex (1) without incrementing it, because it is
                // the last column in the undefined layout.
                FormatColumn("Quantity", "Physical  Qty", false, ColumnFormat.Decimal_1_Decimals, HAlign.Left, orderIndex, 70);

                SetColumnTabOrder("Identifier", 0);
                SetColumnVisible("Quantity", true);
                SetColumnVisible("Identifier", true);

                DisplayLayout.Bands[0].Override.ExpansionIndicator = ShowExpansionIndicator.Never;
                DisplayLayout.Override.ExpansionIndicator = ShowExpansionIndicator.Never;
            }
            else
            {
                FormatColumn("Checked", "", true, ColumnFormat.Boolean, HAlign.Left, orderIndex++, 20);
                // The header checkbox is synchronised with the RowsCollection, so ticking it sets
                // Checked on every row in that collection.
                DisplayLayout.Bands[0].Columns["Checked"].Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                DisplayLayout.Bands[0].Columns["Checked"].Header.CheckBoxAlignment = HeaderCheckBoxAlignment.Center;
                DisplayLayout.Bands[0].Columns["Checked"].Header.CheckBoxSynchronization = HeaderCheckBoxSynchronization.RowsCollection;

                FormatColumn("ProductID", "Product ID", false, ColumnFormat.Default, HAlign.Left, orderIndex++, 50);
                FormatColumn("UPC", "UPC", false, ColumnFormat.Default, HAlign.Right, orderIndex++, 100);
                FormatColumn("ShortDescription", "Description", false, ColumnFormat.Default, HAlign.Left, orderIndex++, 140, true);
                // Both description columns are formatted with the same caption. Only one is made
                // visible further down, chosen by Documents_FullDescription.
                FormatColumn("FullDescription", "Description", false, ColumnFormat.Default, HAlign.Left, orderIndex++, 140, true);
                if (IsMatched) FormatColumn("ElementaryNewQty", "Quantity", false, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);
                FormatColumn("NewQuantity", "Quantity", false, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);
                FormatColumn("BackQuantity", "Physical\r\nQty", false, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);
                FormatColumn("Quantity", "System\r\nQty", false, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);
                FormatColumn("AdjQuantity", "Adjusted\r\nQty", false, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);
                FormatColumn("ManQuantitySub", "Fixed\r\nQty", true, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);
                FormatColumn("ManQuantity", "Change\r\nCount Qty", true, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);
                FormatColumn("Difference", "Difference", false, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);
                // The mask allows a minus sign and up to seven digit positions, so a manual count
                // change can be negative.
                GetColumnByKey("ManQuantity").MaskInput = "-nnnnnnn";

                // Overstock and deficit each add their own set of physical, system, adjusted,
                // change and difference columns. Deficit uses SerZeroManQuantityDeficit in place
                // of SerZeroManQuantity as its editable change column.
                if (IsOverstock)
                {
                    FormatColumn("ElementaryPhysicalQty", "Physical\r\nQty", false, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);
                    FormatColumn("SerZeroSystemQty", "System\r\nQty", false, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);
                    FormatColumn("SerZeroAdjQuantity", "Adjusted\r\nQty", false, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);
                    FormatColumn("SerZeroManQuantity", "Change\r\nCount Qty", true, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);
                    FormatColumn("ElementaryPhysicalQtyCopy", "Difference", false, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);

                    SetColumnVisible("ElementaryPhysicalQty", true);
                    SetColumnVisible("SerZeroSystemQty", true);
                    SetColumnVisible("SerZeroAdjQuantity", true);
                    SetColumnVisible("SerZeroManQuantity", true);
                    SetColumnVisible("ElementaryPhysicalQtyCopy", true);
                }
                if (IsDeficit)
                {
                    FormatColumn("SerZeroPhysicalQty", "Physical\r\nQty", false, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);
                    FormatColumn("ElementarySystemQty", "System\r\nQty", false, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);
                    FormatColumn("SerZeroAdjQuantity", "Adjusted\r\nQty", false, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);
                    FormatColumn("SerZeroManQuantityDeficit", "Change\r\nCount Qty", true, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);
                    FormatColumn("ElementarySystemQtyCopy", "Difference", false, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);

                    SetColumnVisible("SerZeroPhysicalQty", true);
                    SetColumnVisible("ElementarySystemQty", true);
                    SetColumnVisible("SerZeroAdjQuantity", true);
                    SetColumnVisible("SerZeroManQuantityDeficit", true);
                    SetColumnVisible("ElementarySystemQtyCopy", true);
                }
                if (IsMatched)
                {
                    FormatColumn("ElementaryAdjQty", "Adjusted\r\nQty", false, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);
                    FormatColumn("ElementaryFixedQty", "Change\r\nCount Qty", true, ColumnFormat.Decimal_1_Decimals, HAlign.Right, orderIndex++, 70);

                    // Only ElementaryNewQty is shown here. ElementaryAdjQty and ElementaryFixedQty
                    // stay hidden until ExtMode shows them.
                    SetColumnVisible("ElementaryNewQty", true);

                    GetColumnByKey("ElementaryFixedQty").MaskInput = "-nnnnnnn";
                    SetMinMaxValues("ElementaryNewQty", 90, 90);
                    SetMinMaxValues("ElementaryAdjQty", 90, 90);
                    SetMinMaxValues("ElementaryFixedQty", 90, 90);
                }

                SetMinMaxValues("Checked", 50, 50);
                SetMinMaxValues("ProductID", 100, 100);
                SetMinMaxValues("UPC", 100, 100);
                SetMinMaxValues("NewQuantity", 90, 90);
                SetMinMaxValues("BackQuantity", 90, 90);
                SetMinMaxValues("Quantity", 90, 90);
                SetMinMaxValues("AdjQuantity", 90, 90);
                SetMinMaxValues("ManQuantity", 90, 90);

                SetColumnVisible("ProductID", true);
                SetColumnVisible("UPC", true);
                SetColumnVisible(Documents_FullDescription ? "FullDescription" : "ShortDescription", true);
                SetColumnVisible("Checked", true);

                // MultiBand is needed for the serial child band to appear. Auto-fit is turned off
                // during setup and turned back on in OnShownGrid.
                DisplayLayout.ViewStyle = ViewStyle.MultiBand;
                DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.None;

                // CheckOnExpand shows the expand indicator until a row is expanded and turns out
                // to have no serial rows.
                DisplayLayout.Bands[0].Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                DisplayLayout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;

                UltraGridBand childBand = DisplayLayout.Bands[SerialBandKey];
                // Rows can be added to the serial band even though the control sets AllowAddItem
                // to false.
                childBand.Override.AllowAddNew = AllowAddNew.Yes;
                HideAllColumns(childBand);

                orderIndex = 0;
                FormatColumn(childBand, "Checked", " ! ", true, ColumnFormat.Boolean, HAlign.Left, orderIndex++, 20);
                FormatColumn(childBand, "OperationType", "Status", false, ColumnFormat.Default, HAlign.Left, orderIndex++, 100);
                FormatColumn(childBand, "Serial1", "Serials", false, ColumnFormat.Default, HAlign.Left, orderIndex++, 100);
                FormatColumn(childBand, "Serial2", "Actual Serials", false, ColumnFormat.Default, HAlign.Left, orderIndex++, 100);
                FormatColumn(childBand, "Serial3", "Subtracted Serials", false, ColumnFormat.Default, HAlign.Left, orderIndex++, 100);
                FormatColumn(childBand, "Serial4", "Current Status", false, ColumnFormat.Default, HAlign.Left, orderIndex++, 100);
                FormatColumn(childBand, "SystemCost", "System Cost", false, ColumnFormat.Currency, HAlign.Right, orderIndex++, 100);

                // Overstock shows the "Actual Serials" column. Deficit and matched show "Serials".
                // The "Current Status" column appears only in the matched list.
                SetColumnVisible(IsOverstock ? GetColumnByKey("Serial2", childBand) : GetColumnByKey("Serial1", childBand), true);
                SetColumnVisible(GetColumnByKey("Checked", childBand), true);

                if (IsMatched) SetColumnVisible(GetColumnByKey("Serial4", childBand), true);
            }
        }

        private void LoadConfigurationSettings()
        {
            Documents_FullDescription = WorkspaceCore.GetConfigurationParameterBool("Documents.FullDescription");
        }

        #endregion

        public override void OnShownGrid()
        {
            InitFinished = true;

            DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;

            // The lookup is done here rather than in OnSetupGrid, so it uses the document's
            // ReconciliationType once the grid is shown.
            ReconciliationType =
                DictionarySource.LookupDictionaryObject(
                    "ReconciliationTypes",
                    Document.ReconciliationType,
                    false)
                as InvReconciliationType;

            // Flags are set after the grid is shown, once its rows and serial child rows exist.
            UpdateDetailsFlags();
        }

        #region Supporting Methods

        protected DictionarySource.ProductInventoryType GetRowInventoryType(UltraGridRow Row)
        {
            // The direct cast needs the InventoryType cell to hold a boxed ProductInventoryType
            // value. Any other value, including null, throws.
            return (DictionarySource.ProductInventoryType)Row.Cells["InventoryType"].Value;
        }

        protected void UpdateRowFlags(UltraGridRow Row)
        {
            // Serial rows change flags only in the matched list. There, Checked can be edited only
            // when Serial4 is the manual code "MA" or "MS"; any other status makes it read-only.
            // Overstock and deficit serial rows are left unchanged.
            if (Row.Band.Index > 0)
            {
                if (IsMatched)
                {
                    bool Read = true;
                    InvSerialProduct obj = Row.ListObject as InvSerialProduct;
                    if (obj.Serial4 != "MA" && obj.Serial4 != "MS") Read = false;
                    SetCellEditable(Row.Cells["Checked"], Read);
                }
                return;
            }

            // Product rows are editable unless their inventory type is Serializable_Ensure.
            bool Value = GetRowInventoryType(Row) == DictionarySource.ProductInventoryType.Serializable_Ensure ? false : true;

            if (IsMatched)
            {
                // In the matched list, ElementaryFixedQty can also be edited only when ManQuantity
                // is non-zero. For example, a row with ManQuantity 0 keeps it locked, whatever its
                // inventory type.
                Value = Value && (int)Row.Cells["ManQuantity"].Value != 0;
                SetCellEditable(Row.Cells["ElementaryFixedQty"], Value);
            }

            if (IsOverstock) SetCellEditable(Row.Cells["SerZeroManQuantity"], Value);
            if (IsDeficit) SetCellEditable(Row.Cells["SerZeroManQuantityDeficit"], Value);
        }

        public void UpdateDetailsFlags()
        {
            // BeginUpdate stops repainting while cells are changed. The finally block always calls
            // EndUpdate, including on the early return for the undefined list.
            BeginUpdate();

            try
            {
                if (IsUndefined) return;

                // Each product row is flagged before its serial rows. An exception stops the pass,
                // so later rows keep their old flags.
                foreach (UltraGridRow Row in Rows)
                {
                    UpdateRowFlags(Row);
                    foreach (UltraGridRow cRow in Row.ChildBands[SerialBandKey].Rows) UpdateRowFlags(cRow);
                }
            }
            catch (System.Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                EndUpdate();
            }
        }

        #endregion

        #region Keyboard Processing

        protected override void OnKeyDown(KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            if (keyCode == Keys.Tab || keyCode == Keys.Enter)
            {
                try
                {
                    // Tab and Enter in the product band move to the next cell before base handling
                    // runs. Serial-band keys keep the default behaviour, and failures in the move
                    // are ignored.
                    if (ActiveCell != null && ActiveCell.Band.Index == 0) PerformAction(UltraGridAction.NextCell);
                }
                catch { }
            }

            base.OnKeyDown(e);
        }

        protected override void MakeGridEditable(bool IsEditable)
        {
            AllowAddItem = this.AllowAddItem;
            base.MakeGridEditable(IsEditable);
        }

        #endregion

        private void Details_ListChanged(object sender, ListChangedEventArgs e)
        {
            InvReconciliation doc = Document;
            try
            {
                _ = doc.Details;
                _ = doc.Details[e.NewIndex];
                _ = Rows[e.NewIndex];
            }
            catch
            { }
            finally
            {
                doc.Details.RaiseListChangedEvents = true;
            }
        }
        #region Template methods

        #region IDisposable Support
        protected override void Dispose(bool disposing)
        {
            // The components container is created in InitializeComponent. It is disposed only on
            // an explicit dispose, before base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
        #endregion
    }
}
