/*
 * Fills WinForms combo boxes and configures an Infragistics grid for time-off requests, using
 * store and employee tables loaded once in the constructor. The constructor loads "active" tables,
 * which feed the pickers, and "all" tables, which feed lookups and grid value lists, so records
 * that are no longer active still resolve to names. Combo setup binds a copy of a table and then
 * selects an id through SetEmployeeComboBoxValue or SetStoreComboBoxValue. That step appends an
 * inactive record to the bound copy when needed. The grid column builders share one static
 * position counter, which FormatTimeOffGrid resets before it adds its columns.
 */
using System;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using MelreVex.Wireless.UIP.ServicePlanManagements.Carriers;
using static ValnoLia.EmployeeScheduling.Contract.SEventSchema;
using System.Windows.Forms;
using static ValnoLia.EmployeeScheduling.Contract.Schedule;
using ValnoLia.Client.EmployeeScheduling.Properties;
using Resources = ValnoLia.Client.EmployeeScheduling.Properties.Resources;

namespace ValnoLia.Client.EmployeeScheduling
{
    public class TimeOffHelper
    {
        private const string EMPLOYEE_VALUE_LIST_KEY = "EmployeeValueList";
        private const string ALL_EMPLOYEE_VALUE_LIST_KEY = "AllEmployeeValueList";
        private const string REQUESTTYPE_VALUE_LIST_KEY = "RequestTypeValueList";
        private const string REQUESTSTATUS_VALUE_LIST_KEY = "RequestStatusValueList";

        /// <summary>
        /// Static and public, so every instance shares it; each constructor call overwrites it with
        /// the resource text, and that text is what SetEmployeeComboBox4Store shows when a store
        /// has no employees.
        /// </summary>
        public static string NO_EMPLOYES_FOUND = "No Employees found";

        /// <summary>
        /// Display position handed to the next column built by any Create*Column method, then
        /// incremented. It is static, so all instances and all grids share it; it returns to zero
        /// only when FormatTimeOffGrid runs.
        /// </summary>
        private static int currentColumnPosition = 0;

        /// <summary>
        /// Holds the same event-type numbers that SetRequestTypeValueList maps to Personal, Sick
        /// and Vacation, in that order.
        /// </summary>
        public static int[] reqType = new int[] {
                2,3,4};

        /// <summary>
        /// Indexed by event type: reqIndex[2] = 0, reqIndex[3] = 1, reqIndex[4] = 2, so
        /// reqIndex[reqType[i]] == i for i from 0 to 2, and types 0 and 1 give -1. The positions 0
        /// to 2 match the item order in SetRequestTypeComboBox when no first row is added.
        /// </summary>
        public static int[] reqIndex = new int[] {
                -1,-1,0,1,2};

        private bool isManagerMode = false;
        /// <summary>
        /// Stores offered in pickers; allStores is the wider table that FindStore searches.
        /// </summary>
        private StoreDataTable stores;
        private StoreDataTable allStores;
        /// <summary>
        /// Active employees feed pickers and the employee value list; allEmployees feeds
        /// FindEmployee and the all-employee value list.
        /// </summary>
        private Sys_usersDataTable employees;
        private Sys_usersDataTable allEmployees;
        /// <summary>
        /// Only set and read through its property; nothing in this class fills it.
        /// </summary>
        private Sys_usersDataTable availableEmployees;
        private ScheduleEventDataTable timeoffRequests = null;


        #region Permissions
        /// <summary>
        /// Each permission property returns one of two fixed codes, chosen by the manager-mode flag
        /// at the time it is read, so changing IsManagerMode later changes the codes returned.
        /// </summary>
        public string DeletePermission
        {
            get
            {
                if (isManagerMode)
                    return "M020A016S001F005";
                else
                    return "M020A017S001F004";
            }
        }
        public string CreatePermission
        {
            get
            {
                if (isManagerMode)
                    return "M020A016S001F002";
                else
                    return "M020A017S001F002";
            }
        }
        public string EditPermission
        {
            get
            {
                if (isManagerMode)
                    return "M020A016S001F003";
                else
                    return "M020A017S001F003";
            }
        }
        public string ViewPermission
        {
            get
            {
                if (isManagerMode)
                    return "M020A016";
                else
                    return "M020A017";
            }
        }
        #endregion

        public bool IsManagerMode
        {
            get { return isManagerMode; }
            set { isManagerMode = value; }
        }

        public StoreDataTable Stores
        {
            get { return stores; }
            set { stores = value; }
        }

        /// <summary>
        /// Linear scan of allStores rather than stores, so inactive stores are found too;
        /// SetStoreComboBoxValue relies on this. Returns null when no row matches.
        /// </summary>
        public StoreRow FindStore(int id)
        {
            foreach (StoreRow row in allStores)
            {
                if (row.Id == id)
                    return row;
            }
            return null;
        }

        public Sys_usersDataTable Employees
        {
            get { return employees; }
            set { employees = value; }
        }

        public Sys_usersDataTable AvailableEmployees
        {
            get { return availableEmployees; }
            set { availableEmployees = value; }
        }

        /// <summary>
        /// Linear scan of allEmployees, so inactive employees are found as well; returns null when
        /// no row has the id.
        /// </summary>
        public Sys_usersRow FindEmployee(int id)
        {
            foreach (Sys_usersRow row in allEmployees)
            {
                if (id == row.Id)
                    return row;
            }
            return null;
        }

        public ScheduleEventDataTable TimeoffRequests
        {
            get { return timeoffRequests; }
            set { timeoffRequests = value; }
        }

        /// <summary>
        /// All four tables are fetched eagerly here; the request table starts empty and is filled
        /// by whoever sets TimeoffRequests.
        /// </summary>
        public TimeOffHelper(bool isManagerMode)
        {
            this.isManagerMode = isManagerMode;
            this.stores = DictionaryFasade.GetStores();
            this.allStores = DictionaryFasade.GetAllStores();
            this.employees = DictionaryFasade.GetActiveEmployees();
            this.allEmployees = DictionaryFasade.GetAllEmployees();
            this.timeoffRequests = new ScheduleEventDataTable();
            NO_EMPLOYES_FOUND = Resources.NO_EMPLOYES_FOUNDWord;
        }

        #region SetDataSources
        /// <summary>
        /// Builds a detached row from timeoffRequests; the caller must add it to the table for it
        /// to be stored. Dates are today with no time part. Status 0 and event type 2 are the
        /// values the grid value lists label Pending and Personal.
        /// </summary>
        public ScheduleEventRow GreateNewRequestRow()
        {
            ScheduleEventRow row = timeoffRequests.NewScheduleEventRow();
            int userId = DictionaryFasade.CurrentUserId;
            row.StartDate = DateTime.Now.Date;
            row.EndDate = DateTime.Now.Date;
            row.StatusUpdateDate = DateTime.Now.Date;
            row.LastUpdateDate = DateTime.Now.Date;
            row.CreateDate = DateTime.Now.Date;
            row.ManagerNote = "";
            row.EmployeeNote = "";
            row.CreatedUserId = userId;
            row.LastUpdateUserId = userId;
            row.StatusUpdateUserId = userId;
            row.RequestStatus = 0;
            row.EventType = 2;
            row.isActive = 1;
            row.isAllDayEvent = 1;
            return row;
        }


        /// <summary>
        /// Binds a copy so the optional first row never lands in the shared Employees table.
        /// selectedId -1 leaves the selection to the combo's default.
        /// </summary>
        public void SetEmployeeComboBox(ComboBox cb, int selectedId, string firstRow)
        {
            Sys_usersDataTable workingCopy = (Sys_usersDataTable)(Employees.Copy());
            // A non-empty firstRow becomes an extra row at index 0 with only fullname set; an
            // empty string adds nothing.
            if (firstRow.Length > 0)
            {
                Sys_usersRow row = workingCopy.NewSys_usersRow();
                row.fullname = firstRow;
                workingCopy.Rows.InsertAt(row, 0);
            }

            // DisplayMember and ValueMember are set after DataSource, so the combo shows fullname
            // and SelectedValue works on Id.
            cb.DataSource = workingCopy;
            cb.DisplayMember = "fullname";
            cb.ValueMember = "Id";
            if (selectedId != -1)
                SetEmployeeComboBoxValue(cb, selectedId);

        }

        /// <summary>
        /// storeId -1 means all active employees, fetched fresh; any other id asks for that store's
        /// employees, passing the Employees table in.
        /// </summary>
        public void SetEmployeeComboBox4Store(ComboBox cb, int storeId, int selectedId)
        {
            Sys_usersDataTable workingCopy;
            if (storeId == -1)
                workingCopy = DictionaryFasade.GetActiveEmployees();
            else
                workingCopy = DictionaryFasade.GetStoreEmployees(storeId, Employees);

            // With no employees the combo is unbound, shows only the NO_EMPLOYES_FOUND text, and
            // is disabled; a later call with results enables it again.
            if (workingCopy.Rows.Count == 0)
            {
                // DataSource is cleared before Items.Clear because WinForms does not allow the
                // Items collection to be changed while a data source is bound.
                cb.DataSource = null;
                cb.Items.Clear();
                cb.Items.Add(NO_EMPLOYES_FOUND);
                cb.SelectedIndex = 0;
                cb.Enabled = false;
            }
            else
            {
                cb.DataSource = null;
                cb.Items.Clear();
                cb.Enabled = true;
                cb.DataSource = workingCopy;
                cb.DisplayMember = "fullname";
                cb.ValueMember = "Id";
                if (selectedId != -1)
                    SetEmployeeComboBoxValue(cb, selectedId);
            }
        }
        /// <summary>
        /// Same as SetEmployeeComboBox but over every employee, inactive ones included, so the
        /// later selection step seldom needs to append a row.
        /// </summary>
        public void SetAllEmployeeComboBox(ComboBox cb, int selectedId, string firstRow)
        {
            Sys_usersDataTable workingCopy = (Sys_usersDataTable)(allEmployees.Copy());
            if (firstRow.Length > 0)
            {
                Sys_usersRow row = workingCopy.NewSys_usersRow();
                row.fullname = firstRow;
                workingCopy.Rows.InsertAt(row, 0);
            }

            cb.DataSource = workingCopy;
            cb.DisplayMember = "fullname";
            cb.ValueMember = "Id";
            if (selectedId != -1)
                SetEmployeeComboBoxValue(cb, selectedId);

        }

        /// <summary>
        /// Binds a copy of the active stores with an optional placeholder at index 0 whose
        /// DisplayName is firstRow; selectedId -1 skips selection.
        /// </summary>
        public void SetStoresComboBox(ComboBox cb, int selectedId, string firstRow)
        {
            StoreDataTable workingCopy = (StoreDataTable)(stores.Copy());
            if (firstRow.Length > 0)
            {
                StoreRow row = workingCopy.NewStoreRow();
                row.DisplayName = firstRow;
                workingCopy.Rows.InsertAt(row, 0);
            }

            cb.DataSource = workingCopy;
            cb.DisplayMember = "DisplayName";
            cb.ValueMember = "Id";
            if (selectedId != -1)
                SetStoreComboBoxValue(cb, selectedId);

        }
        /// <summary>
        /// Appends items without clearing first, so it expects an empty combo. selectedIndex counts
        /// the optional first row: with firstRow "All", index 1 selects Pending; with no first row,
        /// index 1 selects Approved.
        /// </summary>
        public void SetRequestStatusComboBox(ComboBox cb, int selectedIndex, string firstRow)
        {
            if (firstRow.Length > 0)
                cb.Items.Add(firstRow);
            cb.Items.Add("Pending");
            cb.Items.Add("Approved");
            cb.Items.Add("Declined");
            if (selectedIndex != -1)
                cb.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Same layout as the status combo: with no first row, index 0, 1 and 2 give Personal, Sick
        /// and Vacation, matching the reqIndex values.
        /// </summary>
        public void SetRequestTypeComboBox(ComboBox cb, int selectedIndex, string firstRow)
        {
            if (firstRow.Length > 0)
                cb.Items.Add(firstRow);
            cb.Items.Add("Personal");
            cb.Items.Add("Sick");
            cb.Items.Add("Vacation");
            if (selectedIndex != -1)
                cb.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// An id that is not in allEmployees returns without changing the selection. An inactive
        /// employee is cloned into the bound table first, because an id missing from the data
        /// source cannot be selected through SelectedValue.
        /// </summary>
        public void SetEmployeeComboBoxValue(ComboBox cb, int selectedId)
        {
            if (selectedId == -1)
                return;
            Sys_usersRow row = FindEmployee(selectedId);
            if(row==null)
                return;
            if (row.Active == false)
            {
                Sys_usersDataTable workingCopy = cb.DataSource as Sys_usersDataTable;
                // The Select check stops a second copy when the same inactive employee is chosen
                // again. If the combo is not bound to a Sys_usersDataTable, as after the
                // no-employee path above, nothing is appended.
                if (workingCopy != null && workingCopy.Select("Id = " + selectedId).Length == 0)
                    workingCopy.AddSys_usersRow(DictionaryFasade.Clone(row, workingCopy));
            }
            cb.SelectedValue = selectedId;
        }

        /// <summary>
        /// Mirrors SetEmployeeComboBoxValue for stores: an unknown id returns early and an inactive
        /// store is cloned into the bound copy before selection. There is no check here for whether
        /// the store is already in the list.
        /// </summary>
        public void SetStoreComboBoxValue(ComboBox cb, int selectedId)
        {
            if (selectedId == -1)
                return;
            StoreRow row = FindStore(selectedId);
            if (row == null)
                return;
            if (row.Active == false)
            {
                StoreDataTable workingCopy = cb.DataSource as StoreDataTable;
                if (workingCopy != null)
                    workingCopy.AddStoreRow(DictionaryFasade.Clone(row, workingCopy));
            }

            cb.SelectedValue = selectedId;
        }

        #endregion

        #region Format
        /// <summary>
        /// Resets the shared position counter first, so the columns created below take positions 0
        /// to 12 in the order they are built. HideAllColumns runs before them, so only the fields
        /// listed here can show.
        /// </summary>
        public void FormatTimeOffGrid(UltraGridBase grid, bool managerMode)
        {
            currentColumnPosition = 0;
            UltraGridHelper.SetGridStyle(grid);
            grid.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
            grid.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            grid.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
            grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            grid.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;

            UltraGridHelper.HideAllColumns(grid);

            UltraGridColumn colId = CreateNameColumn(grid, "Id", " # ");
            UltraGridColumn employeeColumn = CreateEmployeeColumn(grid, "EmployeeId", "Employee");
            UltraGridColumn eventTypeColumn = CreateNameColumn(grid, "EventType", "Time-Off Type");
            UltraGridColumn startColumn = CreateDateColumn(grid, "StartDate", "Start Date");
            UltraGridColumn endColumn = CreateDateColumn(grid, "EndDate", "End Date");
            UltraGridColumn createColumn = CreateDateColumn(grid, "CreateDate", "Created On");
            UltraGridColumn userIdColumn = CreateNameColumn(grid, "CreatedUserId", "Created By");
            UltraGridColumn statusColumn = CreateNameColumn(grid, "RequestStatus", "Status");
            UltraGridColumn statusUpdateColumn = CreateDateColumn(grid, "StatusUpdateDate", "Status Updated On");
            UltraGridColumn statusUserIdColumn = CreateNameColumn(grid, "StatusUpdateUserId", "Status Updated By");
            UltraGridColumn managerNoteColumn = CreateNameColumn(grid, "ManagerNote", "Manager's Note");
            UltraGridColumn employeeNoteColumn = CreateNameColumn(grid, "EmployeeNote", "Employee's Note");
            // The column key is "IsActive", while GreateNewRequestRow sets a field named isActive.
            UltraGridColumn activeColumn = CreateCheckColumn(grid, "IsActive", "Active");

            colId.Width = 40;
            colId.MinWidth = 30;
            colId.CellAppearance.TextHAlign = HAlign.Right;
            employeeColumn.MinWidth = 100;
            eventTypeColumn.MinWidth = 100;
            startColumn.MinWidth = 90;
            endColumn.MinWidth = 90;
            createColumn.MinWidth = 90;
            userIdColumn.MinWidth = 100;
            statusColumn.MinWidth = 80;
            statusUpdateColumn.MinWidth = 90;
            statusUserIdColumn.MinWidth = 100;
            managerNoteColumn.MinWidth = 150;
            employeeNoteColumn.MinWidth = 150; ;
            activeColumn.MinWidth = 80;

            // The employee column is hidden only by the instance's IsManagerMode flag.
            if (isManagerMode == false)
            {
                employeeColumn.Hidden = true;
            }
            // Value lists turn stored ids into names. All three user-id columns use the
            // all-employee list, so requests made or changed by inactive users still show a name.
            SetAllEmployeeValueList(employeeColumn, grid, false);
            SetRequestTypeValueList(eventTypeColumn, grid, false);
            SetAllEmployeeValueList(userIdColumn, grid, false);
            SetRequestStatusValueList(statusColumn, grid, false);
            SetAllEmployeeValueList(statusUserIdColumn, grid, false);

            // Every column built here is read-only, so the grid is for viewing; rows are changed
            // through other paths.
            UltraGridHelper.SetColumnEditable(colId, false);
            UltraGridHelper.SetColumnEditable(activeColumn, false);
            UltraGridHelper.SetColumnEditable(employeeColumn, false);
            UltraGridHelper.SetColumnEditable(eventTypeColumn, false);
            UltraGridHelper.SetColumnEditable(startColumn, false);
            UltraGridHelper.SetColumnEditable(endColumn, false);
            UltraGridHelper.SetColumnEditable(createColumn, false);
            UltraGridHelper.SetColumnEditable(userIdColumn, false);
            UltraGridHelper.SetColumnEditable(statusColumn, false);
            UltraGridHelper.SetColumnEditable(statusUpdateColumn, false);
            UltraGridHelper.SetColumnEditable(statusUserIdColumn, false);
            UltraGridHelper.SetColumnEditable(managerNoteColumn, false);
            UltraGridHelper.SetColumnEditable(employeeNoteColumn, false);

            // These columns are built and formatted but hidden. They still hold positions from the
            // counter, so unhiding one puts it in its built slot.
            createColumn.Hidden = true;
            userIdColumn.Hidden = true;
            statusUpdateColumn.Hidden = true;
            statusUserIdColumn.Hidden = true;
            managerNoteColumn.Hidden = true;
            employeeNoteColumn.Hidden = true;
        }

        /// <summary>
        /// Adds or reuses a computed column whose formula counts both end days. A request that
        /// starts and ends on the same day gives 0 + 1 = 1, and one ending two days after it starts
        /// gives 3. It also takes the next shared position.
        /// </summary>
        public static UltraGridColumn CreateDaysColumn(UltraGridBase grid, string fieldName, string caption)
        {
            // Each Create*Column method reuses a column that already has this key and otherwise
            // adds a new one to band 0. Calling it again on a grid formats the existing column and
            // does not add a second one.
            UltraGridColumn column = UltraGridHelper.GetColumnByKey(grid, fieldName);
            if (column == null)
                column = grid.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);
            column.Formula = "datediff(\"d\",[StartDate],[EndDate])+1";
            // The post-increment gives this column the current position and moves the counter on
            // for the next column built.
            UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.Integer, HAlign.Left, currentColumnPosition++, 100);
            column.Header.Appearance.TextHAlign = HAlign.Center;
            UltraGridHelper.SetColumnVisible(column, true);
            column.MinWidth = 0;
            column.MaxLength = 200;

            return column;
        }

        /// <summary>
        /// Same as CreateNameColumn; kept apart so the employee column can be formatted on its own.
        /// It also takes the next shared position.
        /// </summary>
        public static UltraGridColumn CreateEmployeeColumn(UltraGridBase grid, string fieldName, string caption)
        {
            UltraGridColumn column = UltraGridHelper.GetColumnByKey(grid, fieldName);
            if (column == null)
                column = grid.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);
            UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.String, HAlign.Left, currentColumnPosition++, 100);
            column.Header.Appearance.TextHAlign = HAlign.Center;
            UltraGridHelper.SetColumnVisible(column, true);
            column.MinWidth = 0;
            column.MaxLength = 200;
            column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            return column;
        }
        /// <summary>
        /// Plain text column for values shown as text or mapped through a value list; it is left
        /// out of the column chooser.
        /// </summary>
        public static UltraGridColumn CreateNameColumn(UltraGridBase grid, string fieldName, string caption)
        {
            UltraGridColumn column = UltraGridHelper.GetColumnByKey(grid, fieldName);
            if (column == null)
                column = grid.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);
            UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.String, HAlign.Left, currentColumnPosition++, 100);
            column.Header.Appearance.TextHAlign = HAlign.Center;
            UltraGridHelper.SetColumnVisible(column, true);
            column.MinWidth = 0;
            column.MaxLength = 200;
            column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            return column;
        }

        /// <summary>
        /// Like CreateNameColumn but with date formatting and a combo-style filter operand.
        /// </summary>
        public static UltraGridColumn CreateDateColumn(UltraGridBase grid, string fieldName, string caption)
        {
            UltraGridColumn column = UltraGridHelper.GetColumnByKey(grid, fieldName);
            if (column == null)
                column = grid.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);
            UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.Date, HAlign.Left, currentColumnPosition++, 100);
            column.Header.Appearance.TextHAlign = HAlign.Center;
            UltraGridHelper.SetColumnVisible(column, true);
            column.MinWidth = 0;
            column.MaxLength = 200;
            column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            column.FilterOperandStyle = FilterOperandStyle.Combo;
            return column;
        }

        /// <summary>
        /// Boolean column with a preferred width of 20 and a minimum of 50. It is not excluded from
        /// the column chooser.
        /// </summary>
        public static UltraGridColumn CreateCheckColumn(UltraGridBase grid, string fieldName, string caption)
        {
            UltraGridColumn column = UltraGridHelper.GetColumnByKey(grid, fieldName);
            if (column == null)
                column = grid.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);
            UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.Bool, HAlign.Left, currentColumnPosition++, 20);
            UltraGridHelper.SetColumnVisible(column, true);
            column.MaxWidth = 0;
            column.MinWidth = 50;
            column.Header.Appearance.TextHAlign = HAlign.Center;
            return column;
        }

        /// <summary>
        /// The list is created only once per grid layout, under a fixed key. Later calls reuse it
        /// as first built, so a call with addEmptyItem true after one with false gets no "Entry
        /// User" item. Item -1 labels a -1 id.
        /// </summary>
        private void SetAllEmployeeValueList(UltraGridColumn column, UltraGridBase grid, bool addEmptyItem)
        {
            if (!column.Band.Layout.ValueLists.Exists(ALL_EMPLOYEE_VALUE_LIST_KEY))
            {
                ValueList valueList = column.Band.Layout.ValueLists.Add(ALL_EMPLOYEE_VALUE_LIST_KEY);
                if (addEmptyItem)
                    valueList.ValueListItems.Add(-1, "Entry User");
                foreach (Sys_usersRow row in allEmployees)
                {
                    valueList.ValueListItems.Add(row.Id, row.fullname);
                }
            }
            UltraGridHelper.SetColumnValueList(grid, column, ALL_EMPLOYEE_VALUE_LIST_KEY, ValueListType.Combobox);
        }

        /// <summary>
        /// Same pattern over active employees only, under its own key, so ids of inactive employees
        /// have no entry in this list.
        /// </summary>
        private void SetEmployeeValueList(UltraGridColumn column, UltraGridBase grid, bool addEmptyItem)
        {
            if (!column.Band.Layout.ValueLists.Exists(EMPLOYEE_VALUE_LIST_KEY))
            {
                ValueList valueList = column.Band.Layout.ValueLists.Add(EMPLOYEE_VALUE_LIST_KEY);
                if (addEmptyItem)
                    valueList.ValueListItems.Add(-1, "Entry User");
                foreach (Sys_usersRow row in employees)
                {
                    valueList.ValueListItems.Add(row.Id, row.fullname);
                }
            }
            UltraGridHelper.SetColumnValueList(grid, column, EMPLOYEE_VALUE_LIST_KEY, ValueListType.Combobox);
        }

        /// <summary>
        /// Maps event types 2, 3 and 4 to labels, matching reqType and the request-type combo. An
        /// existing list is reused unchanged, so addEmptyItem has effect only on the first call per
        /// layout.
        /// </summary>
        private void SetRequestTypeValueList(UltraGridColumn column, UltraGridBase grid, bool addEmptyItem)
        {
            if (column.Band.Layout.ValueLists.Exists(REQUESTTYPE_VALUE_LIST_KEY))
            {
                UltraGridHelper.SetColumnValueList(grid, column, REQUESTTYPE_VALUE_LIST_KEY, ValueListType.Combobox);
                return;
            }
            ValueList valueList = column.Band.Layout.ValueLists.Add(REQUESTTYPE_VALUE_LIST_KEY);
            if (addEmptyItem)
                valueList.ValueListItems.Add(-1, "Any");
            valueList.ValueListItems.Add(2, "Personal");
            valueList.ValueListItems.Add(3, "Sick");
            valueList.ValueListItems.Add(4, "Vacation");

            UltraGridHelper.SetColumnValueList(grid, column, REQUESTTYPE_VALUE_LIST_KEY, ValueListType.Combobox);

        }

        /// <summary>
        /// Maps status 0, 1 and 2 to labels, with 0 being the status GreateNewRequestRow sets. As
        /// with the type list, an existing list is reused and addEmptyItem counts only on the first
        /// call for a layout.
        /// </summary>
        private void SetRequestStatusValueList(UltraGridColumn column, UltraGridBase grid, bool addEmptyItem)
        {
            if (column.Band.Layout.ValueLists.Exists(REQUESTSTATUS_VALUE_LIST_KEY))
            {
                UltraGridHelper.SetColumnValueList(grid, column, REQUESTSTATUS_VALUE_LIST_KEY, ValueListType.Combobox);
                return;
            }
            ValueList valueList = column.Band.Layout.ValueLists.Add(REQUESTSTATUS_VALUE_LIST_KEY);
            if (addEmptyItem)
                valueList.ValueListItems.Add(-1, "Any");
            valueList.ValueListItems.Add(0, "Pending ");
            valueList.ValueListItems.Add(1, "Approved");
            valueList.ValueListItems.Add(2, "Declined");

            UltraGridHelper.SetColumnValueList(grid, column, REQUESTSTATUS_VALUE_LIST_KEY, ValueListType.Combobox);

        }

        #endregion
    }
}
