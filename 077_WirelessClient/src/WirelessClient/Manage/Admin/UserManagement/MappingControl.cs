/*
 * Edits a POS operator's ID and a grid of store-to-dealer-code rows held in a
 * TMODealerCodesDataTable. The DealerCode setter parses XML into the table and binds it to the
 * grid, and the getter writes the table back out as XML. The Load handler builds the grid columns
 * and a store drop-down from ApplicationClient.dataset.stores. Row rules run in two places:
 * BeforeRowDeactivate checks the row being left, and IsValid checks all rows. IsModified compares
 * the operator ID and the table against a baseline, and setting it to false moves that baseline to
 * the current values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.UIP.ServicePlanManagements.Carriers;


namespace WirelessClient.Manage.Admin.UserManagement
{
    public partial class MappingControl : UserControl 
    {
        /// <summary>
        /// Sentinel for "no store chosen". New template rows start with it, and the "&lt;Select
        /// Store&gt;" list item maps to it.
        /// </summary>
        private const int UnAssignedLocationValue = -1;
        /// <summary>
        /// These keys are used both to find the grid columns and to read cells. If no column has
        /// the key, the Create*Column helpers add an unbound column with it.
        /// </summary>
        private const string colNameUserId = "UserID";
        private const string colNameLocationId = "LocationID";
        private const string colNameDealerCode = "TMODealerCode";
        /// <summary>
        /// Key of the store ValueList in the grid layout. The list is built once per layout and
        /// reused after that.
        /// </summary>
        private static readonly string STORE_VALUE_LIST_KEY = "STOREVL";
        /// <summary>
        /// Null until DealerCode is first set. The DealerCode getter falls back to an empty table
        /// while it is null.
        /// </summary>
        private TMODealerCodesDataTable dt_DealerCodes;
        /// <summary>
        /// Baseline for IsModified. It is updated by the OperatorID setter and by setting
        /// IsModified to false.
        /// </summary>
        private string savedOperatorID = String.Empty;


        public MappingControl()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        internal int CurrentUserID { get; set; }

        [Browsable(false)]
        internal string OperatorID
        {
            get { return edOperatorID.Text; }
            // Setting the ID also resets the baseline, so a loaded value does not count as an
            // edit. Null is stored as an empty string.
            set { edOperatorID.Text = value; savedOperatorID = value ?? String.Empty; }
        }

        /// <summary>
        /// Keeps the exact string last passed to the DealerCode setter, even when it could not be
        /// parsed.
        /// </summary>
        internal String DealerCodeRawXml
        {
            get;
            set;
        }

        [Browsable(false)]
        internal string DealerCode
        {
            get
            {
                // Serializes the table's current rows, including unsaved grid edits.
                StringBuilder b = new StringBuilder();
                StringWriter w = new StringWriter(b);
                (dt_DealerCodes ?? new TMODealerCodesDataTable()).WriteXml(w);
                return b.ToString();
            }
            set
            {
                DealerCodeRawXml = value;
                dt_DealerCodes = new TMODealerCodesDataTable();
               
                // Blank input leaves the new table empty. A parse failure is swallowed and the
                // table is bound as it stands.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    try
                    {
                    dt_DealerCodes.ReadXml(new StringReader(value));
                    }
                    catch (Exception )
                    {
                    }
                }
                
                grDealerCodes.DataSource = dt_DealerCodes;
                grDealerCodes.DataBind();
                // Marks the loaded rows as unchanged, so GetChanges returns null until the user
                // edits. Without this, every loaded row would count as added and IsModified would
                // be true at once.
                dt_DealerCodes.AcceptChanges();
            }
        }
      
        [Browsable(false)]
        internal bool IsModified
        {
            get
            {
                // Example: OperatorID loaded as "42" and typed as "43" gives true. Typing "42"
                // back gives false again, but only if no grid row has changed.
                return OperatorID != savedOperatorID || 
                    dt_DealerCodes.GetChanges() != null;
            }
            set
            {
                // Setting false marks the current operator ID and dealer codes as saved.
                if (!value)
                {
                    savedOperatorID = OperatorID;
                    if (dt_DealerCodes != null)
                    {
                        dt_DealerCodes.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// The POS location ID mapped to the record shown in this control.
        /// </summary>
        [Browsable(false)]
        internal int ID { get; set; }

        /// <summary>
        /// Runs on Load. Columns end up in positions 0 (UserID, hidden), 1 (Store) and 2 (Dealer
        /// Code). Return moves to the next cell, and new rows are entered through a template row at
        /// the bottom.
        /// </summary>
        public void FormatDealerCodesGrid(UltraGrid grid)
        {
            UltraGridHelper.SetGridStyle(grid);
            grid.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
            grid.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            grid.DisplayLayout.Override.AllowAddNew = AllowAddNew.TemplateOnBottom;
            grid.KeyActionMappings.Add(new GridKeyActionMapping(Keys.Return, UltraGridAction.NextCellInBand, 0, 0, 0, 0));

            UltraGridHelper.HideAllColumns(grid);

            int currentColumnPosition = 0;

            // Each helper post-increments currentColumnPosition, which is how the three columns
            // get positions 0, 1 and 2.
            UltraGridColumn columnUserId = CreateSimpleColumn(grid, colNameUserId, "User ID", ref  currentColumnPosition);
            UltraGridColumn columnLocation = CreateStoreColumn(grid, colNameLocationId, "Store", ref currentColumnPosition);
            CreateDealerCodeColumn(grid, colNameDealerCode, "Dealer Code", ref currentColumnPosition);
            columnUserId.Hidden = true;

            // Passing true puts "<Select Store>" (value -1) first in the drop-down.
            SetStoresValueList(columnLocation, grid, true);

            grid.DisplayLayout.Override.CellMultiLine = DefaultableBoolean.True ;

        }

        /// <summary>
        /// All three Create*Column helpers reuse the column with the given key, or add it to band
        /// 0, then format it. They differ only in width, minimum width, max length and column
        /// chooser visibility. This one uses width 40 and max length 200.
        /// </summary>
        public static UltraGridColumn CreateSimpleColumn(UltraGridBase grid, string fieldName, string caption, ref int currentColumnPosition)
        {
            UltraGridColumn col = UltraGridHelper.GetColumnByKey(grid, fieldName);
            if (col == null)
            {
                col = grid.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);
            }

            UltraGridHelper.FormatColumn(col, caption, true, ColumnFormat.String, HAlign.Left, currentColumnPosition++, 100);
            col.Header.Appearance.TextHAlign = HAlign.Center;

            UltraGridHelper.SetColumnVisible(col, true);
            col.MinWidth = 40;
            col.Width = 40;
            col.MaxLength = 200;
            return col;
        }

        /// <summary>
        /// Dealer codes get width 100 and may be up to 2000 characters long.
        /// </summary>
        public static UltraGridColumn CreateDealerCodeColumn(UltraGridBase grid, string fieldName, string caption, ref int currentColumnPosition)
        {
            UltraGridColumn col = UltraGridHelper.GetColumnByKey(grid, fieldName);
            if (col == null)
            {
                col = grid.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);
            }

            UltraGridHelper.FormatColumn(col, caption, true, ColumnFormat.String, HAlign.Left, currentColumnPosition++, 100);
            col.Header.Appearance.TextHAlign = HAlign.Center;

            UltraGridHelper.SetColumnVisible(col, true);
            col.MinWidth = 100;
            col.Width = 100;
            col.MaxLength = 2000;
            return col;
        }

        /// <summary>
        /// The store column sets no width, allows a minimum width of 0, and is hidden from the
        /// column chooser.
        /// </summary>
        public static UltraGridColumn CreateStoreColumn(UltraGridBase grid, string fieldName, string caption, ref int currentColumnPosition)
        {
            UltraGridColumn col = UltraGridHelper.GetColumnByKey(grid, fieldName);
            if (col == null)
            {
                col = grid.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);
            }

            UltraGridHelper.FormatColumn(col, caption, true, ColumnFormat.String, HAlign.Left, currentColumnPosition++, 100);
            col.Header.Appearance.TextHAlign = HAlign.Center;

            UltraGridHelper.SetColumnVisible(col, true);
            col.MinWidth = 0;
            col.MaxLength = 200;
            col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            return col;
        }

       /// <summary>
       /// The list is built only if it does not exist yet and the store data is loaded. The column
       /// is attached to the key either way.
       /// </summary>
       private static void SetStoresValueList(UltraGridColumn column, UltraGrid grid, bool addEmptyItem)
        {
            if (!column.Band.Layout.ValueLists.Exists(STORE_VALUE_LIST_KEY) && ApplicationClient.dataset != null && ApplicationClient.dataset.stores != null)
            {
                // Sorts stores by Nick. ToTable makes a copy, so inserting the empty row does not
                // touch the shared stores table.
                DataView view = new DataView(ApplicationClient.dataset.stores, null, "Nick", DataViewRowState.CurrentRows);
                DataTable dt = view.ToTable();

                // The row is created every time but inserted only when addEmptyItem is true.
                DataRow emptyRow = dt.NewRow();

                if (addEmptyItem)
                {
                    emptyRow["ID"] = UnAssignedLocationValue;
                    emptyRow["Nick"] = "<Select Store>";
                    dt.Rows.InsertAt(emptyRow, 0);
                }
                ValueList valueList = column.Band.Layout.ValueLists.Add(STORE_VALUE_LIST_KEY);
                foreach (DataRow row in dt.Rows)
                {
                    // The casts require the ID column to hold ints and Nick to hold strings.
                    valueList.ValueListItems.Add((int)row["ID"], (String)row["Nick"]);
                }
            }


            UltraGridHelper.SetColumnValueList(grid, column, STORE_VALUE_LIST_KEY, ValueListType.Combobox);
        }


        /// <summary>
        /// Reached from the toolbar's Delete button and from the Delete key. It warns when no row
        /// is active.
        /// </summary>
        private void DeleteCurrentRow()
        {
            UltraGridRow row = grDealerCodes.ActiveRow;
            if (row == null)
            {
                ShowWarning(ResourceMessage.Manage_UserMapping_NothingToBeDeleted);
                return;
            }
            DeleteDealerCode(row, true);
        }

        private bool DeleteDealerCode(UltraGridRow row, bool ask)
        {
            if (row == null)
            {
                return false;
            }
            if (!ask || MessageBox.Show(ResManager.GetString(ResourceMessage.Manage_UserMapping_AreYouSureToDelete),
                                        ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Warning) == DialogResult.OK)
            {
                // Passing false suppresses the grid's own confirmation prompt, since the user has
                // already answered one here when asked.
                row.Delete(false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when an earlier row (lower Index) has the same assigned store, so only
        /// the later duplicate is flagged. Example: rows 0 and 2 both use store 5. Checking row 2
        /// finds row 0 and returns true; checking row 0 returns false. Rows with -1 never match.
        /// </summary>
        private bool IsLocationExists(UltraGridRow checkedRow)
        {
            foreach (UltraGridRow row in grDealerCodes.Rows)
            {
                if (row != checkedRow && checkedRow.Index > row.Index && IsLocationAssigned(checkedRow) &&
                    (int)row.Cells[colNameLocationId].Value == (int)checkedRow.Cells[colNameLocationId].Value)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool IsLocationAssigned(UltraGridRow checkedRow)
        {
            // The int cast relies on every row having a store value; the template row supplies -1.
            return (int)checkedRow.Cells[colNameLocationId].Value != UnAssignedLocationValue;
        }
        public static bool IsDealerCodeAssigned(UltraGridRow checkedRow)
        {
            // Whitespace-only codes count as not assigned.
            return !String.IsNullOrWhiteSpace((Convert.ToString(checkedRow.Cells[colNameDealerCode].Value)));
        }


        /// <summary>
        /// Walks the rows in order and stops at the first failure. It sets status to a localized
        /// message and selects the row and its dealer code cell. The checks run in this order: code
        /// without store, repeated store, store without code, repeated dealer code.
        /// </summary>
        internal bool IsValid(out String status)
        {
            status = String.Empty;
            List<String> dealerCodes = new List<string>();

            // Detached because activating the failing row deactivates the current one, which would
            // run the per-row check and show its popup. The finally block reattaches it on every
            // exit path.
            grDealerCodes.BeforeRowDeactivate -= grDealerCodes_BeforeRowDeactivate;
            try
            {
                foreach (UltraGridRow row in grDealerCodes.Rows)
                {

                    object dealerCode = row.Cells[colNameDealerCode].Value;

                    bool locationAssigned = IsLocationAssigned(row);
                    bool dealerCodeAssigned = IsDealerCodeAssigned(row);

                    if (!locationAssigned && dealerCodeAssigned)
                    {
                        status = ResManager.GetString(ResourceMessage.Manage_UserMapping_SelectStore);
                        row.Activated = row.Selected = true;
                        row.Cells[colNameDealerCode].Activated = row.Cells[colNameDealerCode].Selected = true;
                        return false;
                    }

                    if (IsLocationExists(row))
                    {
                        status = ResManager.GetString(ResourceMessage.Manage_UserMapping_UniqueStore);
                        row.Activated = row.Selected = true;
                        row.Cells[colNameDealerCode].Activated = row.Cells[colNameDealerCode].Selected = true;
                        return false;
                    }

                    if (locationAssigned && !dealerCodeAssigned)
                    {
                        status = ResManager.GetString(ResourceMessage.Manage_UserMapping_SelectDealerCode);
                        row.Activated = row.Selected = true;
                        row.Cells[colNameDealerCode].Activated = row.Cells[colNameDealerCode].Selected = true;
                        return false;
                    }

                    // Codes are compared by exact ToString text. Empty strings also go through
                    // this check, so two rows that both have an empty dealer code fail it.
                    if (dealerCode != null)
                    {
                        if (dealerCodes.Contains((dealerCode).ToString()))
                        {
                            status = ResManager.GetString(ResourceMessage.Manage_DealerCode_Unique);
                            row.Activated = row.Selected = true;
                            row.Cells[colNameDealerCode].Activated = row.Cells[colNameDealerCode].Selected = true;
                            return false;
                        }
                        dealerCodes.Add(dealerCode.ToString());
                    }

                }
            }
            finally
            {
                grDealerCodes.BeforeRowDeactivate += grDealerCodes_BeforeRowDeactivate;
            }
            return true;
        }

        /// <summary>
        /// Builds the column layout when the control first loads.
        /// </summary>
        private void MappingControl_Load(object sender, EventArgs e)
        {
            FormatDealerCodesGrid(grDealerCodes);
        }

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // "Delete" is the key of the toolbar's button tool.
            if(e.Tool.Key == "Delete")
            {
                DeleteCurrentRow();
            }
        }

        private void ultraGroupBox1_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// New rows start with the current user, the -1 store sentinel and an empty code, so the
        /// int casts and validation always see a defined value.
        /// </summary>
        private void grDealerCodes_InitializeTemplateAddRow(object sender, InitializeTemplateAddRowEventArgs e)
        {
            e.TemplateAddRow.Cells[colNameUserId].Value = CurrentUserID;
            e.TemplateAddRow.Cells[colNameLocationId].Value = UnAssignedLocationValue;
            e.TemplateAddRow.Cells[colNameDealerCode].Value = "";
        }

        /// <summary>
        /// Runs the first three IsValid checks on the row being left. On a failure it cancels
        /// leaving the row and puts the user into the offending cell, dropping down the store list
        /// for store problems. Dealer code repeats are checked only in IsValid.
        /// </summary>
        private void grDealerCodes_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            bool locationAssigned = IsLocationAssigned(grDealerCodes.ActiveRow);
            bool dealerCodeAssigned = IsDealerCodeAssigned(grDealerCodes.ActiveRow);

            if (!locationAssigned && dealerCodeAssigned)
            {
                ShowWarning(ResourceMessage.Manage_UserMapping_SelectStore);
                grDealerCodes.ActiveRow.Cells[colNameLocationId].Activate();
                grDealerCodes.PerformAction(UltraGridAction.EnterEditModeAndDropdown);
                e.Cancel = true;
                return;
            }

            if (IsLocationExists(grDealerCodes.ActiveRow))
            {
                ShowWarning(ResourceMessage.Manage_UserMapping_UniqueStore);
                grDealerCodes.ActiveRow.Cells[colNameLocationId].Activate();
                grDealerCodes.PerformAction(UltraGridAction.EnterEditModeAndDropdown);
                e.Cancel = true;
                return;

            }
            if (locationAssigned && !dealerCodeAssigned)
            {
                ShowWarning(ResourceMessage.Manage_UserMapping_SelectDealerCode);
                grDealerCodes.ActiveRow.Cells[colNameDealerCode].Activate();
                grDealerCodes.PerformAction(UltraGridAction.EnterEditMode);
                e.Cancel = true;
                return;
            }

        }

        private void grDealerCodes_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Tab:
                // Enter is also handled here, so it moves by tab order rather than through the
                // Return key mapping.
                case Keys.Enter:
                    e.Handled = true;
                    grDealerCodes.PerformAction(UltraGridAction.NextCellByTab);
                    break;
                case Keys.Delete:
                    // The check looks at the selected rows, but DeleteCurrentRow deletes the
                    // active row.
                    if (grDealerCodes.Selected.Rows.Count > 0)
                    {
                        DeleteCurrentRow();
                    }
                    break;
                default:
                    // Other keys are passed to this control's own OnKeyDown.
                    base.OnKeyDown(e);
                    break;
            }
        }


        /// <summary>
        /// Shows a localized warning with only an OK button.
        /// </summary>
        private void ShowWarning(ResourceMessage message)
        {
            MessageBox.Show(ResManager.GetString(message), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
