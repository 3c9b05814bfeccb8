/*
 * Hosts an editor for three tables held by a ProductFeaturesDocument (feature categories, features
 * and plan characteristics), each in its own grid on its own tab with a Delete toolbar button and
 * a right-click popup. On load, rows come from ProductFeaturesManager.LoadFeatures and are merged
 * into the document, accepted and bound to the grids. Permission checks then narrow what can be
 * added, edited, deleted or saved. Edits are vetted cell by cell in the BeforeCellUpdate handlers
 * and again row by row in CheckSave, after which Save hands the whole document to
 * ProductFeaturesManager.SaveFeatures and replaces the document contents with what comes back. New
 * rows get negative temporary IDs, the imported Extension decides whether the plan tab exists, and
 * every close is routed through buttonClose_Click by the _allowClosing flag so unsaved changes are
 * offered for saving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelreVex.Wireless;
using WorkspaceCore = ValnoLia.Documents.UI.WorkspaceCore;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Components.Document;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;

using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Reflection;
using System.ComponentModel.Composition;
using System.IO.IsolatedStorage;
using System.ComponentModel.Composition.Primitives;
using System.Data;
using ValnoLia.Modules.Contract.ProductFeatures;
using wscommon;

namespace ValnoLia.Client.Modules.ProductFeatures
{
    //*****************************************************************************************
    ///
    /// <summary>
    /// Implements a viewer for feature management.
    /// </summary>
    ///
    //*****************************************************************************************
    internal class ProductFeaturesViewer : OrdinaryViewerBase
    {
        //*****************************************************************************************
        // Public Properties
        //*****************************************************************************************

        public ProductFeaturesDocument Document
        {
            // Returns null rather than throwing when the base document is not a
            // ProductFeaturesDocument; every member below assumes it is one.
            get
            {
                return base.Document as ProductFeaturesDocument;
            }
        }

        //*****************************************************************************************
        // Private Properties
        //*****************************************************************************************

        [Import]
        private IActivationModuleExtension Extension { get; set; }

        //*****************************************************************************************
        // Private Fields
        //*****************************************************************************************
        private bool _allowClosing;

        /// <summary>
        /// Each GridHelper wraps one grid and does the row selection used by the Select*Row
        /// methods, the MouseDown handlers and the Delete tools.
        /// </summary>
        private GridHelper _gridHelperCategory;
        private GridHelper _gridHelperFeatures;
        /// <summary>
        /// Stays null when an extension is loaded but reports activation disabled; in that case the
        /// plan tab is removed on load.
        /// </summary>
        private GridHelper _gridHelperPlanChrstcs;
        /// <summary>
        /// Holds the MEF container built by Compose; stays null when the extension assembly file is
        /// absent.
        /// </summary>
        CompositionContainer _container;
        
        //*****************************************************************************************
        // Constructors
        //*****************************************************************************************

        public ProductFeaturesViewer()
        {
            // Compose must run before the Extension checks below, because it is what fills the
            // imported Extension property; with no extension assembly, Extension stays null.
            Compose();

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // The category and feature helpers are always created; the plan helper is created only
            // when the plan tab will be kept, using the same Extension test as
            // ProductFeaturesViewer_Load.
            _gridHelperCategory = new GridHelper(gridCategories);
            _gridHelperFeatures = new GridHelper(gridFeatures);

            // A null Extension (no extension assembly) is treated like activation enabled, so the
            // plan grid gets its helper.
            if (Extension != null)
            {
                if (Extension.IsActivationEnabled)
                {
                    _gridHelperPlanChrstcs = new GridHelper(gridPlanChrstcs);
                }
            }
            else
            {
                _gridHelperPlanChrstcs = new GridHelper(gridPlanChrstcs);
            }
        }

        //*****************************************************************************************
        // Event Handlers
        //*****************************************************************************************

        private void ProductFeaturesViewer_Load(object sender, EventArgs e)
        {
            // FindForm is used because the viewer is a control hosted in a form; it must already
            // be parented when Load fires.
            FindForm().Text = Resources.ProductFeaturesManagerCaption;

            var manager = new ProductFeaturesManager();
            // Merge features
            var featuresData = manager.LoadFeatures();
            Document.Merge(featuresData);
            // AcceptChanges marks the merged rows as unchanged, so HasChanges and the RowState
            // checks in CheckSave see only the user's later edits.
            Document.AcceptChanges();

            // The grids bind straight to the document's tables, so grid edits become row changes
            // in the document that Save later sends.
            gridCategories.SetDataBinding(Document.ProductFeatureCategories, "", true);
            gridFeatures.SetDataBinding(Document.ProductFeatures, "", true);

            if (Extension != null)
            {
                if (Extension.IsActivationEnabled)
                {
                    gridPlanChrstcs.SetDataBinding(Document.PlanFeatures, "", true);
                }
                else
                {
                    // With activation disabled the whole plan page is removed; PlanFeatures stays
                    // in the document but is never bound to the grid.
                    tabControl.Controls.Remove(ultraTabPageControlPlan);
                }
            }
            else
            {
                gridPlanChrstcs.SetDataBinding(Document.PlanFeatures, "", true);
            }

            // Must follow the merge, because it reads the category table to fill the features
            // grid's category dropdown.
            RebuildCategoriesList();

            // user privilage
            if (WirelessClient.ApplicationClient.ItemPermission("M008A024S001F002") != Accessible.YES)
            {
                // not able to delete
                toolbarsManagerCategories.Tools["Delete"].SharedProps.Enabled = false;
                toolbarsManagerFeatures.Tools["Delete"].SharedProps.Enabled = false;
                toolbarsManagerPlans.Tools["Delete"].SharedProps.Enabled = false;
                // The tooltip is set on the same shared tool properties as Enabled, so each
                // disabled Delete button shows the reason.
                toolbarsManagerCategories.Tools["Delete"].SharedProps.ToolTipText = Resources.FeatureCanNotBeDeleted;
                toolbarsManagerFeatures.Tools["Delete"].SharedProps.ToolTipText = Resources.FeatureCanNotBeDeleted;
                toolbarsManagerPlans.Tools["Delete"].SharedProps.ToolTipText = Resources.FeatureCanNotBeDeleted;
            }

            // Lacking the second permission item blocks new rows and locks the IsActive and Name
            // columns on every grid, including the plan grid even when its tab was removed.
            if (WirelessClient.ApplicationClient.ItemPermission("M008A024S001F001") != Accessible.YES)
            {
                // not able to save or update
                gridCategories.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                gridCategories.DisplayLayout.Bands[0].Columns["IsActive"].CellActivation = Activation.Disabled;
                gridCategories.DisplayLayout.Bands[0].Columns["Name"].CellActivation = Activation.Disabled;

                gridFeatures.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                gridFeatures.DisplayLayout.Bands[0].Columns["IsActive"].CellActivation = Activation.Disabled;
                gridFeatures.DisplayLayout.Bands[0].Columns["Name"].CellActivation = Activation.Disabled;

                gridPlanChrstcs.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                gridPlanChrstcs.DisplayLayout.Bands[0].Columns["IsActive"].CellActivation = Activation.Disabled;
                gridPlanChrstcs.DisplayLayout.Bands[0].Columns["Name"].CellActivation = Activation.Disabled;
            }

            // The save buttons are hidden only when both permission items are missing; with either
            // one, Save stays reachable.
            if (WirelessClient.ApplicationClient.ItemPermission("M008A024S001F001") != Accessible.YES &&
                WirelessClient.ApplicationClient.ItemPermission("M008A024S001F002") != Accessible.YES)
            {
                buttonSave.Visible = buttonSaveClose.Visible = false;
            }

            // Attached here rather than in the designer because the hosting form is only known
            // once the viewer is loaded; the handler turns every unapproved close into the
            // buttonClose_Click path.
            FindForm().FormClosing += new FormClosingEventHandler(ProductFeaturesViewer_FormClosing);
        }

        /// <summary>
        /// Returns true only when validation, the manager save and the reload all succeed; callers
        /// use the result to decide whether to close. A WirelessException message of the form
        /// index~name~text selects that tab and the row with that name before showing the text. For
        /// "1~Disk~Name in use", tab 1 is selected, SelectFeatureRow("Disk") runs, and "Name in
        /// use" is shown. Any other message, such as CheckSave's "Name can not be empty", which
        /// splits into one token, is shown unchanged. All other exceptions go to
        /// WorkspaceCore.HandleException.
        /// </summary>
        private bool Save()
        {
            // The current add-row settings are captured so the finally block can restore them
            // whatever happens, including when the permission checks already set them to No.
            var originalCategory = gridCategories.DisplayLayout.Override.AllowAddNew;
            var originalFeature = gridFeatures.DisplayLayout.Override.AllowAddNew;
            var originalChrstics = gridPlanChrstcs.DisplayLayout.Override.AllowAddNew;

            try
            {
                //prevent invalid row addition
                gridCategories.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                gridFeatures.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                gridPlanChrstcs.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                // DoEvents lets pending window messages, including the AllowAddNew change and any
                // open edit, run before CheckSave reads row states.
                System.Windows.Forms.Application.DoEvents();

                // Throws WirelessException on the first empty name, which lands in the handler
                // below and ends the save before anything reaches the manager.
                CheckSave();

                var manager = new ProductFeaturesManager();
                var featuresData = manager.SaveFeatures(this.Document);

                // Painting is suspended while the document is cleared and refilled, so the bound
                // grids don't redraw for each intermediate state; the finally block also calls
                // EndUpdate, so updates resume on failure too.
                gridCategories.BeginUpdate();
                gridFeatures.BeginUpdate();
                gridPlanChrstcs.BeginUpdate();

                // Clearing before merging replaces the local rows, including those with negative
                // temporary IDs, with the returned rows instead of adding the returned rows
                // alongside them; AcceptChanges then resets every row to unchanged.
                Document.Clear();
                Document.Merge(featuresData);
                Document.AcceptChanges();
                //rebuild the feature list
                RebuildCategoriesList();

                gridCategories.EndUpdate();
                gridFeatures.EndUpdate();
                gridPlanChrstcs.EndUpdate();

                MessageBox.Show(Resources.FeaturesSavedSuccssfully, WorkspaceCore.MessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (WirelessException ex)
            {
                // A message that carries a location has three '~'-separated fields: tab index, row
                // name and the text to show.
                string[] tokens = ex.Message.Split('~');

                if (tokens.Length == 3)
                {
                    int tab = int.Parse(tokens[0]);
                    string name = tokens[1];
                    string message = tokens[2];

                    // Tab indices follow the designer's order: 0 is categories, 1 is features and
                    // 2 is plan characteristics.
                    tabControl.Tabs[tab].Selected = true;

                    switch (tab)
                    {
                        case 0:
                            SelectCategoryRow(name); break;
                        case 1:
                            SelectFeatureRow(name); break;
                        case 2:
                            SelectPlanChrtcsRow(name); break;
                    }

                    MessageBox.Show(message, WorkspaceCore.MessageBoxCaption,
                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(ex.Message, WorkspaceCore.MessageBoxCaption,
                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                return false;
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
                return false;
            }
            finally
            {
                gridCategories.EndUpdate();
                gridFeatures.EndUpdate();
                gridPlanChrstcs.EndUpdate();

                // Restored in finally so that after a failed save, adding rows is allowed exactly
                // as before.
                gridCategories.DisplayLayout.Override.AllowAddNew = originalCategory;
                gridFeatures.DisplayLayout.Override.AllowAddNew = originalFeature;
                gridPlanChrstcs.DisplayLayout.Override.AllowAddNew = originalChrstics;
            }
            return true;
        }

        /// <summary>
        /// Closes only after a successful save; the close still passes through
        /// ProductFeaturesViewer_FormClosing and buttonClose_Click, which prompts only if the
        /// document reports changes.
        /// </summary>
        private void buttonSaveClose_Click(object sender, EventArgs e)
        {
            if (Save())
            {
                FindForm().Close();
            }
        }

        /// <summary>
        /// Scans the three tables in tab order and stops at the first added or modified row whose
        /// Name converts to an empty string (Convert.ToString turns null and DBNull into ""). It
        /// selects that row's tab and row, then throws. Deleted and unchanged rows are skipped; a
        /// deleted DataRow's current values cannot be read.
        /// </summary>
        private void CheckSave()
        {
            foreach (var category in Document.ProductFeatureCategories)
            {
                if (category.RowState == DataRowState.Modified
                    || category.RowState == DataRowState.Added)
                {
                    if (Convert.ToString(category["Name"]).Length == 0)
                    {
                        tabControl.Tabs[0].Selected = true;
                        // The row is located by name, so with the empty name this selects the
                        // first grid row whose Name is blank.
                        SelectCategoryRow(Convert.ToString(category["Name"]));
                        throw new WirelessException("Name can not be empty");
                    }
                }
            }

            foreach (var feature in Document.ProductFeatures)
            {
                if (feature.RowState == DataRowState.Modified
                    || feature.RowState == DataRowState.Added)
                {
                    if (Convert.ToString(feature["Name"]).Length == 0)
                    {
                        tabControl.Tabs[1].Selected = true;
                        SelectFeatureRow(Convert.ToString(feature["Name"]));
                        throw new WirelessException("Name can not be empty");
                    }
                }
            }

            foreach (var chrstcs in Document.PlanFeatures)
            {
                if (chrstcs.RowState == DataRowState.Modified
                    || chrstcs.RowState == DataRowState.Added)
                {
                    if (Convert.ToString(chrstcs["Name"]).Length == 0)
                    {
                        tabControl.Tabs[2].Selected = true;
                        SelectPlanChrtcsRow(Convert.ToString(chrstcs["Name"]));
                        throw new WirelessException("Name can not be empty");
                    }
                }
            }
        }

        /// <summary>
        /// The result is ignored; Save reports success or failure itself through message boxes.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// With pending changes the user chooses Yes (save, and stay open if the save fails), No
        /// (close and drop the edits) or Cancel (stay). Only when closing goes ahead is
        /// _allowClosing set, and Close is called again so that FormClosing lets it through.
        /// </summary>
        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            if (Document.HasChanges())
            {
                DialogResult result = MessageBox.Show(Resources.FeaturesSaveConfirmation, WorkspaceCore.MessageBoxCaption,
                  MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Cancel)
                {
                    return;
                }
                else if (result == DialogResult.Yes)
                {
                    if (!Save())
                    {
                        return;
                    }
                }
            }

            _allowClosing = true;
            FindForm().Close();
        }

        /// <summary>
        /// Every close not yet approved (the title-bar button, Alt+F4 or buttonSaveClose_Click) is
        /// cancelled and replaced by the buttonClose_Click flow, which calls Close again with
        /// _allowClosing set if the user proceeds.
        /// </summary>
        private void ProductFeaturesViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_allowClosing)
            {
                buttonClose_Click(sender, EventArgs.Empty);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns one below the lowest negative ID in the category table, or -1 when no ID is
        /// negative, so each new row gets a distinct negative ID. Example: IDs 3, -1 and -3 leave
        /// newCat at -3 and give -4. Rows whose ID can't be read are skipped by the empty catch.
        /// </summary>
        private int GetNewCategoryID()
        {
            int newCat = 0;
            foreach (var categroy in Document.ProductFeatureCategories)
            {
                try
                {
                    if (categroy.ID < 0 && categroy.ID < newCat)
                    {
                        newCat = categroy.ID;
                    }
                }
                catch { }
            }
            return (newCat - 1);
        }

        /// <summary>
        /// Scans the grid's top-level rows and selects the first exact, case-sensitive Name match;
        /// no match leaves the selection unchanged.
        /// </summary>
        private void SelectCategoryRow(string categoryName)
        {
            foreach (var row in gridCategories.Rows)
            {
                if (Convert.ToString(row.Cells["Name"].Value).Equals(categoryName))
                {
                    _gridHelperCategory.SelectRow(row);
                    return;
                }
            }
        }

        /// <summary>
        /// Runs for each row added through the add-row; the temporary ID keeps IDs unique until the
        /// save, and new categories start active.
        /// </summary>
        private void gridCategories_AfterRowInsert(object sender, RowEventArgs e)
        {
            e.Row.Cells["ID"].Value = GetNewCategoryID();
            e.Row.Cells["IsActive"].Value = true;
        }

        /// <summary>
        /// Commits the row being typed in and pushes cell edits into the document before
        /// rebuilding, so a category added or renamed on the first tab shows in the features
        /// dropdown as soon as the user switches tabs.
        /// </summary>
        private void tabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            //commit what user has typing and update so that the catefory updates to value list
            gridCategories.PerformAction(UltraGridAction.CommitRow);
            gridCategories.UpdateData();

            gridFeatures.PerformAction(UltraGridAction.CommitRow);
            gridFeatures.UpdateData();

            gridPlanChrstcs.PerformAction(UltraGridAction.CommitRow);
            gridPlanChrstcs.UpdateData();

            RebuildCategoriesList();
        }

        /// <summary>
        /// Right-clicking selects the row under the pointer first, so the popup menu's Delete acts
        /// on that row.
        /// </summary>
        private void gridCategories_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                _gridHelperCategory.SelectRowUnderCursor(e.Location);
            }
        }

        /// <summary>
        /// Vetoes category edits by setting e.Cancel. For Name, empty values are refused and rows
        /// flagged IsSystem cannot be renamed. For IsActive, turning it on always passes, and
        /// turning it off is refused while any feature still points at this category's ID. Any
        /// exception, such as there being no active cell, is swallowed, and the edit then goes
        /// through.
        /// </summary>
        private void gridCategories_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            try
            {
                var row = gridCategories.ActiveCell.Row;

                if (row == null)
                    return;

                switch (e.Cell.Column.Key)
                {
                    case "Name":   // empty check
                        if (Convert.ToString(e.NewValue).Length == 0)
                        {
                            MessageBox.Show(Resources.FeatureNameCanNotBeEmpty, WorkspaceCore.MessageBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                            break;
                        }

                        // check system feature
                        if (Convert.ToBoolean(e.Cell.Row.Cells["IsSystem"].Value))
                        {
                            MessageBox.Show(Resources.FeatureNameIsSystemReadOnly, WorkspaceCore.MessageBoxCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                        }
                        break;

                    case "IsActive":    // now deactivated:
                        // A true value means activating, which needs no check.
                        if ((bool)e.NewValue)
                            break;

                        // check for used features
                        var categoryID = (int)row.Cells["ID"].Value;

                        bool featureExists = false;
                        // The empty catch skips feature rows whose CategoryID can't be read.
                        foreach (var feature in Document.ProductFeatures)
                        {
                            try
                            {
                                if (feature.CategoryID == categoryID)
                                {
                                    featureExists = true;
                                    break;
                                }
                            }
                            catch { }
                        }

                        if (featureExists)
                        {
                            MessageBox.Show(Resources.FeaturesCategoryCanNotBeDeactivated, WorkspaceCore.MessageBoxCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                        }
                        break;
                }
            }
            catch { }
        }

        /// <summary>
        /// The same usage test that guards deactivation guards deletion: a category still
        /// referenced by a feature cannot be deleted. The selected rows are removed only after the
        /// user confirms; passing false skips the grid's own prompt, since one was just shown.
        /// </summary>
        private void toolbarsManagerCategories_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "Delete")
            {
                // A null result means nothing is selected, and the handler does nothing.
                var row = _gridHelperCategory.GetRowOnSelection();

                if (row == null)
                    return;

                _gridHelperCategory.SelectRow(row);

                var categoryID = (int)row.Cells["ID"].Value;

                bool featureExists = false;
                foreach (var feature in Document.ProductFeatures)
                {
                    try
                    {
                        if (feature.CategoryID == categoryID)
                        {
                            featureExists = true;
                            break;
                        }
                    }
                    catch { }
                }

                if (featureExists)
                {
                    MessageBox.Show(Resources.FeaturesCanNotDeleteCategory, WorkspaceCore.MessageBoxCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (MessageBox.Show(Resources.FeaturesDeleteCategoryConfirmation, WorkspaceCore.MessageBoxCaption,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    return;

                gridCategories.DeleteSelectedRows(false);
            }
        }

        /// <summary>
        /// Commits each cell change to the bound row right away rather than when the cell is left.
        /// </summary>
        private void gridCategories_CellChange(object sender, CellEventArgs e)
        {
            gridCategories.UpdateData();
        }

        /// <summary>
        /// Only IsActive toggles change which categories the dropdown lists; renames are picked up
        /// on tab change instead.
        /// </summary>
        private void gridCategories_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key.Equals("IsActive"))
            {
                RebuildCategoriesList();
            }
        }

        //**** Product Features Page 2 handling

        private int GetNewFeatureID()
        {
            // Same scheme as GetNewCategoryID over the features table: with no negative IDs the
            // first new feature gets -1 and the next gets -2.
            int newID = 0;
            foreach (var feature in Document.ProductFeatures)
            {
                try
                {
                    if (feature.ID < 0 && feature.ID < newID)
                    {
                        newID = feature.ID;
                    }
                }
                catch { }
            }
            return (newID - 1);
        }

        private void SelectFeatureRow(string featureName)
        {
            foreach (var row in gridFeatures.Rows)
            {
                if (Convert.ToString(row.Cells["Name"].Value).Equals(featureName))
                {
                    _gridHelperFeatures.SelectRow(row);
                    return;
                }
            }
        }

        /// <summary>
        /// Refills value list 0 of the features grid, the "Categories" list attached to its
        /// CategoryID column, mapping each category's ID to its name. Categories with an empty name
        /// or with IsActive false are left out, so through the dropdown a feature can only be
        /// pointed at an active, named category. Rows that throw when read are skipped.
        /// </summary>
        private void RebuildCategoriesList()
        {
            // update the features value list
            gridFeatures.DisplayLayout.ValueLists[0].ValueListItems.Clear();
            foreach (var category in Document.ProductFeatureCategories)
            {
                try
                {
                    if (Convert.ToString(category.Name).Length > 0 && category.IsActive)
                    {
                        gridFeatures.DisplayLayout.ValueLists[0].ValueListItems.Add(category.ID, category.Name);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// New features are active and start with category ID 1; IsCanDelete is not set here.
        /// </summary>
        private void gridFeatures_AfterRowInsert(object sender, RowEventArgs e)
        {
            e.Row.Cells["ID"].Value = GetNewFeatureID();
            e.Row.Cells["IsActive"].Value = true;
            e.Row.Cells["CategoryID"].Value = 1;
        }

        /// <summary>
        /// A feature's own IsCanDelete flag gates deletion, and a false value blocks it. The whole
        /// handler sits in an empty catch, so an IsCanDelete cell that is null or DBNull fails the
        /// bool cast and ends the handler without deleting.
        /// </summary>
        private void toolbarsManagerFeatures_ToolClick(object sender, ToolClickEventArgs e)
        {
            try
            {
                if (e.Tool.Key == "Delete")
                {
                    var row = _gridHelperFeatures.GetRowOnSelection();

                    if (row == null)
                        return;

                    _gridHelperFeatures.SelectRow(row);

                    if (!(bool)row.Cells["IsCanDelete"].Value)
                    {
                        // can not be deleted
                        MessageBox.Show(Resources.FeaturesCanNotDeleteFeature, WorkspaceCore.MessageBoxCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (MessageBox.Show(Resources.FeaturesDeleteFeatureConfirmation, WorkspaceCore.MessageBoxCaption,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                        return;

                    gridFeatures.DeleteSelectedRows(false);
                }
            }
            catch { }
        }

        private void gridFeatures_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                _gridHelperFeatures.SelectRowUnderCursor(e.Location);
            }
        }

        /// <summary>
        /// The empty-value check applies to whichever cell of the features grid is being edited,
        /// not only Name.
        /// </summary>
        private void gridFeatures_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            try
            {
                if (gridFeatures.ActiveCell.Row == null)
                    return;

                // empty check
                if (Convert.ToString(e.NewValue).Length == 0)
                {
                    MessageBox.Show(Resources.FeatureNameCanNotBeEmpty, WorkspaceCore.MessageBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }

        //**** Product Features Page 3 handling

        private int GetNewPlanChrstcsID()
        {
            // Same scheme over PlanFeatures: IDs -2 and 5 leave newCat at -2 and give -3.
            int newCat = 0;
            foreach (var chrstcs in Document.PlanFeatures)
            {
                try
                {
                    if (chrstcs.ID < 0 && chrstcs.ID < newCat)
                    {
                        newCat = chrstcs.ID;
                    }
                }
                catch { }
            }
            return (newCat - 1);
        }

        /// <summary>
        /// Same lookup as SelectCategoryRow, over the plan grid and through _gridHelperPlanChrstcs.
        /// </summary>
        private void SelectPlanChrtcsRow(string planName)
        {
            foreach (var row in gridPlanChrstcs.Rows)
            {
                if (Convert.ToString(row.Cells["Name"].Value).Equals(planName))
                {
                    _gridHelperPlanChrstcs.SelectRow(row);
                    return;
                }
            }
        }

        /// <summary>
        /// New plan characteristics are marked deletable, so a row added here can be deleted again
        /// before saving.
        /// </summary>
        private void gridPlanChrstcs_AfterRowInsert(object sender, RowEventArgs e)
        {
            e.Row.Cells["ID"].Value = GetNewPlanChrstcsID();
            e.Row.Cells["IsActive"].Value = true;
            e.Row.Cells["IsCanDelete"].Value = true;
        }

        /// <summary>
        /// Same flow as feature deletion: IsCanDelete gates the delete, the user confirms, then the
        /// selected rows are removed.
        /// </summary>
        private void toolbarsManagerPlans_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "Delete")
            {
                var row = _gridHelperPlanChrstcs.GetRowOnSelection();

                if (row == null)
                    return;

                _gridHelperPlanChrstcs.SelectRow(row);

                if (!(bool)row.Cells["IsCanDelete"].Value)
                {
                    // can not be deleted
                    MessageBox.Show(Resources.FeaturesCanNotDeletePlanChrtcs, WorkspaceCore.MessageBoxCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (MessageBox.Show(Resources.FeaturesDeletePlanChrtcsConfirmation, WorkspaceCore.MessageBoxCaption,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    return;

                // The row is selected again right before deleting, so DeleteSelectedRows acts on
                // the row the user confirmed.
                _gridHelperPlanChrstcs.SelectRow(row);
                gridPlanChrstcs.DeleteSelectedRows(false);
            }
        }

        private void gridPlanChrstcs_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                _gridHelperPlanChrstcs.SelectRowUnderCursor(e.Location);
            }
        }

        /// <summary>
        /// As in the features grid, an edit of any cell to an empty value is refused.
        /// </summary>
        private void gridPlanChrstcs_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            try
            {
                if (gridPlanChrstcs.ActiveCell.Row == null)
                    return;

                // empty check
                if (Convert.ToString(e.NewValue).Length == 0)
                {
                    MessageBox.Show(Resources.FeatureNameCanNotBeEmpty, WorkspaceCore.MessageBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// MEF初始化函数 - 依赖注入
        /// </summary>
        private void Compose()
        {
            // Client.Extensions.dll is loaded by name only when it sits in the application base
            // directory; it is then wrapped in a catalog and used to satisfy this viewer's
            // imports. Otherwise Extension stays null and the viewer behaves as if activation is
            // enabled.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                var catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                CompositionBatch container = new CompositionBatch();

                // Adding this object as a part is what lets Compose set the imported Extension
                // property.
                container.AddPart(this);

                _container = new CompositionContainer(catalog);
                _container.Compose(container);
            }
        }

        //*****************************************************************************************
        // Component Designer generated code
        //*****************************************************************************************

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer-created components, including the three toolbars managers
        /// registered with components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: three tabs keyed tabProductFeatureCategories, tabProductFeatures and
        /// tabPlanCharacteristics, in the index order Save relies on. Each tab holds a grid with a
        /// fixed add-row on top and a toolbars manager with a Delete button and a "popup" context
        /// menu, and below them sit the Save, Save&amp;Close and Close buttons; the handlers above
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsActive");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsCanDelete");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsSystem", 0);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsCanDelete");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsActive");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CategoryID", -1, 26603891);
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(26603891);
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsActive");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsCanDelete");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControlCategories = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridCategories = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolbarsManagerCategories = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControlFeatures = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridFeatures = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolbarsManagerFeatures = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControlPlan = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridPlanChrstcs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolbarsManagerPlans = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonSave = new Infragistics.Win.Misc.UltraButton();
            this.buttonSaveClose = new Infragistics.Win.Misc.UltraButton();
            this.buttonClose = new Infragistics.Win.Misc.UltraButton();
            this.panelFill = new System.Windows.Forms.Panel();
            this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControlCategories.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManagerCategories)).BeginInit();
            this.ultraTabPageControlFeatures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFeatures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManagerFeatures)).BeginInit();
            this.ultraTabPageControlPlan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPlanChrstcs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManagerPlans)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.panelFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControlCategories
            // 
            this.ultraTabPageControlCategories.Controls.Add(this.gridCategories);
            this.ultraTabPageControlCategories.Controls.Add(this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left);
            this.ultraTabPageControlCategories.Controls.Add(this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right);
            this.ultraTabPageControlCategories.Controls.Add(this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top);
            this.ultraTabPageControlCategories.Controls.Add(this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom);
            this.ultraTabPageControlCategories.Location = new System.Drawing.Point(2, 21);
            this.ultraTabPageControlCategories.Name = "ultraTabPageControlCategories";
            this.ultraTabPageControlCategories.Size = new System.Drawing.Size(533, 260);
            // 
            // gridCategories
            // 
            this.toolbarsManagerCategories.SetContextMenuUltra(this.gridCategories, "popup");
            this.gridCategories.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 42;
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn3.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn3.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn3.Header.Caption = "Active";
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(33, 0);
            ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn3.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn3.Width = 43;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.DataType = typeof(bool);
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            this.gridCategories.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.gridCategories.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridCategories.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.gridCategories.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridCategories.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.gridCategories.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.gridCategories.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCategories.Location = new System.Drawing.Point(0, 27);
            this.gridCategories.Name = "gridCategories";
            this.gridCategories.Size = new System.Drawing.Size(533, 233);
            this.gridCategories.TabIndex = 4;
            this.gridCategories.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridCategories_AfterCellUpdate);
            this.gridCategories.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.gridCategories_AfterRowInsert);
            this.gridCategories.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridCategories_CellChange);
            this.gridCategories.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.gridCategories_BeforeCellUpdate);
            this.gridCategories.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridCategories_MouseDown);
            // 
            // _ultraTabPageControlCategories_Toolbars_Dock_Area_Left
            // 
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left.Name = "_ultraTabPageControlCategories_Toolbars_Dock_Area_Left";
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 233);
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManagerCategories;
            // 
            // toolbarsManagerCategories
            // 
            this.toolbarsManagerCategories.DesignerFlags = 1;
            this.toolbarsManagerCategories.DockWithinContainer = this.ultraTabPageControlCategories;
            this.toolbarsManagerCategories.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            ultraToolbar1.Text = "MainBar";
            this.toolbarsManagerCategories.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool2.SharedPropsInternal.Caption = "Delete";
            popupMenuTool1.SharedPropsInternal.Caption = "popup";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3});
            this.toolbarsManagerCategories.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            popupMenuTool1});
            this.toolbarsManagerCategories.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManagerCategories_ToolClick);
            // 
            // _ultraTabPageControlCategories_Toolbars_Dock_Area_Right
            // 
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(533, 27);
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right.Name = "_ultraTabPageControlCategories_Toolbars_Dock_Area_Right";
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 233);
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManagerCategories;
            // 
            // _ultraTabPageControlCategories_Toolbars_Dock_Area_Top
            // 
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top.Name = "_ultraTabPageControlCategories_Toolbars_Dock_Area_Top";
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(533, 27);
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManagerCategories;
            // 
            // _ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom
            // 
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 260);
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom.Name = "_ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom";
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(533, 0);
            this._ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManagerCategories;
            // 
            // ultraTabPageControlFeatures
            // 
            this.ultraTabPageControlFeatures.Controls.Add(this.gridFeatures);
            this.ultraTabPageControlFeatures.Controls.Add(this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Left);
            this.ultraTabPageControlFeatures.Controls.Add(this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Right);
            this.ultraTabPageControlFeatures.Controls.Add(this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Top);
            this.ultraTabPageControlFeatures.Controls.Add(this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Bottom);
            this.ultraTabPageControlFeatures.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControlFeatures.Name = "ultraTabPageControlFeatures";
            this.ultraTabPageControlFeatures.Size = new System.Drawing.Size(533, 260);
            // 
            // gridFeatures
            // 
            this.toolbarsManagerFeatures.SetContextMenuUltra(this.gridFeatures, "popup");
            this.gridFeatures.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn6.Header.VisiblePosition = 0;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(59, 0);
            ultraGridColumn7.Header.VisiblePosition = 1;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn8.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn8.Header.Caption = "Active";
            ultraGridColumn8.Header.VisiblePosition = 2;
            ultraGridColumn8.MaxWidth = 25;
            ultraGridColumn8.MinWidth = 25;
            ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(46, 0);
            ultraGridColumn8.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn9.Header.VisiblePosition = 3;
            ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(346, 0);
            ultraGridColumn10.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn10.Header.Caption = "Category";
            ultraGridColumn10.Header.VisiblePosition = 4;
            ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(236, 0);
            ultraGridColumn10.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10});
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.gridFeatures.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gridFeatures.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.gridFeatures.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gridFeatures.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            valueList1.Key = "Categories";
            this.gridFeatures.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
            this.gridFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFeatures.Location = new System.Drawing.Point(0, 27);
            this.gridFeatures.Name = "gridFeatures";
            this.gridFeatures.Size = new System.Drawing.Size(533, 233);
            this.gridFeatures.TabIndex = 5;
            this.gridFeatures.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.gridFeatures_AfterRowInsert);
            this.gridFeatures.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.gridFeatures_BeforeCellUpdate);
            this.gridFeatures.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridFeatures_MouseDown);
            // 
            // _ultraTabPageControlFeatures_Toolbars_Dock_Area_Left
            // 
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Left.Name = "_ultraTabPageControlFeatures_Toolbars_Dock_Area_Left";
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 233);
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManagerFeatures;
            // 
            // toolbarsManagerFeatures
            // 
            this.toolbarsManagerFeatures.DesignerFlags = 1;
            this.toolbarsManagerFeatures.DockWithinContainer = this.ultraTabPageControlFeatures;
            this.toolbarsManagerFeatures.ShowFullMenusDelay = 500;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4});
            ultraToolbar2.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            ultraToolbar2.Text = "MainBar";
            this.toolbarsManagerFeatures.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
            buttonTool5.SharedPropsInternal.Caption = "Delete";
            popupMenuTool2.SharedPropsInternal.Caption = "popup";
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6});
            this.toolbarsManagerFeatures.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            popupMenuTool2});
            this.toolbarsManagerFeatures.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManagerFeatures_ToolClick);
            // 
            // _ultraTabPageControlFeatures_Toolbars_Dock_Area_Right
            // 
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(533, 27);
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Right.Name = "_ultraTabPageControlFeatures_Toolbars_Dock_Area_Right";
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 233);
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManagerFeatures;
            // 
            // _ultraTabPageControlFeatures_Toolbars_Dock_Area_Top
            // 
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Top.Name = "_ultraTabPageControlFeatures_Toolbars_Dock_Area_Top";
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(533, 27);
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManagerFeatures;
            // 
            // _ultraTabPageControlFeatures_Toolbars_Dock_Area_Bottom
            // 
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 260);
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Bottom.Name = "_ultraTabPageControlFeatures_Toolbars_Dock_Area_Bottom";
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(533, 0);
            this._ultraTabPageControlFeatures_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManagerFeatures;
            // 
            // ultraTabPageControlPlan
            // 
            this.ultraTabPageControlPlan.Controls.Add(this.gridPlanChrstcs);
            this.ultraTabPageControlPlan.Controls.Add(this._ultraTabPageControlPlan_Toolbars_Dock_Area_Left);
            this.ultraTabPageControlPlan.Controls.Add(this._ultraTabPageControlPlan_Toolbars_Dock_Area_Right);
            this.ultraTabPageControlPlan.Controls.Add(this._ultraTabPageControlPlan_Toolbars_Dock_Area_Top);
            this.ultraTabPageControlPlan.Controls.Add(this._ultraTabPageControlPlan_Toolbars_Dock_Area_Bottom);
            this.ultraTabPageControlPlan.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControlPlan.Name = "ultraTabPageControlPlan";
            this.ultraTabPageControlPlan.Size = new System.Drawing.Size(533, 260);
            // 
            // gridPlanChrstcs
            // 
            this.toolbarsManagerPlans.SetContextMenuUltra(this.gridPlanChrstcs, "popup");
            this.gridPlanChrstcs.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn11.Header.VisiblePosition = 0;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 38;
            ultraGridColumn12.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn12.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn12.Header.Caption = "Active";
            ultraGridColumn12.Header.VisiblePosition = 1;
            ultraGridColumn12.MinWidth = 25;
            ultraGridColumn12.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(17, 0);
            ultraGridColumn12.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn12.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn12.Width = 42;
            ultraGridColumn13.Header.VisiblePosition = 2;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.Width = 137;
            ultraGridColumn14.Header.VisiblePosition = 3;
            ultraGridColumn14.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn14.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn14.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn14.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn14.Width = 489;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14});
            this.gridPlanChrstcs.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gridPlanChrstcs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.gridPlanChrstcs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gridPlanChrstcs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridPlanChrstcs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPlanChrstcs.Location = new System.Drawing.Point(0, 27);
            this.gridPlanChrstcs.Name = "gridPlanChrstcs";
            this.gridPlanChrstcs.Size = new System.Drawing.Size(533, 233);
            this.gridPlanChrstcs.TabIndex = 5;
            this.gridPlanChrstcs.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.gridPlanChrstcs_AfterRowInsert);
            this.gridPlanChrstcs.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.gridPlanChrstcs_BeforeCellUpdate);
            this.gridPlanChrstcs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridPlanChrstcs_MouseDown);
            // 
            // _ultraTabPageControlPlan_Toolbars_Dock_Area_Left
            // 
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Left.Name = "_ultraTabPageControlPlan_Toolbars_Dock_Area_Left";
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 233);
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManagerPlans;
            // 
            // toolbarsManagerPlans
            // 
            this.toolbarsManagerPlans.DesignerFlags = 1;
            this.toolbarsManagerPlans.DockWithinContainer = this.ultraTabPageControlPlan;
            this.toolbarsManagerPlans.ShowFullMenusDelay = 500;
            ultraToolbar3.DockedColumn = 0;
            ultraToolbar3.DockedRow = 0;
            ultraToolbar3.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7});
            ultraToolbar3.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            ultraToolbar3.Text = "MainBar";
            this.toolbarsManagerPlans.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar3});
            buttonTool8.SharedPropsInternal.Caption = "Delete";
            popupMenuTool3.SharedPropsInternal.Caption = "popup";
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9});
            this.toolbarsManagerPlans.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            popupMenuTool3});
            this.toolbarsManagerPlans.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManagerPlans_ToolClick);
            // 
            // _ultraTabPageControlPlan_Toolbars_Dock_Area_Right
            // 
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(533, 27);
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Right.Name = "_ultraTabPageControlPlan_Toolbars_Dock_Area_Right";
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 233);
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManagerPlans;
            // 
            // _ultraTabPageControlPlan_Toolbars_Dock_Area_Top
            // 
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Top.Name = "_ultraTabPageControlPlan_Toolbars_Dock_Area_Top";
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(533, 27);
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManagerPlans;
            // 
            // _ultraTabPageControlPlan_Toolbars_Dock_Area_Bottom
            // 
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 260);
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Bottom.Name = "_ultraTabPageControlPlan_Toolbars_Dock_Area_Bottom";
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(533, 0);
            this._ultraTabPageControlPlan_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManagerPlans;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonSave);
            this.panelBottom.Controls.Add(this.buttonSaveClose);
            this.panelBottom.Controls.Add(this.buttonClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 290);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(537, 35);
            this.panelBottom.TabIndex = 1;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(275, 6);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(86, 23);
            this.buttonSave.TabIndex = 0;
            this.buttonSave.Text = "&Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonSaveClose
            // 
            this.buttonSaveClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveClose.Location = new System.Drawing.Point(367, 6);
            this.buttonSaveClose.Name = "buttonSaveClose";
            this.buttonSaveClose.Size = new System.Drawing.Size(86, 23);
            this.buttonSaveClose.TabIndex = 1;
            this.buttonSaveClose.Text = "S&ave&&Close";
            this.buttonSaveClose.Click += new System.EventHandler(this.buttonSaveClose_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(459, 6);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "&Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.tabControl);
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Location = new System.Drawing.Point(0, 7);
            this.panelFill.Name = "panelFill";
            this.panelFill.Size = new System.Drawing.Size(537, 283);
            this.panelFill.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControl.Controls.Add(this.ultraTabPageControlCategories);
            this.tabControl.Controls.Add(this.ultraTabPageControlFeatures);
            this.tabControl.Controls.Add(this.ultraTabPageControlPlan);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControl.Size = new System.Drawing.Size(537, 283);
            this.tabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio;
            this.tabControl.TabIndex = 0;
            ultraTab1.Key = "tabProductFeatureCategories";
            ultraTab1.TabPage = this.ultraTabPageControlCategories;
            ultraTab1.Text = "Product Feature Categories";
            ultraTab2.Key = "tabProductFeatures";
            ultraTab2.TabPage = this.ultraTabPageControlFeatures;
            ultraTab2.Text = "Product Features";
            ultraTab3.Key = "tabPlanCharacteristics";
            ultraTab3.TabPage = this.ultraTabPageControlPlan;
            ultraTab3.Text = "Plan Characteristics";
            this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.tabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabControl_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(533, 260);
            // 
            // ProductFeaturesViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.panelBottom);
            this.Name = "ProductFeaturesViewer";
            this.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.Size = new System.Drawing.Size(537, 325);
            this.Load += new System.EventHandler(this.ProductFeaturesViewer_Load);
            this.ultraTabPageControlCategories.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManagerCategories)).EndInit();
            this.ultraTabPageControlFeatures.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFeatures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManagerFeatures)).EndInit();
            this.ultraTabPageControlPlan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPlanChrstcs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManagerPlans)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelFill;
        private Infragistics.Win.Misc.UltraButton buttonSave;
        private Infragistics.Win.Misc.UltraButton buttonSaveClose;
        private Infragistics.Win.Misc.UltraButton buttonClose;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManagerCategories;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManagerFeatures;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManagerPlans;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlCategories;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlFeatures;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlPlan;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControlCategories_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControlCategories_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControlCategories_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControlCategories_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControlFeatures_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControlFeatures_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControlFeatures_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControlFeatures_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControlPlan_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControlPlan_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControlPlan_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControlPlan_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// The three grids share ID, Name, IsActive and IsCanDelete columns; the categories grid
        /// also has a hidden IsSystem column, and the features grid has a CategoryID dropdown.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gridCategories;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridFeatures;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridPlanChrstcs;
    }
}
