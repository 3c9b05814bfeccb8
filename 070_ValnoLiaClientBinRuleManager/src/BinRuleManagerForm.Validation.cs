/*
 * Switches the bin rule manager form between document types and checks grid edits before they are
 * saved. Setting DocTypeID reconfigures toolbars, grids and tabs for the chosen type, then loads
 * one DataSet whose tables feed the rules grid, the codes grid and the trade-in and FRU grids, and
 * fills ColumnCapt with column captions once. The Is... checks return an empty string when the
 * data passes and a localized message naming the first problem otherwise, so callers test the
 * message length. SaveTradeInAndFru runs IsExtGridValid on each changed extension grid before
 * sending its changes through BinRuleManagerModify, and accepts them locally only after an empty
 * reply. IsRulesChangesValid and IsCodesChangesValid apply per-type rules to a table, relying on
 * the current DocTypeID and on ColumnCapt having been filled by the setter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.BinRuleManager
{
    public partial class BinRuleManagerForm : WirelessClient.WirelessBaseForm
    {
        /// <summary>
        /// Current document type; the setter is where the UI is rebuilt and data reloaded, so every
        /// assignment, even of the same value, resets the controls and replaces each bound table
        /// with freshly loaded data.
        /// </summary>
        private DocumentTypes DocTypeID
        {
            get
            {
                return this._DocTypeID;
            }
            set
            {
                // The field is stored first so that the code after the switch, which compares
                // against _DocTypeID, sees the new value.
                _DocTypeID = value;
                // Controls are reset before the switch; each case then only turns on what its type
                // needs.
                RestoreInitialControlsState();
                switch (value)
                {
                    // Reason codes: the shared toolbar edits reason codes and the return tab is
                    // shown, while the trade-in and FRU-return tabs depend on Extension, which is
                    // treated as filtering them out when it is null.
                    case DocumentTypes.CustomerReturn:
                        ultraToolbarsManager1.Tools[0].SharedProps.Caption = GetLocalizedString("AddReasonCodeString");
                        ultraToolbarsManager1.Tools[1].SharedProps.Caption = GetLocalizedString("DeleteReasonCodeString");
                        grdBinRulesManager.Visible = true;
                        ultraToolbarsManager1.Visible = true;
                        grdCodes.Visible = false;
                        tabControl.Visible = true;
                        HideDefaultTabs();
                        SetTabControls("tabReturn", tabPageReturn, ultraToolbarsManager1, grdBinRulesManager);
                        SetTabVisibility("tabTradeIn",
                            Extension == null || Extension.IsDocumentTypeFilteredOut(4, "tabTradeIn"));
                        SetTabVisibility("tabFruReturn",
                            Extension == null || Extension.IsDocumentTypeFilteredOut(4, "tabFruReturn"));
                        // ActiveRules and ActiveCodes say which grids receive the rules and codes
                        // tables below; null means the type binds no table of that kind.
                        ActiveRules = grdBinRulesManager;
                        ActiveCodes = null;
                        break;
                    // Sale mirrors the return case with bin captions, the sale tab and the
                    // optional FRU-sale tab.
                    case DocumentTypes.Sale:
                        ultraToolbarsManager1.Tools[0].SharedProps.Caption = GetLocalizedString("AddBinString");
                        ultraToolbarsManager1.Tools[1].SharedProps.Caption = GetLocalizedString("DeleteBinString");
                        ultraToolbarsManager1.Visible = true;
                        grdBinRulesManager.Visible = true;
                        grdCodes.Visible = false;
                        tabControl.Visible = true;
                        HideDefaultTabs();
                        SetTabControls("tabSale", tabPageSale, ultraToolbarsManager1, grdBinRulesManager);
                        SetTabVisibility("tabFruSale",
                            Extension == null || Extension.IsDocumentTypeFilteredOut(18, "tabFruSale"));
                        ActiveRules = grdBinRulesManager;
                        ActiveCodes = null;
                        break;
                    // IAAdd uses the second rules grid and its own codes grid, with the shared
                    // toolbar and the first grids hidden.
                    case DocumentTypes.IAAdd:
                        grdBinRulesManager.Visible = false;
                        ultraToolbarsManager1.Visible = false;
                        grdCodes.Visible = false;
                        tabControl.Visible = true;
                        grdBinRulesManager2.Visible = true;
                        ActiveRules = grdBinRulesManager2;
                        ActiveCodes = grdCodes2;
                        break;
                    // IASub has no rules grid: ActiveRules is null, so the load below binds only
                    // the codes table, and the tab control is hidden.
                    case DocumentTypes.IASub:
                        grdBinRulesManager.Visible = false;
                        ultraToolbarsManager1.Visible = true;
                        ultraToolbarsManager1.Tools[0].SharedProps.Caption = GetLocalizedString("AddAdjustmentCodeString");
                        ultraToolbarsManager1.Tools[1].SharedProps.Caption = GetLocalizedString("DeleteAdjustmentCodeString");
                        tabControl.Visible = false;
                        grdCodes.Visible = true;
                        ActiveCodes = grdCodes;
                        ActiveRules = null;
                        break;
                    // Any other type shows only the first rules grid with bin captions and no
                    // tabs.
                    default:
                        ultraToolbarsManager1.Tools[0].SharedProps.Caption = GetLocalizedString("AddBinString");
                        ultraToolbarsManager1.Tools[1].SharedProps.Caption = GetLocalizedString("DeleteBinString");
                        ultraToolbarsManager1.Visible = true;
                        grdBinRulesManager.Visible = true;
                        tabControl.Visible = false;
                        grdCodes.Visible = false;
                        ActiveRules = grdBinRulesManager;
                        ActiveCodes = null;
                        break;
                }
                try
                {
                    // One call returns every table the form needs for the type: table 0 holds
                    // column captions, 1 the rules, 2 the codes, 3 trade-in and 4 the FRU grids.
                    // The tables stay assigned to the grids after the DataSet is disposed.
                    using (DataSet buf = BinRuleManager.BinRuleManagerGetList((int)value))
                    {
                        if (ActiveRules != null)
                        {
                            // Captions are read only while ColumnCapt is empty, so later type
                            // changes keep the first list; the validators read the caption of
                            // table column j as ColumnCapt[j - 7].
                            if (ColumnCapt.Count == 0)
                            {
                                foreach (DataRow row in buf.Tables[0].Rows)
                                {
                                    ColumnCapt.Add(new Col(row["FieldName"].ToString(),row["FieldCaption"].ToString()));
                                }
                            }
                            // Columns are hidden after binding because the band's columns come
                            // from the bound table.
                            ActiveRules.DataSource = buf.Tables[1];
                            // L2, L4 and OperationType stay in the data but are not shown; the
                            // validators also skip L2 and L4.
                            ActiveRules.DisplayLayout.Bands[0].Columns["L2"].Hidden = true;
                            ActiveRules.DisplayLayout.Bands[0].Columns["L4"].Hidden = true;
                            ActiveRules.DisplayLayout.Bands[0].Columns["OperationType"].Hidden = true;
                        }
                        if (ActiveCodes != null)
                        {
                            ActiveCodes.DataSource = buf.Tables[2];
                        }
                        // The extension grids are rebound on every type change, and SetDataSource
                        // marks their rows as unchanged.
                        SetDataSource(grdTradeIn, buf.Tables[3]);
                        SetDataSource(grdFruSale, buf.Tables[4]);
                        SetDataSource(grdFryReturn, buf.Tables[4]);
                        // The L1 header is relabelled for every type except CustomerReturn; for
                        // IAAdd it is the second rules grid, since that one is shown.
                        if (DocumentTypes.CustomerReturn != this._DocTypeID)
                        {
                            if (DocumentTypes.IAAdd != this._DocTypeID)
                            {
                                grdBinRulesManager.DisplayLayout.Bands[0].Columns["L1"].Header.Caption = GetLocalizedString("grdBinRulesManager/:(column=L1,)");
                            }
                            else
                            {
                                grdBinRulesManager2.DisplayLayout.Bands[0].Columns["L1"].Header.Caption = GetLocalizedString("grdBinRulesManager/:(column=L1,)");
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure while loading or binding is logged and shown with the full
                    // exception text; the controls configured above keep their new state.
                    WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                    MessageBox.Show(ex.ToString(), ResManager.GetString(ResourceMessage.Error),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Binds the table and at once accepts its changes, so loaded rows count as Unchanged and
        /// later GetChanges calls report only user edits.
        /// </summary>
        private void SetDataSource(UltraGrid gr, DataTable dt)
        {
            gr.DataSource = dt;
            dt.AcceptChanges();
        }

        /// <summary>
        /// Commits the grid's bound table after a successful save; a null grid or null data source
        /// does nothing, and a source that is not a DataTable fails the cast.
        /// </summary>
        private void AcceptChanges(UltraGrid gr)
        {
            if (gr == null)
            {
                return;
            }
            DataTable dt = (DataTable)gr.DataSource;
            if (dt != null)
            {
                dt.AcceptChanges();
            }
        }
        
        /// <summary>
        /// Restores the grid's bound table to its last accepted state, dropping added rows and
        /// undoing edits and deletions; a null grid or source does nothing.
        /// </summary>
        private void RejectChanges(UltraGrid gr)
        {
            if (gr == null)
            {
                return;
            }
            DataTable dt = (DataTable)gr.DataSource;
            if (dt != null)
            {
                dt.RejectChanges();
            }
        }
        
        /// <summary>
        /// Unlike the helpers around it this has no null check, so gr must not be null.
        /// </summary>
        private DataTable GetDataTable(UltraGrid gr)
        {
            return (DataTable)gr.DataSource;
        }
        
        /// <summary>
        /// True only when the bound table has added, modified or deleted rows, because GetChanges
        /// returns null when there are none.
        /// </summary>
        private bool IsModified(UltraGrid gr)
        {
            if (gr == null)
            {
                return false;
            }
            DataTable dt = GetDataTable(gr);
            if (dt == null)
            {
                return false;
            }
            return dt.GetChanges() != null;
        }

        /// <summary>
        /// Returns the prompt plus the ReasonCodeName of the first row, in grid order, whose BinID
        /// is DBNull; an empty string means every row has a bin. Example: rows with BinID 3 and
        /// DBNull give the prompt followed by the second row's name.
        /// </summary>
        private String IsAllBinsAssigned(UltraGrid gr)
        {
            foreach (UltraGridRow row in gr.Rows)
            {
                if (Convert.IsDBNull(row.Cells["BinID"].Value))
                {
                    return GetLocalizedString("PleaseSelectBinReasonCodeWords") + " " + row.Cells["ReasonCodeName"].Value;
                }
            }
            return "";
        }

        /// <summary>
        /// A name fails when it is DBNull or has length zero; only Length is tested, so a name of
        /// spaces passes.
        /// </summary>
        private String IsAllReasonCodesNotEmpty(UltraGrid gr)
        {
            foreach (UltraGridRow row in gr.Rows)
            {
                if (Convert.IsDBNull(row.Cells["ReasonCodeName"].Value)
                    || Convert.ToString(row.Cells["ReasonCodeName"].Value).Length == 0)
                {
                    return GetLocalizedString("PleaseFillReasonCodeNameWords");
                }
            }
            return "";
        }

        /// <summary>
        /// Like IsAllBinsAssigned but for GradeCodeID; the first row lacking a grade code is named
        /// in the message.
        /// </summary>
        private String IsAllGradeCodesAssigned(UltraGrid gr)
        {
            foreach (UltraGridRow row in gr.Rows)
            {
                if (Convert.IsDBNull(row.Cells["GradeCodeID"].Value))
                {
                    return GetLocalizedString("PleaseSelectGradeCodeForReasonCodeWords") + " " + row.Cells["ReasonCodeName"].Value;
                }
            }
            return "";
        }

        /// <summary>
        /// Looks for two rows that share a BinID while both have L1 other than "0"; rows with L1
        /// "0" or no bin are ignored. Every pair is visited in both orders, so the work grows with
        /// the square of the row count. Example: rows (L1 1, BinID 7) and (L1 2, BinID 7) return a
        /// message for bin 7, but if one had L1 0 the result is empty.
        /// </summary>
        private String IsDuplicateActive(UltraGrid gr)
        {
            foreach (UltraGridRow row in gr.Rows)
            {
                if (row.Cells["L1"].Value.ToString() != "0" && !Convert.IsDBNull(row.Cells["BinID"].Value))
                {
                    foreach (UltraGridRow gview in gr.Rows)
                    {
                        if (gview.Cells["L1"].Value.ToString() != "0" && gview != row && !Convert.IsDBNull(gview.Cells["BinID"].Value) && gview.Cells["BinID"].Value.ToString() == row.Cells["BinID"].Value.ToString())
                        {
                            return "Bin " + row.Cells["BinID"].Text + " " + GetLocalizedString("IsAvailableTwiceInTheLocationClassStoreWords");
                        }
                    }
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Runs the checks in a fixed order and returns the first failure: bins for every grid,
        /// names for trade-in, grade codes then names for FRU return, duplicates for FRU sale, and
        /// finally a default row on L1 for all of them.
        /// </summary>
        private String IsExtGridValid(UltraGrid gr)
        {
            String msg = IsAllBinsAssigned(gr);
            if (msg.Length > 0)
            {
                return msg;
            }
            if (gr == grdTradeIn)
            {
                msg = IsAllReasonCodesNotEmpty(gr);
                if (msg.Length > 0)
                {
                    return msg;
                }
            }
            if (gr == grdFryReturn)
            {
                msg = IsAllGradeCodesAssigned(gr);
                if (msg.Length > 0)
                {
                    return msg;
                }
                msg = IsAllReasonCodesNotEmpty(gr);
                if (msg.Length > 0)
                {
                    return msg;
                }
            }
            if (gr == grdFruSale)
            {
                msg = IsDuplicateActive(gr);
                if (msg.Length > 0)
                {
                    return msg;
                }
            }
            // A null result from GetDefaultStoreRow on the L1 column means no default row was
            // found; FRU sale then asks for a default bin and the other grids for a default reason
            // code.
            if (GetDefaultStoreRow(gr, gr.DisplayLayout.Bands[0].Columns["L1"], null) == null)
            {
                if (gr == grdFruSale)
                {
                    return GetLocalizedString("PleaseDefineDefaultBinInTheLocationClassStoreWords");
                }
                else
                {
                    return GetLocalizedString("PleaseDefineDefaultReasonCodeInTheLocationClassStoreWords");
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns False if An error happened and the changes were not saved.
        /// </summary>
        private bool SaveTradeInAndFru()
        {
            // UpdateData commits any cell still being edited into the bound tables, so those edits
            // are included in GetChanges below.
            grdTradeIn.UpdateData();
            grdFryReturn.UpdateData();
            grdFruSale.UpdateData();   
            // Each GetChanges result is null when its table has no pending edits; all three grids
            // need a DataTable bound here or these lines throw.
            DataTable tradeInChanges = GetDataTable(grdTradeIn).GetChanges();
            DataTable fryReturnChanges = GetDataTable(grdFryReturn).GetChanges();
            DataTable fruSaleChanges = GetDataTable(grdFruSale).GetChanges();
            string currentUser = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.NickName;
            // Only CustomerReturn saves trade-in and FRU return; any other type saves FRU sale
            // alone. The two return grids are saved in turn, so a failure on FRU return leaves the
            // trade-in changes already saved and accepted.
            if (DocTypeID == DocumentTypes.CustomerReturn)
            {
                if (tradeInChanges != null)
                {
                    String msg = IsExtGridValid(grdTradeIn);
                    if (msg.Length > 0)
                    {
                        MessageBox.Show(msg, ResManager.GetString(ResourceMessage.Error),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // An empty reply means success, and only then are the local changes accepted;
                    // on failure they stay pending so the user can correct them and save again.
                    msg = BinRuleManager.BinRuleManagerModify(tradeInChanges, currentUser);
                    if (msg.Length == 0)
                    {
                        AcceptChanges(grdTradeIn);
                    }
                    else
                    {
                        MessageBox.Show(msg, ResManager.GetString(ResourceMessage.Error),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                if (fryReturnChanges != null)
                {
                    String msg = IsExtGridValid(grdFryReturn);
                    if (msg.Length > 0)
                    {
                        MessageBox.Show(msg, ResManager.GetString(ResourceMessage.Error),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    msg = BinRuleManager.BinRuleManagerModify(fryReturnChanges, currentUser);
                    if (msg.Length == 0)
                    {
                        AcceptChanges(grdFryReturn);
                    }
                    else
                    {
                        MessageBox.Show(msg, ResManager.GetString(ResourceMessage.Error),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            else if (fruSaleChanges != null)
            {
                // FRU sale follows the same validate, modify, accept sequence as the return grids.
                String msg = IsExtGridValid(grdFruSale);
                if (msg.Length > 0)
                {
                    MessageBox.Show(msg, ResManager.GetString(ResourceMessage.Error),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                msg = BinRuleManager.BinRuleManagerModify(fruSaleChanges, currentUser);
                if (msg.Length == 0)
                {
                    AcceptChanges(grdFruSale);
                }
                else
                {
                    MessageBox.Show(msg, ResManager.GetString(ResourceMessage.Error),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // True is also returned when no grid had any changes.
            return true;
        }

        /// <summary>
        /// Maps a data value to its display text by a linear scan, converting each DataValue with
        /// Convert.ToInt32; a null list or no match gives an empty string.
        /// </summary>
        public string GetValByData(ValueList List, int data)
        {
            if (List == null)
                return "";
            for (int i = 0; i < List.ValueListItems.Count; i++)
            {
                if (Convert.ToInt32(List.ValueListItems[i].DataValue) == data)
                    return List.ValueListItems[i].DisplayText;
            }
            return "";
        }

        /// <summary>
        /// Checks a rules table for the current DocTypeID and returns the first problem or an empty
        /// string. Columns from index 7 on are level columns captioned by ColumnCapt[j - 7], with
        /// L2 and L4 skipped. After the type-specific checks, every type also needs at least one
        /// active, non-deleted row.
        /// </summary>
        public String IsRulesChangesValid(DataTable table)
        {
            switch (DocTypeID)
            {
                case DocumentTypes.CustomerReturn:
                    {
                        // This check reads the grid, not the table, so every row is tested, not
                        // only changed ones.
                        String msg = IsAllReasonCodesNotEmpty(grdBinRulesManager);
                        if (msg.Length > 0)
                        {
                            return msg;
                        }
                        foreach (DataRow row in table.Rows)
                        {
                            // Only added or modified rows need a name here, and an active one also
                            // needs both a bin and a grade code.
                            if ((row.RowState != DataRowState.Unchanged) && (row.RowState != DataRowState.Deleted))
                            {
                                if (row["ReasonCodeName"].Equals(DBNull.Value))
                                    return ResManager.GetString(ResourceMessage.SpecifyReasonCodeName);
                                if ((bool)row["IsActive"])
                                    if (row["BinID"].Equals(DBNull.Value) || row["GradeCodeID"].Equals(DBNull.Value))
                                        return String.Format(ResManager.GetString(ResourceMessage.WrongReasonCodeSettings), row["ReasonCodeName"].ToString());
                            }
                        }
                        bool isDefaultStoreFound;
                        // For each level column, the first non-deleted row holding "2" must be
                        // active; a column with no such row gives UndefinedDefaultStore with its
                        // caption. Example: column 8 with values 0, 2, 1 in active rows passes at
                        // the second row, while 0, 1, 1 fails naming ColumnCapt[1].
                        for (int j = 7; j < table.Columns.Count; j++)
                            if (!table.Columns[j].ColumnName.Equals("L2") && !table.Columns[j].ColumnName.Equals("L4"))
                            {
                                isDefaultStoreFound = false;
                                foreach (DataRow row in table.Rows)
                                {
                                    if ((row.RowState != DataRowState.Deleted) && (row[table.Columns[j].ColumnName].ToString() == "2"))
                                    {
                                        if ((bool)row["IsActive"] == false)
                                            return ResManager.GetString(ResourceMessage.StoreMustBeActive);
                                        isDefaultStoreFound = true;
                                        break;
                                    }
                                }
                                if (!isDefaultStoreFound)
                                    return String.Format(ResManager.GetString(ResourceMessage.UndefinedDefaultStore), ColumnCapt[j-7].ColCaption);
                            }
                    }
                    break;
                // POReceiving: every non-deleted row needs both a bin and a grade code.
                case DocumentTypes.POReceiving:
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        if (table.Rows[i].RowState != DataRowState.Deleted)
                        {
                            if (table.Rows[i]["BinID"].Equals(DBNull.Value)
                                || table.Rows[i]["GradeCodeID"].Equals(DBNull.Value))
                            {
                                return ResManager.GetString(ResourceMessage.MustBeGradeCodeInTheBinSettings);
                            }
                            // No two live rows with the same BinID may both be non-zero in one
                            // level column; k starts at i + 1, so each pair is compared once.
                            // Example: rows 0 and 3 with BinID 5 and values 1 and 2 in column 7
                            // return CodeIsAvailableForBin with bin 5's text from Bins and
                            // ColumnCapt[0].
                            for (int j = 7; j < table.Columns.Count; j++)
                            {
                                if (!table.Columns[j].ColumnName.Equals("L2") && !table.Columns[j].ColumnName.Equals("L4") && !table.Rows[i][j].ToString().Equals("0"))
                                {
                                    for (int k = i + 1; k < table.Rows.Count; k++)
                                    {
                                        if (table.Rows[k].RowState != DataRowState.Deleted && table.Rows[i]["BinID"].Equals(table.Rows[k]["BinID"]) && !table.Rows[k][j].ToString().Equals("0"))
                                        {
                                            return String.Format(ResManager.GetString(ResourceMessage.CodeIsAvailableForBin), GetValByData(Bins, Convert.ToInt32(table.Rows[i]["BinID"])), ColumnCapt[j-7].ColCaption);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Same default-row check as for returns, but the message is
                    // UndefinedDefaultBin.
                    for (int j = 7; j < table.Columns.Count; j++)
                        if (!table.Columns[j].ColumnName.Equals("L2") && !table.Columns[j].ColumnName.Equals("L4"))
                        {
                            bool fl = false;
                            foreach (DataRow row in table.Rows)
                            {
                                if ((row.RowState != DataRowState.Deleted) && (row[table.Columns[j].ColumnName].ToString() == "2"))
                                {
                                    if ((bool)row["IsActive"] == false)
                                        return ResManager.GetString(ResourceMessage.StoreMustBeActive);
                                    fl = true;
                                    break;
                                }
                            }
                            if (!fl && !table.Columns[j].ColumnName.Equals("L2"))
                                return String.Format(ResManager.GetString(ResourceMessage.UndefinedDefaultBin), ColumnCapt[j-7].ColCaption);
                        }
                    break;
                // IAAdd applies the same three rules as POReceiving: bin and grade per row, no
                // shared bin within a level column, and an active default row per column.
                case DocumentTypes.IAAdd:
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        if (table.Rows[i].RowState != DataRowState.Deleted)
                        {
                            if (table.Rows[i]["BinID"].Equals(DBNull.Value)
                                || table.Rows[i]["GradeCodeID"].Equals(DBNull.Value))
                            {
                                return ResManager.GetString(ResourceMessage.MustBeGradeCodeInTheBinSettings);
                            }
                            for (int j = 7; j < table.Columns.Count; j++)
                            {
                                if (!table.Columns[j].ColumnName.Equals("L2") && !table.Columns[j].ColumnName.Equals("L4") && !table.Rows[i][j].ToString().Equals("0"))
                                {
                                    for (int k = i + 1; k < table.Rows.Count; k++)
                                    {
                                        if (table.Rows[k].RowState != DataRowState.Deleted && table.Rows[i]["BinID"].Equals(table.Rows[k]["BinID"]) && !table.Rows[k][j].ToString().Equals("0"))
                                        {
                                            return String.Format(ResManager.GetString(ResourceMessage.CodeIsAvailableForBin), GetValByData(Bins, Convert.ToInt32(table.Rows[i]["BinID"])), ColumnCapt[j-7].ColCaption);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    for (int j = 7; j < table.Columns.Count; j++)
                        if (!table.Columns[j].ColumnName.Equals("L2") && !table.Columns[j].ColumnName.Equals("L4"))
                        {
                            bool fl = false;
                            foreach (DataRow row in table.Rows)
                            {
                                if ((row.RowState != DataRowState.Deleted) && (row[table.Columns[j].ColumnName].ToString() == "2"))
                                {
                                    if ((bool)row["IsActive"] == false)
                                        return ResManager.GetString(ResourceMessage.StoreMustBeActive);
                                    fl = true;
                                    break;
                                }
                            }
                            if (!fl)
                                return String.Format(ResManager.GetString(ResourceMessage.UndefinedDefaultBin), ColumnCapt[j-7].ColCaption);
                        }
                    break;
                // Other types need only a bin per row, not a grade code; the duplicate and default
                // checks match the cases above.
                default:
                    {
                        for (int i = 0; i < table.Rows.Count; i++)
                        {
                            if (table.Rows[i].RowState != DataRowState.Deleted)
                            {
                                if (table.Rows[i]["BinID"].Equals(DBNull.Value))
                                {
                                    return ResManager.GetString(ResourceMessage.MustBeCodeInTheBinSettings); 
                                }
                                for (int j = 7; j < table.Columns.Count; j++)
                                {
                                    if (!table.Columns[j].ColumnName.Equals("L2") && !table.Columns[j].ColumnName.Equals("L4") && !table.Rows[i][j].ToString().Equals("0"))
                                    {
                                        for (int k = i + 1; k < table.Rows.Count; k++)
                                        {
                                            if (table.Rows[k].RowState != DataRowState.Deleted && table.Rows[i]["BinID"].Equals(table.Rows[k]["BinID"]) && !table.Rows[k][j].ToString().Equals("0"))
                                            {
                                                return String.Format(ResManager.GetString(ResourceMessage.CodeIsAvailableForBin), GetValByData(Bins, Convert.ToInt32(table.Rows[i]["BinID"])), ColumnCapt[j-7].ColCaption);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        for (int j = 7; j < table.Columns.Count; j++)
                            if (!table.Columns[j].ColumnName.Equals("L2") && !table.Columns[j].ColumnName.Equals("L4"))
                            {
                                bool fl = false;
                                foreach (DataRow row in table.Rows)
                                {
                                    if ((row.RowState != DataRowState.Deleted) && (row[table.Columns[j].ColumnName].ToString() == "2"))
                                    {
                                        if ((bool)row["IsActive"] == false)
                                            return ResManager.GetString(ResourceMessage.StoreMustBeActive);
                                        fl = true;
                                        break;
                                    }
                                }
                                if (!fl)
                                    return String.Format(ResManager.GetString(ResourceMessage.UndefinedDefaultBin), ColumnCapt[j-7].ColCaption);
                            }
                    }
                    break;
            }
            // IsActive is OR-ed over non-deleted rows, so an empty table or one with only deleted
            // rows ends with NoActiveBins; IsActive must hold a bool for the cast to succeed.
            bool isActive = false;
            foreach (DataRow row in table.Rows)
                if (row.RowState != DataRowState.Deleted)
                    isActive |= (bool)row["IsActive"];
            if (isActive)
                return "";
            else return ResManager.GetString(ResourceMessage.NoActiveBins);
        }

        /// <summary>
        /// Checks a codes table: a null table passes, every non-deleted row needs a non-empty Name,
        /// and at least one non-deleted row must be active. An unnamed row returns at once, before
        /// the active check is reached.
        /// </summary>
        String IsCodesChangesValid(DataTable table)
        {
            if (table == null)
                return "";

            bool isActive = false;
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    isActive |= (bool)row["IsActive"];
                    // A DBNull Name turns into an empty string through ToString and so fails as
                    // well.
                    if (row["Name"].ToString().Equals(""))
                    {
                        return ResManager.GetString(ResourceMessage.AllCodesMustBeNamed); 
                    }
                }
            }
            if (!isActive)
                return ResManager.GetString(ResourceMessage.AtLeastOneActiveCodeMustExist);
            return "";
        }
    }
}
