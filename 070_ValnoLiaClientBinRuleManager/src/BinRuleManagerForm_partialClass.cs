/*
 * Event handling for a form that edits bin rules, adjustment codes and three reason-code or bin
 * grids for the selected document type. SaveChanges is the central path. It checks permission,
 * then validates the changed rows of ActiveRules and ActiveCodes and sends them to BinRuleManager,
 * accepting them locally on success. It then runs SaveTradeInAndFru and refreshes the coordinator
 * dictionaries. Tree selection, tab changes and form closing look for pending changes and offer
 * Yes/No/Cancel, with Yes going through SaveChanges. Toolbar handlers add rows with a new Guid and
 * defaults, or delete the active row, and grid layout events hide the add controls.
 */
using System;
using System.Windows.Forms;
using System.Data;
using WirelessClient;
using Infragistics.Win.UltraWinGrid;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Reflection;
using ValnoLia.Documents.UI.Coordinator;
using ValnoLia.Client.Common;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.BinRuleManager
{
    /// <summary>
    /// Form that provide user interface for Store Bin Managment
    /// </summary>
    public partial class BinRuleManagerForm : WirelessClient.WirelessBaseForm
    {
        /// <summary>
        /// Returns false if permission is denied, validation fails, the server reports an error or
        /// SaveTradeInAndFru fails; otherwise returns true. Rules are saved before codes. If the
        /// codes step fails after the rules succeeded, the rules stay saved and accepted, and false
        /// reports only the later failure.
        /// </summary>
        private bool SaveChanges()
        {
            if (ApplicationClient.ItemPermission("M033A004S001") != wscommon.Accessible.Allowed)
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.OperationNotPermitted),
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            bool HasChanged = false;
            // GetChanges returns null when the table has no added, modified or deleted rows, so
            // the null test must come before Rows.Count.
            if (ActiveRules != null && ((DataTable)ActiveRules.DataSource).GetChanges() != null &&
                ((DataTable)ActiveRules.DataSource).GetChanges().Rows.Count > 0)
            {
                // The validator returns an empty string when the changes are acceptable; any other
                // text is shown as the warning, and nothing is sent.
                string v = IsRulesChangesValid((DataTable)ActiveRules.DataSource);
                if (v != "")
                {
                    MessageBox.Show(v, ResManager.GetString(ResourceMessage.WarningCaption), 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }


                // Only the changed rows from GetChanges are sent, together with the current
                // session user's NickName; an empty returned string means success.
                string ErrMsg = ValnoLia.Client.BinRuleManager.BinRuleManager.BinRuleManagerModify(((DataTable)ActiveRules.DataSource).GetChanges(),
                    MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.NickName);
                if (ErrMsg.Equals(""))
                {
                    ((DataTable)ActiveRules.DataSource).AcceptChanges();
                    // AcceptChanges clears the pending state, so the tree, tab and closing
                    // handlers find no rule changes afterwards and do not prompt again.
                    HasChanged = true;
                }
                else
                {
                    MessageBox.Show(ErrMsg, ResManager.GetString(ResourceMessage.WarningCaption),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }

            // Same sequence as for rules, applied to the adjustment codes grid; it runs only if
            // the rules step did not return false.
            if (ActiveCodes != null && ((DataTable)ActiveCodes.DataSource).GetChanges() != null &&
                ((DataTable)ActiveCodes.DataSource).GetChanges().Rows.Count > 0)
            {
                string v = IsCodesChangesValid((DataTable)ActiveCodes.DataSource);
                if (v != "")
                {
                    MessageBox.Show(v, ResManager.GetString(ResourceMessage.WarningCaption),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                string ErrMsg = ValnoLia.Client.BinRuleManager.BinRuleManager.AdjustmentCodesManagerModify(((DataTable)ActiveCodes.DataSource).GetChanges(),
                    MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.NickName);
                if (ErrMsg.Equals(""))
                {
                    ((DataTable)ActiveCodes.DataSource).AcceptChanges();
                    HasChanged = true;
                }
                else
                {
                    MessageBox.Show(ErrMsg, ResManager.GetString(ResourceMessage.WarningCaption),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }

            // Pending cell edits are committed first, as SaveTradeInAndFru does, so an edit still
            // being typed counts; only the grids saved for this document type are looked at.
            grdTradeIn.UpdateData();
            grdFryReturn.UpdateData();
            grdFruSale.UpdateData();
            // Captured before SaveTradeInAndFru runs, so the saved message below reflects grid
            // edits present before that save. For CustomerReturn the trade-in and return grids
            // count; for every other type only grdFruSale counts.
            bool gridsModified = DocTypeID == DocumentTypes.CustomerReturn
                ? IsModified(grdTradeIn) || IsModified(grdFryReturn)
                : IsModified(grdFruSale);
            // On failure this returns at once, with no saved message and no dictionary refresh.
            if (!SaveTradeInAndFru())
            {
                return false;
            }
            if (gridsModified)
            {
                HasChanged = true;
            }

            // The saved message appears only when at least one step actually stored something; a
            // save with nothing pending stays silent.
            if (HasChanged)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.DataSaved), ResManager.GetString(ResourceMessage.WarningCaption),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // Both dictionaries are refreshed on every successful return, even when nothing
            // changed.
            Coordinator.UpdateDictionary("AdjustmentCodes");
            Coordinator.UpdateDictionary("Bins");

            return true;
        }

        /// <summary>
        /// Composition runs only when Client.Extensions.dll sits in the application base directory.
        /// The assembly is loaded by its full name, and this form is added as a part so its imports
        /// can be satisfied from that catalog. The container is kept in _container. When the file
        /// is absent, no container is created and the imports stay unset.
        /// </summary>
        private void Compose()
        {
            if (System.IO.File.Exists(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                AssemblyCatalog catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                CompositionBatch batch = new CompositionBatch();
                batch.AddPart(this);
                this._container = new CompositionContainer(catalog);
                this._container.Compose(batch);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which asks about unsaved rules and codes.
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The result is ignored and the form stays open whether or not the save succeeded.
            SaveChanges();
        }

        private void button_SaveClose_Click(object sender, EventArgs e)
        {
            // The same permission code is checked again inside SaveChanges; here a denial stops
            // before any save is attempted.
            if (ApplicationClient.ItemPermission("M033A004S001") != wscommon.Accessible.Allowed)
            {
                MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.OperationNotPermitted),
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The form closes only after a successful save; the accepted changes then leave
            // FormClosing nothing to ask about.
            if (SaveChanges())
            {
                Close();
            }
        }

        private void ultraTree1_BeforeActivate(object sender, Infragistics.Win.UltraWinTree.CancelableNodeEventArgs e)
        {
            // The first activation, while DocTypeID is still 0, just adopts the node's tag as the
            // document type without any prompt.
            if (DocTypeID == 0)
            {
                DocTypeID = (DocumentTypes)e.TreeNode.Tag;
                return;
            }

            // A missing node or the node keyed "0" cannot be activated.
            if (e.TreeNode == null || e.TreeNode.Key.Equals("0"))
            {
                e.Cancel = true;
                return;
            }

            string Msg = "";            
            // The bin rule message takes priority; the codes message is used only when no rule
            // change was found.
            if (ActiveRules != null && ((DataTable)ActiveRules.DataSource).GetChanges() != null &&
                ((DataTable)ActiveRules.DataSource).GetChanges().Rows.Count > 0)
            {
                Msg = ResManager.GetString(ResourceMessage.AcceptChangesBinRule);
            }

            if (ActiveCodes != null && ((DataTable)ActiveCodes.DataSource).GetChanges() != null &&
                ((DataTable)ActiveCodes.DataSource).GetChanges().Rows.Count > 0 && Msg.Equals(""))
            {
                Msg = ResManager.GetString(ResourceMessage.AcceptChangesAdjCode);
            }


            // Grid changes override either earlier message, checked in the order trade-in, return,
            // sale, with the first modified grid deciding the text.
            if (IsModified(grdTradeIn))
            {
                Msg = "Some Reason codes were changed. Do you want to save chages?";
            }
            else if (IsModified(grdFryReturn))
            {
                Msg = "Some Reason codes were changed. Do you want to save chages?";
            }
            else if (IsModified(grdFruSale))
            {
                Msg = "Some Bins were changed. Do you want to save chages?";
            }

            if (!Msg.Equals(""))
            {
                switch (MessageBox.Show(Msg, ResManager.GetString(ResourceMessage.WarningCaption),
                      MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    // Yes switches the document type only if the save succeeds; otherwise the
                    // selection stays where it was.
                    case DialogResult.Yes:
                        if (SaveChanges())
                        {
                            e.Cancel = false;
                            DocTypeID = (DocumentTypes)e.TreeNode.Tag;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                        break;
                    // No switches without saving; unlike the tab handler, pending changes are not
                    // rejected here.
                    case DialogResult.No:
                        e.Cancel = false;
                        DocTypeID = (DocumentTypes)e.TreeNode.Tag;
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }

            }
            else
            {
                DocTypeID = (DocumentTypes)e.TreeNode.Tag;
            }
        }

        private void BinRuleManagerForm_Deactivate(object sender, EventArgs e)
        {
            // Add controls are hidden whenever the form loses activation.
            HideAddControls();
        }

        private void BinRuleManagerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the rules and codes tables are checked here; edits in the three reason-code or
            // bin grids do not trigger a prompt on closing.
            string Msg = "";
            if (ActiveRules != null && ((DataTable)ActiveRules.DataSource).GetChanges() != null &&
                ((DataTable)ActiveRules.DataSource).GetChanges().Rows.Count > 0)
            {
                Msg = ResManager.GetString(ResourceMessage.AcceptChangesBinRule);
            }

            if (ActiveCodes != null && ((DataTable)ActiveCodes.DataSource).GetChanges() != null &&
                ((DataTable)ActiveCodes.DataSource).GetChanges().Rows.Count > 0 && Msg.Equals(""))
            {
                Msg = ResManager.GetString(ResourceMessage.AcceptChangesAdjCode);
            }

            if (!Msg.Equals(""))
            {
                switch (MessageBox.Show(Msg, ResManager.GetString(ResourceMessage.WarningCaption),
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        // Closing is cancelled when the save fails, so the user can correct the
                        // data.
                        e.Cancel = !SaveChanges();
                        break;
                    case DialogResult.No:
                        // No closes the form and drops the unsaved rows.
                        e.Cancel = false;
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Any tool key other than "New" is treated as delete.
            HideAddControls();

            if (e.Tool.Key == "New")
            {
                if (ActiveRules != null)
                {
                    // A new rule row gets a fresh Guid, is active and belongs to the current
                    // document type; the remaining columns are filled below.
                    DataRow dr = ((DataTable)ActiveRules.DataSource).NewRow();
                    dr["ID"] = Guid.NewGuid();
                    dr["IsActive"] = true;
                    dr["DocumentTypeID"] = DocTypeID;

                    // Every column from index 7 onward gets the same value: 2 when the table is
                    // still empty, otherwise 0. For example, an empty table with 10 columns gets 2
                    // in columns 7, 8 and 9.
                    int i = 0;
                    if (((DataTable)ActiveRules.DataSource).Rows.Count == 0)
                    {
                        i = 2;
                    }

                    for (int ix = 7; ix < ((DataTable)ActiveRules.DataSource).Columns.Count; ix++)
                    {
                        dr[ix] = i;
                    }
                    ((DataTable)ActiveRules.DataSource).Rows.Add(dr);
                    ActiveRules.PerformAction(UltraGridAction.LastRowInGrid);
                    // For CustomerReturn the reason code name cell is focused and opened for
                    // editing; for other types only the BinID cell is made active, without
                    // entering edit mode.
                    if (DocTypeID.Equals(DocumentTypes.CustomerReturn))
                    {
                        ActiveRules.ActiveCell = ActiveRules.ActiveRow.Cells["ReasonCodeName"];
                        ActiveRules.PerformAction(UltraGridAction.EnterEditMode);
                    }
                    else
                    {
                        ActiveRules.ActiveCell = ActiveRules.ActiveRow.Cells["BinID"];
                    }
                }

                // When both grids are present, one "New" click adds a row to each.
                if (ActiveCodes != null)
                {
                    DataRow dr = ((DataTable)ActiveCodes.DataSource).NewRow();
                    dr["ID"] = Guid.NewGuid();
                    dr["DocumentTypeID"] = DocTypeID;
                    dr["Name"] = "";
                    dr["Description"] = "";
                    dr["IsActive"] = true;
                    ((DataTable)ActiveCodes.DataSource).Rows.Add(dr);
                    ActiveCodes.PerformAction(UltraGridAction.LastRowInGrid);
                    ActiveCodes.ActiveCell = ActiveCodes.ActiveRow.Cells["Name"];
                    ActiveCodes.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            else
            {
                if (ActiveRules != null && ActiveRules.Rows.Count > 0 && ActiveRules.ActiveRow != null)
                {
                    // A rule already in use cannot be deleted. The warning depends on the document
                    // type, and the return also skips deleting the active code row.
                    if (ValnoLia.Client.BinRuleManager.BinRuleManager.BinRuleManagerUsed((Guid)ActiveRules.ActiveRow.Cells["ID"].Value))
                    {
                        if (DocTypeID == DocumentTypes.CustomerReturn)
                        {
                            MessageBox.Show(ResManager.GetString(ResourceMessage.ValidationCannotDeleteCustomerBinRule),
                                ResManager.GetString(ResourceMessage.WarningCaption), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            MessageBox.Show(ResManager.GetString(ResourceMessage.ValidationCannotDeleteTradeInBinRule),
                                ResManager.GetString(ResourceMessage.WarningCaption), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        return;
                    }

                    // Delete(false) removes the row without the grid's confirmation prompt; the
                    // deletion becomes part of GetChanges and is sent on the next save.
                    ActiveRules.ActiveRow.Delete(false);
                }

                if (ActiveCodes != null && ActiveCodes.ActiveRow != null)
                {
                    ActiveCodes.ActiveRow.Delete(false);
                }
            }
        }

        /// <summary>
        /// Same add logic as the first toolbar for rules only, but the BinID cell is always focused
        /// and deletion does not check whether the rule is in use.
        /// </summary>
        private void ultraToolbarsManager2_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            HideAddControls();

            if (e.Tool.Key == "New")
            {
                if (ActiveRules != null)
                {
                    DataRow dr = ((DataTable)ActiveRules.DataSource).NewRow();
                    dr["ID"] = Guid.NewGuid();
                    dr["IsActive"] = true;
                    dr["DocumentTypeID"] = DocTypeID;

                    int i = 0;
                    if (((DataTable)ActiveRules.DataSource).Rows.Count == 0)
                    {
                        i = 2;
                    }

                    for (int ix = 7; ix < ((DataTable)ActiveRules.DataSource).Columns.Count; ix++)
                    {
                        dr[ix] = i;
                    }
                    ((DataTable)ActiveRules.DataSource).Rows.Add(dr);
                    ActiveRules.PerformAction(UltraGridAction.LastRowInGrid);
                    ActiveRules.ActiveCell = ActiveRules.ActiveRow.Cells["BinID"];
                }
            }
            else if (ActiveRules != null && ActiveRules.ActiveRow != null)
            {
                ActiveRules.ActiveRow.Delete(false);
            }
        }

        /// <summary>
        /// Adds or deletes adjustment code rows. A new row starts with an empty name and
        /// description, is active and gets a new Guid, and its Name cell enters edit mode.
        /// </summary>
        private void ultraToolbarsManager3_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (e.Tool.Key == "New")
            {
                if (ActiveCodes != null)
                {
                    DataRow dr = ((DataTable)ActiveCodes.DataSource).NewRow();
                    dr["ID"] = Guid.NewGuid();
                    dr["DocumentTypeID"] = DocTypeID;
                    dr["Name"] = "";
                    dr["Description"] = "";
                    dr["IsActive"] = true;
                    ((DataTable)ActiveCodes.DataSource).Rows.Add(dr);
                    ActiveCodes.PerformAction(UltraGridAction.LastRowInGrid);
                    ActiveCodes.ActiveCell = ActiveCodes.ActiveRow.Cells["Name"];
                    ActiveCodes.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            else
            {
                if (ActiveCodes != null && ActiveCodes.Rows.Count > 0 && ActiveCodes.ActiveRow != null)
                {
                    // Picks the row to select after deletion. If the last row is deleted, the
                    // previous index is used. For example, with 3 rows and index 2 active, i
                    // becomes 1, and Rows[1] is selected afterwards. Deleting the only row gives
                    // -1, so nothing is selected.
                    int i = ActiveCodes.ActiveRow.Index;
                    if (ActiveCodes.Rows.Count == i + 1)
                        i--;

                    ActiveCodes.ActiveRow.Delete(false);
                    if (i >= 0)
                        ActiveCodes.ActiveRow = ActiveCodes.Rows[i];
                }
            }
        }

        /// <summary>
        /// Adds or deletes trade-in reason codes. New rows carry OperationType 1 and L1 set to 0.
        /// </summary>
        private void ultraToolbarsManager4_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (e.Tool.Key == "New")
            {
                DataTable dt = grdTradeIn.DataSource as DataTable;
                if (dt != null)
                {
                    DataRow dr = dt.NewRow();
                    dr["ID"] = Guid.NewGuid();
                    dr["DocumentTypeID"] = DocTypeID;
                    dr["ReasonCodeName"] = "";
                    dr["OperationType"] = 1;
                    dr["IsActive"] = true;
                    dr["L1"] = 0;
                    dt.Rows.Add(dr);
                }
                // The navigation and edit-mode actions run even when the grid has no DataTable
                // source and no row was added.
                grdTradeIn.PerformAction(UltraGridAction.LastRowInGrid);
                grdTradeIn.PerformAction(UltraGridAction.BelowCell);
                grdTradeIn.PerformAction(UltraGridAction.EnterEditMode);
            }
            else
            {
                if (grdTradeIn.Rows.Count > 0 && grdTradeIn.ActiveRow != null)
                {
                    // Same reselection rule as for adjustment codes: keep the position, or step
                    // back one when the last row is deleted.
                    int i = grdTradeIn.ActiveRow.Index;
                    if (grdTradeIn.Rows.Count == i + 1)
                        i--;

                    grdTradeIn.ActiveRow.Delete(false);
                    if (i >= 0)
                        grdTradeIn.ActiveRow = grdTradeIn.Rows[i];
                }
            }
        }

        /// <summary>
        /// Same as the trade-in toolbar but for the return grid, with OperationType 2.
        /// </summary>
        private void ultraToolbarsManager5_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (e.Tool.Key == "New")
            {
                DataTable dt = grdFryReturn.DataSource as DataTable;
                if (dt != null)
                {
                    DataRow dr = dt.NewRow();
                    dr["ID"] = Guid.NewGuid();
                    dr["DocumentTypeID"] = DocTypeID;
                    dr["ReasonCodeName"] = "";
                    dr["OperationType"] = 2;
                    dr["IsActive"] = true;
                    dr["L1"] = 0;
                    dt.Rows.Add(dr);
                }
                grdFryReturn.PerformAction(UltraGridAction.LastRowInGrid);
                grdFryReturn.PerformAction(UltraGridAction.BelowCell);
                grdFryReturn.PerformAction(UltraGridAction.EnterEditMode);
            }
            else
            {
                if (grdFryReturn.Rows.Count > 0 && grdFryReturn.ActiveRow != null)
                {
                    int i = grdFryReturn.ActiveRow.Index;
                    if (grdFryReturn.Rows.Count == i + 1)
                        i--;

                    grdFryReturn.ActiveRow.Delete(false);
                    if (i >= 0)
                        grdFryReturn.ActiveRow = grdFryReturn.Rows[i];
                }
            }
        }

        /// <summary>
        /// Same as the return toolbar but for the sale grid; new rows also use OperationType 2.
        /// </summary>
        private void ultraToolbarsManager6_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (e.Tool.Key == "New")
            {
                DataTable dt = grdFruSale.DataSource as DataTable;
                if (dt != null)
                {
                    DataRow dr = dt.NewRow();
                    dr["ID"] = Guid.NewGuid();
                    dr["DocumentTypeID"] = DocTypeID;
                    dr["ReasonCodeName"] = "";
                    dr["OperationType"] = 2;
                    dr["IsActive"] = true;
                    dr["L1"] = 0;
                    dt.Rows.Add(dr);
                }
                grdFruSale.PerformAction(UltraGridAction.LastRowInGrid);
                grdFruSale.PerformAction(UltraGridAction.BelowCell);
                grdFruSale.PerformAction(UltraGridAction.EnterEditMode);
            }
            else
            {
                if (grdFruSale.Rows.Count > 0 && grdFruSale.ActiveRow != null)
                {
                    int i = grdFruSale.ActiveRow.Index;
                    if (grdFruSale.Rows.Count == i + 1)
                        i--;

                    grdFruSale.ActiveRow.Delete(false);
                    if (i >= 0)
                        grdFruSale.ActiveRow = grdFruSale.Rows[i];
                }
            }
        }

        void tabControl_ActiveTabChanging(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventArgs e)
        {
            // While flagTabsReorginizing is set, the tab change proceeds with no check for pending
            // changes.
            if (flagTabsReorginizing)
                return;

            string Msg = "";
            if (ActiveRules != null && ((DataTable)ActiveRules.DataSource).GetChanges() != null &&
                ((DataTable)ActiveRules.DataSource).GetChanges().Rows.Count > 0)
            {
                Msg = ResManager.GetString(ResourceMessage.AcceptChangesBinRule);
            }

            if (ActiveCodes != null && ((DataTable)ActiveCodes.DataSource).GetChanges() != null &&
                ((DataTable)ActiveCodes.DataSource).GetChanges().Rows.Count > 0 && Msg.Equals(""))
            {
                Msg = ResManager.GetString(ResourceMessage.AcceptChangesAdjCode);
            }

            // Grid messages come from GetLocalizedString and override the rules or codes message,
            // with the first modified grid in this order deciding.
            if (IsModified(grdTradeIn))
            {
                Msg = GetLocalizedString("SomeReasonCodes1");
            }
            else if (IsModified(grdFryReturn))
            {
                Msg = GetLocalizedString("SomeReasonCodes2");
            }
            else if (IsModified(grdFruSale))
            {
                Msg = GetLocalizedString("SomeReasonCodes3");
            }

            if (!Msg.Equals(""))
            {
                switch (MessageBox.Show(Msg, ResManager.GetString(ResourceMessage.WarningCaption),
                      MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    // A failed save keeps the current tab.
                    case DialogResult.Yes:
                        e.Cancel = !SaveChanges();
                        break;
                    case DialogResult.No:
                        // No discards pending edits in all five grids, so they do not carry over
                        // to the next tab.
                        RejectChanges(ActiveCodes);
                        RejectChanges(ActiveRules);
                        RejectChanges(grdTradeIn);
                        RejectChanges(grdFryReturn);
                        RejectChanges(grdFruSale);

                        e.Cancel = false;
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        private void grdBinRulesManager_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This handler and the ones below hide the add controls on any change to the grid's size,
        /// row heights, column positions or scroll regions.
        /// </summary>
        private void grdBinRulesManager_SizeChanged(object sender, EventArgs e)
        {
            HideAddControls();
        }

        private void grdBinRulesManager_BeforeRowResize(object sender, BeforeRowResizeEventArgs e)
        {
            HideAddControls();
        }

        private void grdBinRulesManager_AfterRowResize(object sender, RowEventArgs e)
        {
            HideAddControls();
        }

        private void grdBinRulesManager_AfterColPosChanged(object sender, AfterColPosChangedEventArgs e)
        {
            HideAddControls();
        }

        private void grdBinRulesManager_AfterColRegionScroll(object sender, ColScrollRegionEventArgs e)
        {
            HideAddControls();
        }

        private void grdBinRulesManager_AfterColRegionSize(object sender, ColScrollRegionEventArgs e)
        {
            HideAddControls();
        }

        private void grdBinRulesManager_AfterRowRegionScroll(object sender, RowScrollRegionEventArgs e)
        {
            HideAddControls();
        }

        private void grdBinRulesManager_AfterRowRegionSize(object sender, RowScrollRegionEventArgs e)
        {
            HideAddControls();
        }
    }
}
