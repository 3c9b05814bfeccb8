/*
 * Lets a user view and change which discount profile is assigned to each store and employee pair.
 * On load the form gets a profile service client and fills the store, employee and profile
 * filters. Search sends the filter to the service and binds the returned AssignmentSchema to the
 * grid. The user then checks rows in the Select column and sets or clears their profile from the
 * toolbar or the popup menu, or picks a profile for a single row with its cell button. The
 * _dataDirty flag tracks unsaved edits: it enables Save and triggers the save prompt before a new
 * search or a close. Saving sends only the changed DataRows and then accepts the changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DaldeNo.Api;
using ValnoLia.Client.DiscountManager.Properties;
using ValnoLia.Contract.DiscountManager;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using MelreVex.Wireless.Client;
using WirelessClient;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.DiscountManager
{
    /// <summary>
    /// Runs as an MDI child of the application client. It implements IWirelessForm so the host can
    /// ask it to close, with or without checking for unsaved edits.
    /// </summary>
    public class AssignmentManagerForm: WirelessBaseForm, IWirelessForm
    {
        #region ComboboxItem

        /// <summary>
        /// Pairs a numeric ID with display text for the profile ComboBox. ToString returns Name, so
        /// the list shows that text and code reads the ID back from SelectedItem.
        /// </summary>
        public class ComboboxItem
        {
            private int m_ID;
            private string m_Name;

            public ComboboxItem(int id, string name)
            {
                m_ID = id;
                m_Name = name;
            }

            public int ID
            {
                get { return m_ID; }
                set { m_ID = value; }
            }
            public string Name
            {
                get { return m_Name; }
                set { m_Name = value; }
            }
            public override string ToString()
            {
                return Name;
            }
        }
        #endregion

        #region private field

        /// <summary>
        /// Set by the profile cell button, Set Value and Clear Value, and reset after a successful
        /// save or a new search. Checking rows or using Select All does not set it.
        /// </summary>
        private bool _dataDirty = false;
        /// <summary>
        /// Created in the Load handler and used for every server call through ServiceOperation. If
        /// creating it fails, Load returns early and the field stays null.
        /// </summary>
        private WirelessSvcClient<IPriceProfileLoaderService> service;
        /// <summary>
        /// Compared against the total count the server reports for a search. When that total is
        /// higher, a warning is shown, but the rows that were returned are still bound.
        /// </summary>
        private const int MAX_RECORDS = 1000;
        #endregion

        #region constructor
        /// <summary>
        /// Sets the owner and MDI parent before InitializeComponent builds the controls.
        /// </summary>
        public AssignmentManagerForm(ApplicationClient applicationClient)
        {
            this.applicationClient = applicationClient;
            MdiParent = applicationClient;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region Interface

        /// <summary>
        /// A forced close skips the unsaved-edit check. Otherwise the form closes only when
        /// TryCloseForm approves. Both paths go through LowClose, so FormClosing does not prompt a
        /// second time.
        /// </summary>
        bool IWirelessForm.CloseForm(bool forceClose)
        {
            if (forceClose)
            {
                LowClose();
                return true;
            }
            else
            {
                bool close = ((IWirelessForm)this).TryCloseForm();
                if (close)
                {
                    LowClose();

                }
                return close;
            }
        }

        /// <summary>
        /// Returns true at once when nothing is dirty. Otherwise Yes saves and returns true only if
        /// the save succeeded, No returns true and discards the edits, and Cancel returns false.
        /// DialogResult is set to match each outcome.
        /// </summary>
        bool IWirelessForm.TryCloseForm()
        {
            if (!_dataDirty) {
                return true;
            }
            DialogResult result = MessageBox.Show(ApplicationClient.ApplicationMainForm,
                               						ResManager.GetString(ResourceMessage.msgSaveChanges),
                               						ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel,
                               						MessageBoxIcon.Question);
            if (result == DialogResult.Yes) {
                if(SaveAssignments())
                {
                    DialogResult = DialogResult.OK;
                    return true;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                    return false;
                }
            }
            if (result == DialogResult.Cancel) {
                DialogResult = DialogResult.Cancel;
                return false;
            }
            
            // Reached on No, so the unsaved grid edits are dropped when the form closes.
            return true;
        }
        #endregion

        #region methods private

        #region virtual methods
        /// <summary>
        /// Removing the FormClosing handler first keeps Close from calling TryCloseForm again and
        /// showing a second save prompt.
        /// </summary>
        public virtual void LowClose()
        {
            this.FormClosing -= new FormClosingEventHandler(AssignmentManagerForm_FormClosing);
            this.Close();
        }
        #endregion 

        #region fill methods


        /// <summary>
        /// Builds a one-column list in which each item's Tag holds the store ID, then checks every
        /// store so an unchanged filter covers all of them.
        /// </summary>
        private void FillStores()
        {
            cmbStores.SetColum( new string[] {
				    "NickName"
			    });

            List<DictionaryItem> listStores = DictionarySource.GetPermissionsStoresListSimple("M001");

            foreach (DictionaryItem store in listStores)
            {
                ListViewItem item = new ListViewItem(new string[] { store.Name });
                item.Tag = store.ID;
                cmbStores.Control.Items.Add(item);
            }
            cmbStores.SelectAll();
        }

        /// <summary>
        /// Works like FillStores, except that two reserved user IDs are left out of the list.
        /// </summary>
        private void FillEmployees()
        {
            cmbEmployees.SetColum( new string[] {
				    "NickName"
			    });

            List<DictionaryItem> listEmployees = DictionarySource.GetSysUsersListSimple();

            foreach(DictionaryItem station in listEmployees) {
				// Remove System User Record
				if (-1 != (int)station.ID && -777 != (int)station.ID) {
					ListViewItem item = new ListViewItem(new string[] { station.Name });
					item.Tag = station.ID;
					cmbEmployees.Control.Items.Add(item);
				}
			}
            cmbEmployees.SelectAll();
        }

        /// <summary>
        /// Adds "&lt; Any &gt;" with ID -1 as the first item and selects it, then appends one item
        /// per profile returned by the service. The text joins code and name, so code "A1" and name
        /// "Gold" become "A1 - Gold".
        /// </summary>
        private void FillProfiles()
        {
            cmbProfileCode.ValueMember = "ID";
            cmbProfileCode.DisplayMember = "Name";

            /// впихняем блянк рекорд
            ComboboxItem item = new ComboboxItem(-1, "< Any >");
            cmbProfileCode.Items.Add(item);
            cmbProfileCode.SelectedItem = item;

            // The profile-list request carries a single filter row with ManagerType set to 0.
            ManagerTypeSchema schema = new ManagerTypeSchema();
            ManagerTypeSchema.ManagerTypeRow _row = schema.ManagerType.NewManagerTypeRow();
            _row.ManagerType = 0;
            schema.ManagerType.AddManagerTypeRow(_row);

            ProfileListSchema profileList = service.ServiceOperation<ProfileListSchema>((IPriceProfileLoaderService o) =>
            {
                return o.GetProfileList(schema);
            });


            foreach (ProfileListSchema.ProfileListRow row in profileList.ProfileList)
            {
                item = new ComboboxItem(row.Id, row.Code + " - " + row.ProfileName);

                cmbProfileCode.Items.Add(item);
            }
            cmbEmployees.SelectAll();
        }

        #endregion

        #region grid (method and delegate)
        /// <summary>
        /// An action applied to one grid row. RowCommandProcess invokes it for each row.
        /// </summary>
        private delegate void RowCommand(UltraGridRow row);

        /// <summary>
        /// Visits every row in grid.Rows, including rows hidden by the filter row. Callers that
        /// should skip hidden rows must test IsFilteredOut themselves. Throws ArgumentNullException
        /// when either argument is null.
        /// </summary>
        private static void RowCommandProcess(UltraGrid grid, RowCommand command)
        {
            if (grid == null)
            {
                throw new ArgumentNullException("grid");
            }

            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            foreach (UltraGridRow row in grid.Rows)
            {
                command(row);
            }
        }

        /// <summary>
        /// Shows the filter row only when the grid has rows, so an empty result shows no filter UI.
        /// </summary>
        private void UpdateGrid()
        {
            gridAssignments.DisplayLayout.Override.AllowRowFiltering = 0 < gridAssignments.Rows.Count ? DefaultableBoolean.True : DefaultableBoolean.False;
            gridAssignments.DisplayLayout.Override.FilterUIType = 0 < gridAssignments.Rows.Count ? FilterUIType.FilterRow : FilterUIType.Default;
        }

        /// <summary>
        /// Returns true when any row's Select cell text equals bool.TrueString ("True"). The check
        /// reads the displayed text, not the cell value.
        /// </summary>
        private static bool HasSelectedProducts(UltraGrid grid)
        {
            foreach (UltraGridRow row in grid.Rows)
            {
                UltraGridCell cell = row.Cells["Select"];
                if (null != cell && bool.TrueString == cell.Text) return true;
            }
            return false;
        }
        #endregion

        #region UpgradeGridToolbars
        /// <summary>
        /// Recomputes which tools are enabled. Set Value and Clear Value need at least one checked
        /// row, Select All needs at least one row, and Save needs unsaved edits.
        /// </summary>
        private void UpgradeGridToolbars()
        {
            toolbarsManager.Tools["Set Value"].SharedProps.Enabled = HasSelectedProducts(gridAssignments);
            toolbarsManager.Tools["Clear Value"].SharedProps.Enabled = HasSelectedProducts(gridAssignments);
            toolbarsManager.Tools["Select All"].SharedProps.Enabled = 0 < gridAssignments.Rows.Count;
            toolbarsManager.Tools["Save"].SharedProps.Enabled = _dataDirty;
        }
        #endregion

        #region GetDataForUpdate
        /// <summary>
        /// While a cell is being edited, the typed value is still in its editor and not yet in
        /// cell.Value, so the editor's value is read in that case.
        /// </summary>
        private static object getCellValue(UltraGridCell cell)
        {
            if (cell == null)
            {
                throw new ArgumentNullException("cell");
            }
            
            if ( cell.IsInEditMode && ( cell.EditorResolved != null &&  cell.EditorResolved.IsInEditMode ) )
            {
                return cell.EditorResolved.Value;
            }
            
            return cell.Value;
        }


        /// <summary>
        /// Commits any pending edit first: it enters edit mode, updates the active row and calls
        /// UpdateData. After that, each DataRow state reflects the latest changes. It then builds
        /// one AssignmentModify row per grid row whose DataRow is not Unchanged.
        /// </summary>
        private AssignmentModifySchema  GetDataForUpdate()
        {
            if (0 < gridAssignments.Rows.Count) {
				gridAssignments.PerformAction(UltraGridAction.EnterEditMode);
				if (gridAssignments.ActiveRow != null) gridAssignments.ActiveRow.Update();
				gridAssignments.UpdateData();
			}
        
            AssignmentModifySchema update_ = new AssignmentModifySchema();
            RowCommandProcess(gridAssignments, delegate(UltraGridRow aRow)
            {
                DataRowView rowView = aRow.ListObject as DataRowView;
                // Every row is Unchanged right after a search or a save, because both call
                // AcceptChanges. Only rows edited since then are sent. For example, 200 loaded
                // rows with 3 edited give 3 rows.
                if (null != rowView && DataRowState.Unchanged != rowView.Row.RowState)
                {

                    UltraGridCell cStore = aRow.Cells["StoreID"];
                    UltraGridCell cEmployee = aRow.Cells["EmployeeID"];
                    UltraGridCell cProfile = aRow.Cells["profileID"];
                    UltraGridCell cRestore = aRow.Cells["Restored"];

                    AssignmentModifySchema.AssignmentModifyRow assig = update_.AssignmentModify.NewAssignmentModifyRow();
                    assig.StoreID = (int)getCellValue(cStore);
                    assig.EmployeeID = (int)getCellValue(cEmployee);
                    assig.ProfileID = (int)getCellValue(cProfile);
                    assig.Restored = (int)getCellValue(cRestore);
                    update_.AssignmentModify.AddAssignmentModifyRow(assig);
                }
            });
            return update_;
        }
        #endregion
        /// <summary>
        /// Returns false after reporting a service failure, leaving the grid and the dirty flag as
        /// they were. On success it reports completion, marks the sent rows Restored, unchecks and
        /// unhighlights every row, clears the dirty flag and accepts the changes.
        /// </summary>
        private bool SaveAssignments()
        {
            // Built before the call, so an unchanged grid still sends an empty schema to the
            // service.
            var modify = GetDataForUpdate();

            try
            {
                service.ServiceOperation((IPriceProfileLoaderService o) =>
                { o.ModifyAssignments(modify); });
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
                return false;
            }
            MessageBox.Show(this, ResManager.GetString(ResourceMessage.FinishBlockAssignment), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // This loop must run before AcceptChanges. It tests RowState to find the rows just
            // sent, and AcceptChanges would turn every row back to Unchanged.
            RowCommandProcess(gridAssignments, delegate(UltraGridRow row)
            {
                DataRowView rowView = row.ListObject as DataRowView;
                if (null != rowView && DataRowState.Unchanged != rowView.Row.RowState)
                {
                    row.Cells["Restored"].Value = true;
                }
                // Unchecks every row, not only the saved ones.
                row.Cells["Select"].Value = 0;
                row.Cells["ProfileCode"].Appearance.BackColor = Color.Empty;
            });
            _dataDirty = false;
            // Accepting after setting Restored keeps that change from counting as a new edit on
            // the next save.
            assignmentSchema.AcceptChanges();
            gridAssignments.DisplayLayout.Rows.ColumnFilters.ClearAllFilters();
            return true;

        }

        #endregion 

        #region Generated Code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.GroupBox grpFilter;
        private Client.DiscountManager.Controls.ComboGridControl cmbStores;
        private Client.DiscountManager.Controls.ComboGridControl cmbEmployees;
        private Label lblProfileCode;
        private Infragistics.Win.Misc.UltraButton btnSearch;
        private Infragistics.Win.Misc.UltraButton btnClear;
        private ComboBox cmbProfileCode;
        private Panel pnlGrid;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlGrid_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlGrid_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlGrid_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlGrid_Toolbars_Dock_Area_Bottom;
        private UltraGrid gridAssignments;
        private AssignmentSchema assignmentSchema;
        #endregion

        #region form events

        /// <summary>
        /// Cancels the close when TryCloseForm refuses, for example when the user picks Cancel or
        /// the save fails.
        /// </summary>
        private void AssignmentManagerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !((IWirelessForm)this).TryCloseForm();
        }

        /// <summary>
        /// If the service client cannot be created, the error is reported and the lists, styles and
        /// key mappings are left unset. Otherwise the filters are filled, the grid and toolbar
        /// styles are applied, and the initial tool states are set.
        /// </summary>
        private void AssignmentManagerForm_Load(object sender, EventArgs e)
        {
            try
            {
                service = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.
                                        GetWirelessSvcClient<IPriceProfileLoaderService>();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
                return;
            }
            FillStores();
            FillEmployees();
            FillProfiles();

            FormBase.SetToolbarStyle(toolbarsManager);
            FormBase.SetGridStyle(gridAssignments);

            // For each Tab key mapping, adds a matching Return mapping with the same action and
            // state conditions, so Enter moves through the grid the way Tab does.
            foreach (GridKeyActionMapping gridKeyActionMapping in gridAssignments.KeyActionMappings)
            {
                if (Keys.Tab == gridKeyActionMapping.KeyCode)
                {
                    GridKeyActionMapping gkam = new GridKeyActionMapping(Keys.Return, gridKeyActionMapping.ActionCode,
                                             gridKeyActionMapping.StateDisallowed, gridKeyActionMapping.StateRequired,
                                             gridKeyActionMapping.SpecialKeysDisallowed, gridKeyActionMapping.SpecialKeysRequired);
                    gridAssignments.KeyActionMappings.Add(gkam);
                }
            }

            UpdateGrid();
            UpgradeGridToolbars();
        }

        #endregion

        #region filter evens

        /// <summary>
        /// Unsaved edits are resolved first: Yes saves and stops the search if the save fails, No
        /// discards them, and Cancel stops the search. At least one store and one employee must be
        /// checked.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // make modifies in datasource
            if (_dataDirty)
            {
                DialogResult result = MessageBox.Show(ApplicationClient.ApplicationMainForm,
                                                       ResManager.GetString(ResourceMessage.msgSaveChanges),
                                                       ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel,
                                                       MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    if (false == SaveAssignments()) { return; }    

                } else if(result == DialogResult.Cancel) {
                    return;
                }
            }
            // check all combos have at list one item
            if (!this.cmbStores.IsItemsChecked())
            {
                MessageBox.Show(this, "Please, select one or several stores to proceed.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (!this.cmbEmployees.IsItemsChecked())
            {
                MessageBox.Show(this, "Please, select one or several employees to proceed.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            AssignmentFilterSchema filter = new AssignmentFilterSchema();
            AssignmentFilterSchema.AssignmentFilterRow _row = filter.AssignmentFilter.NewAssignmentFilterRow();
            _row.Stores = this.cmbStores.SelectedRecords;
            _row.Employees = this.cmbEmployees.SelectedRecords;
            // Index 0 is "< Any >", so ProfileID is set only for a real profile and stays unset
            // otherwise.
            if (0 < cmbProfileCode.SelectedIndex)
            {
                _row.ProfileID = ((ComboboxItem)(this.cmbProfileCode.SelectedItem)).ID;
            }
            filter.AssignmentFilter.AddAssignmentFilterRow(_row);


            try
            {
                AssignmentSchema _schema = service.ServiceOperation<AssignmentSchema>((IPriceProfileLoaderService o) =>
                {
                    return o.GetAssignments(filter);
                });

                // Replaces the bound schema with the result and accepts its changes, so freshly
                // loaded rows count as Unchanged and only later edits are saved.
                this.assignmentSchema = _schema;
                this.gridAssignments.DataSource = this.assignmentSchema;
                this.gridAssignments.DataMember = "Assignment";
                this.assignmentSchema.AcceptChanges();
                    _dataDirty = false;

                UpdateGrid();
                UpgradeGridToolbars();
                this.gridAssignments.DisplayLayout.Rows.ColumnFilters.ClearAllFilters();
                // The first AssignmentCount row holds the total the server found. With MAX_RECORDS
                // at 1000, a total of 1500 shows the warning and a total of 1000 does not.
                if (0 < _schema.AssignmentCount.Count)
                {
                    
                    AssignmentSchema.AssignmentCountRow _count = _schema.AssignmentCount[0];
                    if (MAX_RECORDS < _count.Count)
                    {
                        MessageBox.Show(this, ResManager.GetString(ResourceMessage.AssignMaxSelectedItem), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }

        }

        /// <summary>
        /// Resets only the filter controls: all stores and employees are checked and the ID -1
        /// profile item is selected. The grid is left unchanged.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.cmbStores.SelectAll();
            this.cmbEmployees.SelectAll();
            foreach (ComboboxItem _item in this.cmbProfileCode.Items)
            {
                if (_item.ID == -1)
                    this.cmbProfileCode.SelectedItem = _item;
            }
        }

        #endregion

        #region grid events

        /// <summary>
        /// For the Select column's filter cell, the cell value becomes the negation of its bool
        /// value, with null and DBNull giving false. That result is then copied into the Select
        /// cell of every row not filtered out. For example, false becomes true and checks every
        /// visible row. Toolbar states are refreshed for any filter cell.
        /// </summary>
        private void gridAssignments_FilterCellValueChanged(object sender, FilterCellValueChangedEventArgs e)
        {
            const string colCheckBox = "Select";
            if ( colCheckBox == (e.FilterCell.Column).Key && 0 < gridAssignments.DisplayLayout.Rows.Count)
            {
                e.FilterCell.Value = (DBNull.Value != e.FilterCell.Value && null != e.FilterCell.Value && !(bool)e.FilterCell.Value);
                RowCommandProcess(gridAssignments, delegate(UltraGridRow aRow)
                {
                    if (!aRow.IsFilteredOut)
                    {
                        aRow.Cells[e.FilterCell.Column.Index].Value = e.FilterCell.Value;
                    }

                });

            }
            UpgradeGridToolbars();
        }

        /// <summary>
        /// Filter-row edits are handled by the filter-cell handler. Any other cell change refreshes
        /// the tools, so checking a row enables Set Value and Clear Value.
        /// </summary>
        private void gridAssignments_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Row.IsFilterRow) return;
            UpgradeGridToolbars();
        }

        /// <summary>
        /// Raised by the ProfileCode edit button. A null result from the profile picker leaves the
        /// row untouched. Otherwise the ID, code and name are written to the bound row, which makes
        /// it Modified, and the cell is highlighted and the form marked dirty.
        /// </summary>
        private void gridAssignments_ClickCellButton(object sender, CellEventArgs e)
        {
            ProfileManager prfManager = new ProfileManager();
            ProfileData data = prfManager.GetDiscountProfile();
            if (data == null)
            {
                return;
            }
            e.Cell.Row.Cells["ProfileID"].Value = data.ID;
            e.Cell.Row.Cells["ProfileCode"].Value = data.Code;
            e.Cell.Row.Cells["ProfileName"].Value = data.ProfileName;
            e.Cell.Appearance.BackColor = Color.FromArgb(190, 208, 252);
            _dataDirty = true;
            UpgradeGridToolbars();
        }
        #endregion

        #region toolbarManager events

        private delegate void SetValue(ProfileEditors.SetValues.SetValue  value, UltraGridRow row);

        /// <summary>
        /// Dispatches on the tool key. The toolbar buttons and the grid popup menu share the same
        /// keys, so both reach the same case.
        /// </summary>
        private void toolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch(e.Tool.Key)
            {
                // Asks for one profile and applies it to every checked row, including rows hidden
                // by the filter. Each updated row is highlighted and unchecked. Returning on a
                // null result also skips the tool refresh at the end.
                case "Set Value":
                    {
                        ProfileManager prfManager = new ProfileManager();
                        ProfileData data = prfManager.GetDiscountProfile();

                        if (data == null)
                        {
                            return;
                        }
                        RowCommandProcess(gridAssignments, delegate(UltraGridRow row)
                        {

                            UltraGridCell cell1 = row.Cells["Select"];
                            if (null != cell1 && bool.TrueString == cell1.Text)
                            {
                                row.Cells["ProfileID"].Value = data.ID;
                                row.Cells["ProfileCode"].Value = data.Code;
                                row.Cells["ProfileCode"].Appearance.BackColor = Color.FromArgb(190, 208, 252);
                                row.Cells["ProfileName"].Value = data.ProfileName;
                                cell1.Value = 0;
                            }


                        });
                        _dataDirty = true;
                        break;
                    }

                case "Save":
                    {
                        this.SaveAssignments();
                        break;
                    }
                // Sets ProfileID to -1 and blanks the code and name on every checked row,
                // highlights it and unchecks it. The cleared rows become Modified, so they are
                // sent on the next save.
                case "Clear Value":
                    {
                        RowCommandProcess(gridAssignments, delegate(UltraGridRow row)
                        {
                            UltraGridCell cell1 = row.Cells["Select"];
                            if (null != cell1 && bool.TrueString == cell1.Text)
                            {
                                row.Cells["ProfileID"].Value = -1;
                                row.Cells["ProfileCode"].Value = "";
                                row.Cells["ProfileCode"].Appearance.BackColor = Color.FromArgb(190, 208, 252);
                                row.Cells["ProfileName"].Value = "";
                                cell1.Value = 0;
                            }
                        });

                        _dataDirty = true;
                        break;
                    }
                        
                // Checks only rows whose Select text is "False". Other rows are unchanged, and the
                // dirty flag is not touched.
                case "Select All":
                    {
                        RowCommandProcess(gridAssignments, delegate(UltraGridRow row)
                        {
                            UltraGridCell cell1 = row.Cells["Select"];
                            if (null != cell1 && bool.FalseString == cell1.Text)
                            {
                                cell1.Value = 1;
                            }
                        });
                        break; 
                    }
            }
            // Re-evaluates the tool states after the action, since checks and the dirty flag may
            // have changed.
            UpgradeGridToolbars();
        }
        #endregion

        #region forms moves and resize

			#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposing the container releases the toolbars manager created with it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Assignment", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DistrictID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("District");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StoreID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Store");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EmployeeID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Employee");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsHomeStore");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProfileID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProfileCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProfileName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Restored");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Select", 0);
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("GridToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set Value");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set Value");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear Value");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select All");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("GridPopup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select All");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set Value");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear Value");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.cmbProfileCode = new System.Windows.Forms.ComboBox();
            this.cmbStores = new ValnoLia.Client.DiscountManager.Controls.ComboGridControl();
            this.btnClear = new Infragistics.Win.Misc.UltraButton();
            this.btnSearch = new Infragistics.Win.Misc.UltraButton();
            this.lblProfileCode = new System.Windows.Forms.Label();
            this.cmbEmployees = new ValnoLia.Client.DiscountManager.Controls.ComboGridControl();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.gridAssignments = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.assignmentSchema = new ValnoLia.Contract.DiscountManager.AssignmentSchema();
            this._pnlGrid_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlGrid_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlGrid_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlGrid_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.grpFilter.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAssignments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assignmentSchema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.TabIndex = 1;
            //
            //  Panel filter            
            //
            this.pnlFilter.Controls.Add(this.grpFilter);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(733, 87);
            this.pnlFilter.TabIndex = 0;
            // 
            // grpFilter
            // 
            this.grpFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.grpFilter.Controls.Add(this.cmbProfileCode);
            this.grpFilter.Controls.Add(this.cmbStores);
            this.grpFilter.Controls.Add(this.btnClear);
            this.grpFilter.Controls.Add(this.btnSearch);
            this.grpFilter.Controls.Add(this.lblProfileCode);
            this.grpFilter.Controls.Add(this.cmbEmployees);
            this.grpFilter.Location = new System.Drawing.Point(12, 4);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(709, 76);
            this.grpFilter.TabIndex = 0;
            this.grpFilter.TabStop = false;
            // 
            // cmbProfileCode
            // 
            this.cmbProfileCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProfileCode.FormattingEnabled = true;
            this.cmbProfileCode.Location = new System.Drawing.Point(372, 44);
            this.cmbProfileCode.Name = "cmbProfileCode";
            this.cmbProfileCode.Size = new System.Drawing.Size(150, 21);
            this.cmbProfileCode.TabIndex = 3;
            // 
            // cmbStores
            // 
            this.cmbStores.AllButtonEnable = true;
            this.cmbStores.AllButtonVisible = false;
            this.cmbStores.Caption = "Stores";
            this.cmbStores.DataMember = "";
            this.cmbStores.DataSource = null;
            this.cmbStores.EnabledSelectAllButton = true;
            this.cmbStores.Location = new System.Drawing.Point(3, 17);
            this.cmbStores.MaxCheckedItems = 0;
            this.cmbStores.Name = "cmbStores";
            this.cmbStores.SelectedRecords = "";
            this.cmbStores.ShowToolTip = false;
            this.cmbStores.Size = new System.Drawing.Size(268, 21);
            this.cmbStores.TabIndex = 0;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(626, 44);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(546, 44);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblProfileCode
            // 
            this.lblProfileCode.AutoSize = true;
            this.lblProfileCode.Location = new System.Drawing.Point(298, 49);
            this.lblProfileCode.Name = "lblProfileCode";
            this.lblProfileCode.Size = new System.Drawing.Size(67, 13);
            this.lblProfileCode.TabIndex = 2;
            this.lblProfileCode.Text = "Profile Code:";
            // 
            // cmbEmployees
            // 
            this.cmbEmployees.AllButtonEnable = true;
            this.cmbEmployees.AllButtonVisible = false;
            this.cmbEmployees.Caption = "Employees";
            this.cmbEmployees.DataMember = "";
            this.cmbEmployees.DataSource = null;
            this.cmbEmployees.EnabledSelectAllButton = true;
            this.cmbEmployees.Location = new System.Drawing.Point(3, 45);
            this.cmbEmployees.MaxCheckedItems = 0;
            this.cmbEmployees.Name = "cmbEmployees";
            this.cmbEmployees.SelectedRecords = "";
            this.cmbEmployees.ShowToolTip = false;
            this.cmbEmployees.Size = new System.Drawing.Size(268, 21);
            this.cmbEmployees.TabIndex = 1;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.gridAssignments);
            this.pnlGrid.Controls.Add(this._pnlGrid_Toolbars_Dock_Area_Left);
            this.pnlGrid.Controls.Add(this._pnlGrid_Toolbars_Dock_Area_Right);
            this.pnlGrid.Controls.Add(this._pnlGrid_Toolbars_Dock_Area_Top);
            this.pnlGrid.Controls.Add(this._pnlGrid_Toolbars_Dock_Area_Bottom);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 87);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(733, 336);
            this.pnlGrid.TabIndex = 2;
            // 
            // gridAssignments
            // 
            this.toolbarsManager.SetContextMenuUltra(this.gridAssignments, "GridPopup");
            this.gridAssignments.DataMember = "Assignment";
            this.gridAssignments.DataSource = this.assignmentSchema;
            this.gridAssignments.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 42;
            ultraGridColumn2.AutoEdit = false;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 114;
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 53;
            ultraGridColumn4.AutoEdit = false;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Width = 116;
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 66;
            ultraGridColumn6.AutoEdit = false;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn6.Header.VisiblePosition = 6;
            ultraGridColumn6.Width = 117;
            ultraGridColumn7.AutoEdit = false;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn7.Header.Caption = "Home Store";
            ultraGridColumn7.Header.VisiblePosition = 7;
            ultraGridColumn7.Width = 117;
            ultraGridColumn8.Header.VisiblePosition = 8;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.Width = 54;
            ultraGridColumn9.AutoEdit = false;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn9.Header.Caption = "Profile Code";
            ultraGridColumn9.Header.VisiblePosition = 9;
            ultraGridColumn9.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn9.Width = 114;
            ultraGridColumn10.AutoEdit = false;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn10.Header.Caption = "Profile Name";
            ultraGridColumn10.Header.VisiblePosition = 10;
            ultraGridColumn10.Width = 111;
            ultraGridColumn11.Header.VisiblePosition = 11;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 61;
            ultraGridColumn12.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn12.DataType = typeof(bool);
            ultraGridColumn12.DefaultCellValue = false;
            ultraGridColumn12.FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn12.Header.Caption = "";
            ultraGridColumn12.Header.VisiblePosition = 0;
            ultraGridColumn12.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn12.Width = 42;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12});
            this.gridAssignments.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridAssignments.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridAssignments.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridAssignments.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridAssignments.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridAssignments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridAssignments.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.gridAssignments.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.gridAssignments.DisplayLayout.Override.FilterRowSpacingAfter = 3;
            this.gridAssignments.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridAssignments.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridAssignments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridAssignments.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gridAssignments.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridAssignments.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gridAssignments.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridAssignments.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridAssignments.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            this.gridAssignments.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridAssignments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAssignments.Location = new System.Drawing.Point(0, 27);
            this.gridAssignments.Name = "gridAssignments";
            this.gridAssignments.Size = new System.Drawing.Size(733, 309);
            this.gridAssignments.TabIndex = 4;
            this.gridAssignments.Text = "ultraGrid1";
            this.gridAssignments.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridAssignments_ClickCellButton);
            this.gridAssignments.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridAssignments_CellChange);
            this.gridAssignments.FilterCellValueChanged += new Infragistics.Win.UltraWinGrid.FilterCellValueChangedEventHandler(this.gridAssignments_FilterCellValueChanged);            
            // 
            // assignmentSchema
            // 
            this.assignmentSchema.DataSetName = "AssignmentSchema";
            this.assignmentSchema.Locale = new System.Globalization.CultureInfo("");
            this.assignmentSchema.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // _pnlGrid_Toolbars_Dock_Area_Left
            // 
            _pnlGrid_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlGrid_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._pnlGrid_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlGrid_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlGrid_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._pnlGrid_Toolbars_Dock_Area_Left.Name = "_pnlGrid_Toolbars_Dock_Area_Left";
            this._pnlGrid_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 309);
            this._pnlGrid_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = this.pnlGrid;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            this.toolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Text = "GridToolbar";
            buttonTool3.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool3});
            this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.toolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.toolbarsManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance1.Image = global::ValnoLia.Client.DiscountManager.Properties.Resources.SetValue;
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
            buttonTool2.SharedPropsInternal.Caption = "Set Value";
            buttonTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance2.Image = global::ValnoLia.Client.DiscountManager.Properties.Resources.save;
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonTool4.SharedPropsInternal.Caption = "Save";
            buttonTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance3.Image = global::ValnoLia.Client.DiscountManager.Properties.Resources.reject;
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool5.SharedPropsInternal.Caption = "Clear Value";
            buttonTool6.SharedPropsInternal.Caption = "Select All";
            popupMenuTool1.SharedPropsInternal.Caption = "GridPopup";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10});
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            popupMenuTool1});
            this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
            // 
            // _pnlGrid_Toolbars_Dock_Area_Right
            // 
            _pnlGrid_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlGrid_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._pnlGrid_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlGrid_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlGrid_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(733, 27);
            this._pnlGrid_Toolbars_Dock_Area_Right.Name = "_pnlGrid_Toolbars_Dock_Area_Right";
            this._pnlGrid_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 309);
            this._pnlGrid_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            // 
            // _pnlGrid_Toolbars_Dock_Area_Top
            // 
            _pnlGrid_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlGrid_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._pnlGrid_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlGrid_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlGrid_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlGrid_Toolbars_Dock_Area_Top.Name = "_pnlGrid_Toolbars_Dock_Area_Top";
            this._pnlGrid_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(733, 27);
            this._pnlGrid_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            // 
            // _pnlGrid_Toolbars_Dock_Area_Bottom
            // 
            _pnlGrid_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlGrid_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._pnlGrid_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlGrid_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlGrid_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 336);
            this._pnlGrid_Toolbars_Dock_Area_Bottom.Name = "_pnlGrid_Toolbars_Dock_Area_Bottom";
            this._pnlGrid_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(733, 0);
            this._pnlGrid_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            // 
            // AssignmentManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 423);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlFilter);
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "AssignmentManagerForm";
            this.ShowInTaskbar = false;
            this.Text = "Assignment Management Screen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AssignmentManagerForm_FormClosing);
            this.Load += new System.EventHandler(this.AssignmentManagerForm_Load);
            this.Controls.SetChildIndex(this.pnlFilter, 0);
            this.Controls.SetChildIndex(this.pnlGrid, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAssignments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assignmentSchema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        #endregion
    }
}
