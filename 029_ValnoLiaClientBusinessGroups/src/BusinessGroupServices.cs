/*
 * Services that run a two-tab form for editing business groups and discount groups in two grids.
 * InitializerService reads both documents on a pool thread and then marshals grid binding to the
 * UI thread. The other services attach grid and button handlers in OnInitialized and call each
 * other by name through Services, such as "SetupSource", "Save" and "Delete". Most of them pick
 * the grid by the selected tab: index 0 means the groups grid, and any other index means the
 * discount grid. Saving replaces both documents with the manager's results and rebinds. On failure
 * it reloads from the manager and rethrows, which is how SaveCloseService and closing tell that
 * the save failed.
 */
using System;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using ValnoLia.Contract.BusinessGroups;
using System.Threading;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using System.Windows.Forms;

using CCancel = System.ComponentModel.CancelEventArgs;
using System.ComponentModel;
using Infragistics.Win;

namespace ValnoLia.Client.BusinessGroups
{
    #region Base
    /// <summary>
    /// Every service derives from this. The form and both documents are read through OwnerControl
    /// on each access rather than cached, so services see whatever documents the form holds after
    /// each SetDocument call.
    /// </summary>
    class BusinessGroupServiceBase : ServiceBase
    {
        public BusinessGroupsManagerForm Screen
        {
            // The result is null when the owner is not a BusinessGroupsManagerForm, and Document
            // and DiscountDocument would then throw.
            get { return OwnerControl as BusinessGroupsManagerForm; }
        }

        public BusinessGroupDocument Document
        {
            get { return Screen.Document; }
        }

        public DiscountGroupDocument DiscountDocument
        {
            get { return Screen.DiscountDocument; }
        }
    }
    #endregion

    class InitializerService: BusinessGroupServiceBase
    {
        #region IService Members

        /// <summary>
        /// Queues the load and returns at once. The Enter mapping makes Enter move to the next cell
        /// as Tab does; with all four masks zero, it is not limited by grid state or modifier keys.
        /// </summary>
        public override void Invoke()
        {
            ThreadPool.QueueUserWorkItem(LoadData);
            GridKeyActionMapping mapping = new GridKeyActionMapping(
                Keys.Enter, UltraGridAction.NextCellByTab, 0, 0, 0, 0);
            Screen.gridGroups.KeyActionMappings.Add(mapping);
        }

        /// <summary>
        /// Runs on a pool thread. Both reads and both SetDocument calls happen here; only the
        /// binding and UI changes go through Screen.Invoke.
        /// </summary>
        void LoadData(object state)
        {
            try
            {
                Screen.SetDocument(Manager.Read());
                Screen.SetDiscountDocument(Manager.ReadDiscountGroups());
                // Control.Invoke needs a window handle. Without one, binding is skipped and the
                // progress panel stays as it was.
                if (Screen.IsHandleCreated)
                {
                    Screen.Invoke(new MethodInvoker(SetupSource));
                }
            }
            catch (Exception ex)
            {
                // Runs on the pool thread, so the message box and the progress panel change are
                // marshalled to the UI thread.
                if (Screen.IsHandleCreated)
                {
                    Screen.Invoke(new MethodInvoker(delegate
                    {
                        MessageBox.Show(Screen, Screen.GetLocalizedString("ErrorLoadGroups"),
                            WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        WorkspaceCore.HandleException(ex);
                        Screen.tableLayoutProgress.Visible = false;
                    }));
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. It binds through the named "SetupSource" service
        /// and only then hides the progress panel.
        /// </summary>
        void SetupSource()
        {
            Services["SetupSource"].Invoke();
            Screen.tableLayoutProgress.Visible = false;
        }

        #endregion
    }

    class SetupSourceService : BusinessGroupServiceBase
    {
        #region IService Members

        /// <summary>
        /// Binds each grid to the collection of the document the form currently holds. It runs
        /// after the first load, after each save, and after a reload on save failure.
        /// </summary>
        public override void Invoke()
        {
            Screen.gridGroups.DataSource = Screen.Document.BusinessGroups;
            Screen.gridDiscount.DataSource = Screen.DiscountDocument.DiscountGroups;
        }
        #endregion
    }

    #region TabberService
    /// <summary>
    /// Starts editing when a grid gains focus: the selected tab's grid leaves edit mode, enters it
    /// again and moves to the next cell.
    /// </summary>
    class TabberService
        : BusinessGroupServiceBase
    {
        #region IService Members

        protected override void OnInitialized()
        {
            Screen.gridGroups.Enter += Grid_Enter;            
            Screen.gridGroups.KeyDown += new KeyEventHandler(Grid_KeyDown);
            Screen.gridDiscount.Enter += Grid_Enter;           
            Screen.gridDiscount.KeyDown += new KeyEventHandler(Grid_KeyDown);
        }

        /// <summary>
        /// Enter (key value 13) in any cell of the last row detaches Grid_Enter from that grid.
        /// After that, focusing the grid no longer runs Invoke.
        /// </summary>
        void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            UltraGrid grid = sender as UltraGrid;
            if (grid == null) return;

            UltraGridCell activeCell = grid.ActiveCell;
            if (activeCell == null) return;
            if (e.KeyValue == 13 && (activeCell.Row.Index == grid.Rows.Count - 1))
               
            {
                grid.Enter -= Grid_Enter;
                
            }
        }

        
        public override void Invoke()
        {
            // Acts on the selected tab's grid, whichever grid raised Enter. Leaving and
            // re-entering edit mode before NextCellByTab means the move starts from a known
            // editing state.
            if(Screen.ultraTabControl1.SelectedTab.Index == 0)
            {
                Screen.gridGroups.PerformAction(UltraGridAction.ExitEditMode);
                Screen.gridGroups.PerformAction(UltraGridAction.EnterEditMode);
                Screen.gridGroups.PerformAction(UltraGridAction.NextCellByTab);
            }
            else
            {
                Screen.gridDiscount.PerformAction(UltraGridAction.ExitEditMode);
                Screen.gridDiscount.PerformAction(UltraGridAction.EnterEditMode);
                Screen.gridDiscount.PerformAction(UltraGridAction.NextCellByTab);
            }
            

            // Processes pending window messages before returning, so the grid handles the queued
            // actions right away.
            Application.DoEvents();
        }

        void Grid_Enter(object sender, EventArgs e)
        {
            Invoke();
        }

        #endregion
    }
    #endregion

    #region Context menu
    /// <summary>
    /// On a right-click, selects the row under the pointer in whichever grid was clicked, each
    /// through its own helper. Other buttons, and senders that are neither grid, are ignored.
    /// </summary>
    class ContextMenuService
        : BusinessGroupServiceBase
    {
        private GridHelper _helper;
        private GridHelper _discountGrdHelper;
        #region IService Members

        protected override void OnInitialized()
        {
            _helper = new GridHelper(Screen.gridGroups);
            Screen.gridGroups.MouseDown += Grid_MouseDown;

            _discountGrdHelper = new GridHelper(Screen.gridDiscount);
            Screen.gridDiscount.MouseDown += Grid_MouseDown;
        }

        void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            
            UltraGrid grid = sender as UltraGrid; //if grid is null then below if condition would not satisfy

            if(grid == Screen.gridGroups)
            {
                if (e.Button == MouseButtons.Right)
                {
                    _helper.SelectRowUnderCursor(e.Location);
                }  
            }
            else if(grid == Screen.gridDiscount && e.Button == MouseButtons.Right)
            {
                _discountGrdHelper.SelectRowUnderCursor(e.Location);
            }
        }
        #endregion
    }
    #endregion


    #region Service validation
    /// <summary>
    /// Checks each cell edit in both grids before it is committed. A value is refused if another
    /// row already has it, or if it contains a banned character.
    /// </summary>
    class ValidationService
        : BusinessGroupServiceBase
    {
        #region IService Members

        private GridHelper _helper;
        private GridHelper _discountGrdHelper;

        protected override void OnInitialized()
        {
            _helper = new GridHelper(Screen.gridGroups);
            Screen.gridGroups.BeforeCellUpdate += Grid_BeforeCellUpdate;

            _discountGrdHelper = new GridHelper(Screen.gridDiscount);
            Screen.gridDiscount.BeforeCellUpdate += Grid_BeforeCellUpdate;
         
        }

        /// <summary>
        /// A linear scan over every row except thisrow, comparing the Name cell with ordinal,
        /// case-sensitive Equals. For example, "Retail" against an existing "retail" counts as
        /// unique, but against "Retail" it does not.
        /// </summary>
        private Boolean IsUnique(String value, UltraGridRow thisrow)
        {
            Boolean match = false;

            // Rows come from the selected tab's grid, not from the grid that raised the event.
            RowsCollection rows = Screen.ultraTabControl1.SelectedTab.Index == 0 ? 
                _helper.Grid.Rows : _discountGrdHelper.Grid.Rows;

            foreach (UltraGridRow row in rows)
            {

                // Reference equality skips the edited row itself, so keeping a row's own name is
                // not a duplicate.
                if (!Object.ReferenceEquals(thisrow, row) &&
                    Convert.ToString(row.Cells["Name"].Value).Equals(value))
                {
                    match = true;
                    break;
                }
            }

            return !match;
        }

        void Grid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            UltraGrid grid = sender as UltraGrid;
            if (grid == null)
                return;

            // Prevent setting the same value on multiple rows
            if (!IsUnique(Convert.ToString(e.NewValue), e.Cell.Row))
            {
                MessageBox.Show(Screen.GetLocalizedString("GroupIsNotUnique"), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                int index = e.Cell.Row.Index;

                // On a duplicate, only a new DiscountGroup row is removed; the banned-character
                // branch below removes new rows of either type.
                var row = e.Cell.Row.ListObject as DiscountGroup;

                if (row != null && row.IsNew)
                {
                    // Passing false deletes without the grid's own confirmation prompt.
                    e.Cell.Row.Delete(false);
                }

                // Cancelling keeps the cell's previous value. Pending messages are processed
                // before focus goes back to the selected tab's grid.
                e.Cancel = true;
                Application.DoEvents();

                if (Screen.ultraTabControl1.SelectedTab.Index == 0)
                {
                    _helper.Grid.Focus();
                }
                else
                {
                    _discountGrdHelper.Grid.Focus();
                }

                return;
            }

            // Seventeen strings. The loop stops at the first one found in array order, so "A/B:C"
            // is reported as "/" even though ":" also appears.
            string[] banned = {"\"", "/", "\\", "[", "]", ":", "|", "<", ">", "+", "=", ";", ",", "?", "*","'","@"};
            string newValue = Convert.ToString(e.NewValue);
            foreach (string x in banned)
            {
                if (newValue.Contains(x))
                {
                    // The offending character is passed as the format argument of the localized
                    // "WrongSymbol" text.
                    MessageBox.Show(string.Format(Screen.GetLocalizedString("WrongSymbol"), x), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    int index = e.Cell.Row.Index;
                    BusinessGroup businessGroup = e.Cell.Row.ListObject as BusinessGroup;
                    DiscountGroup discountGroup = e.Cell.Row.ListObject as DiscountGroup;
                    if ((businessGroup != null && businessGroup.IsNew) || (discountGroup != null && discountGroup.IsNew)) { e.Cell.Row.Delete(false); }
                    e.Cancel = true;
                    Application.DoEvents();

                    if (Screen.ultraTabControl1.SelectedTab.Index == 0)
                    {
                        _helper.Grid.Focus();
                    }
                    else
                    {
                        _discountGrdHelper.Grid.Focus();
                    }
                    
                    break;
                }
            }
        }
        #endregion
    }
    #endregion

    #region Service delete
    /// <summary>
    /// Deletes the selected row of the active tab's grid after a lock check and a confirmation. It
    /// records the item in the matching document's DeletedGroups list and keeps the toolbar's
    /// Delete state current.
    /// </summary>
    class DeleteService
        : BusinessGroupServiceBase
    {
        private GridHelper _helper;
        private GridHelper _discountGrdHelper;

        #region IService Members

        protected override void OnInitialized()
        {
            _helper = new GridHelper(Screen.gridGroups);
            Screen.gridGroups.AfterSelectChange += Grid_AfterSelectChange;
            Screen.gridGroups.AfterCellActivate += Grid_AfterCellActivate;
            Screen.gridGroups.Error += Grid_Error;

            _discountGrdHelper = new GridHelper(Screen.gridDiscount);
            Screen.gridDiscount.AfterSelectChange += Grid_AfterSelectChange;
            Screen.gridDiscount.AfterCellActivate += Grid_AfterCellActivate;
            Screen.gridDiscount.Error += Grid_Error;
        }

        public override void Invoke()
        {
            // A null row means nothing is selected, so nothing happens.
            UltraGridRow row = Screen.ultraTabControl1.SelectedTab.Index == 0 ? _helper.GetRowOnSelection(): _discountGrdHelper.GetRowOnSelection();
            if (row == null)
                return;

            // check if row locked
            IEditable listObject = row.ListObject as IEditable;
            // Locked items only get an information message. Unlocked ones go ahead only when the
            // user answers Yes.
            if (listObject.IsLocked)
            {
                MessageBox.Show(Screen.GetLocalizedString("NoDeletion"), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                if (MessageBox.Show(Screen.GetLocalizedString("DeletionPrompt"), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }
            // The item is added to DeletedGroups before its grid row is removed. Delete(false)
            // then removes it without a second prompt.
            if (Screen.ultraTabControl1.SelectedTab.Index == 0)
            {
                Document.DeletedGroups.Add(listObject as BusinessGroup);
            }
            else
            {
                DiscountDocument.DeletedGroups.Add(listObject as DiscountGroup);
            }
           
            
            row.Delete(false);
        }

        /// <summary>
        /// Disabled when nothing is selected or the selection is the untouched add-new template
        /// row. The setter ignores assignments, so the status is always computed from the grid.
        /// </summary>
        public override ServiceStatuses Status
        {
            get
            {
                UltraGridRow grdRow;
                if(Screen.ultraTabControl1.SelectedTab.Index == 0)
                {
                     grdRow = _helper.GetRowOnSelection();
                }
                else
                {
                    grdRow = _discountGrdHelper.GetRowOnSelection();
                }

                
                if (grdRow == null || grdRow.IsUnmodifiedTemplateAddRow)
                    return ServiceStatuses.Disable;

                return ServiceStatuses.Enable;
            }
            set { }
        }

        void Grid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Pushes the recomputed Delete status to the selected tab's toolbar manager after each
            // selection change.
            ServiceHelper.ToolbarHandlerServiceStatusChanged
                (Screen.ultraTabControl1.SelectedTab.Index == 0 ? Screen.toolbarsManager : Screen.tbmDiscount, Services["Delete"]);
            
        }

        void Grid_AfterCellActivate(object sender, EventArgs e)
        {
            // Repeats the same status update on cell activation, since moving the active cell can
            // change which row GetRowOnSelection returns.
            ServiceHelper.ToolbarHandlerServiceStatusChanged
                (Screen.ultraTabControl1.SelectedTab.Index == 0 ?  Screen.toolbarsManager : Screen.tbmDiscount, Services["Delete"]);
           
        }

        void Grid_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            // Leaves Cancel false, so the grid's default error handling still runs.
            e.Cancel = false;
        }

        #endregion
    }
    #endregion

    #region Service edit
    /// <summary>
    /// Asks before a locked group in either grid is changed. A No answer cancels the edit.
    /// </summary>
    class EditService
        : BusinessGroupServiceBase
    {
        private GridHelper _helper;
        private GridHelper _discountGrdHelper;
        #region IService Members

        protected override void OnInitialized()
        {
            _helper = new GridHelper(Screen.gridGroups);
            _discountGrdHelper = new GridHelper(Screen.gridDiscount);
            Screen.gridGroups.BeforeCellUpdate += Grid_BeforeCellUpdate;
            Screen.gridDiscount.BeforeCellUpdate += DiscountGrid_BeforeCellUpdate;
        }

     

        /// <summary>
        /// Works on the groups grid's selected row rather than e.Cell. No prompt appears when the
        /// new text compares equal to the current Name: retyping "Retail" on a locked "Retail" goes
        /// through silently.
        /// </summary>
        private void Grid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            UltraGridRow activeRow = _helper.GetRowOnSelection();
            if (activeRow == null || activeRow.IsDeleted)
                return;

            BusinessGroup businessGroup = activeRow.ListObject as BusinessGroup;
            if (businessGroup.Name != null && businessGroup.Name.CompareTo(Convert.ToString(e.NewValue)) == 0)
                return;

            if (businessGroup.IsLocked)
            {
                DialogResult res = MessageBox.Show(Screen.GetLocalizedString("EditionPrompt"), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.No)
                    e.Cancel = true;
                else
                    e.Cancel = false;
            }
        }

        /// <summary>
        /// Same check for the discount grid, applied to its selected DiscountGroup.
        /// </summary>
        private void DiscountGrid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            UltraGridRow activeRow = _discountGrdHelper.GetRowOnSelection();
            if (activeRow == null || activeRow.IsDeleted)
                return;

            DiscountGroup businessGroup = activeRow.ListObject as DiscountGroup;
            if (businessGroup.Name != null && businessGroup.Name.CompareTo(Convert.ToString(e.NewValue)) == 0)
                return;

            if (businessGroup.IsLocked)
            {
                DialogResult res = MessageBox.Show(Screen.GetLocalizedString("EditionPrompt"), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.No)
                    e.Cancel = true;
                else
                    e.Cancel = false;
            }
        }


        #endregion
    }
    #endregion

    #region Service Save

    class SaveService
        : BusinessGroupServiceBase
    {
        #region IService Members

        protected override void OnInitialized()
        {
            Screen.buttonSave.Click += ButtonSave_Click;
        }

        /// <summary>
        /// Invoke has already shown a message and rethrown, so the exception is swallowed here to
        /// end the click.
        /// </summary>
        void ButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                Invoke();
            }
            catch { /*Something bad... */ }
        }

        /// <summary>
        /// Saves groups first, then discount groups, replacing each form document with what the
        /// manager returns, then rebinds. If the discount save throws, the groups have already been
        /// saved; the catch then reloads both from the manager.
        /// </summary>
        public override void Invoke()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Screen.SetDocument(Manager.SaveList(Document));
                Screen.SetDiscountDocument(Manager.SaveDiscountGroups(DiscountDocument));
                Services["SetupSource"].Invoke();
                Cursor.Current = Cursors.Default;
                MessageBox.Show(Screen, Screen.GetLocalizedString("SaveOK"), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                // reload data to the original state if exception occurs
                Cursor.Current = Cursors.Default;
                // Wireless exceptions and their subclasses show their own message. Others show the
                // localized "SaveError" text and go to HandleException.
                if (ex is MelreVex.Wireless.WirelessException || ex.GetType().IsSubclassOf(typeof(MelreVex.Wireless.WirelessException)))
                {
                    MessageBox.Show(Screen, ex.Message, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(Screen, Screen.GetLocalizedString("SaveError"), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    WorkspaceCore.HandleException(ex);
                }
                // Reload failures are swallowed so that the original save exception is the one
                // rethrown.
                try
                {
                    Screen.SetDocument(Manager.Read());
                    Screen.SetDiscountDocument(Manager.ReadDiscountGroups());
                    Services["SetupSource"].Invoke();
                }
                catch { /*Something bad... */ }
                // The rethrow is how SaveCloseService and the closing handler know not to close.
                throw;
            }
        }
        #endregion
    }
    #endregion

    #region Service SaveClose
    class SaveCloseService
        : BusinessGroupServiceBase
    {
        #region IService Members

        protected override void OnInitialized()
        {
            Screen.buttonSaveClose.Click += ButtonSave_Click;
        }

        void ButtonSave_Click(object sender, EventArgs e)
        {
            Invoke();
        }

        /// <summary>
        /// Closes only when Save completes without throwing; on failure the form stays open with
        /// the reloaded data.
        /// </summary>
        public override void Invoke()
        {
            try
            {
                Services["Save"].Invoke();
            }
            catch (Exception)
            {
                return;
            }
            Screen.Close();
        }
        #endregion
    }
    #endregion

    #region Service CloseForm
    class CloseService
        : BusinessGroupServiceBase
    {
        #region IService Members

        protected override void OnInitialized()
        {
            Screen.FormClosing += new FormClosingEventHandler(Screen_FormClosing);
            Screen.buttonClose.Click += new EventHandler(ButtonClose_Click);
        }

        protected void ButtonClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the button goes through the same unsaved-changes
            // prompt.
            Screen.Close();
        }
        // check if data changed on close, prompt to save
        private void Screen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Prompts only when either document reports changes; No closes without saving. Yes
            // commits the cell being edited in each changed grid so the save includes it, then
            // saves. Any failure cancels the close.
            if (Document.IsChanged || DiscountDocument.IsChanged)
            {
                if (MessageBox.Show(Screen.GetLocalizedString("ExitConfirmation"), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        if(Document.IsChanged)
                        {
                            Screen.gridGroups.PerformAction(UltraGridAction.ExitEditMode);
                            Screen.gridGroups.UpdateData();
                        }
                        if (DiscountDocument.IsChanged)
                        {
                            Screen.gridDiscount.PerformAction(UltraGridAction.ExitEditMode);
                            Screen.gridDiscount.UpdateData();
                        }
                        
                        Services["Save"].Invoke();
                    }
                    catch
                    {
                        e.Cancel = true;
                    }

                }
            }
        }
        /// <summary>
        /// Does nothing; this service acts only through its event handlers.
        /// </summary>
        public override void Invoke()
        {
        }

        #endregion
    }
    #endregion

}
