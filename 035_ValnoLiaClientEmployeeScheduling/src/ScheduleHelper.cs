/*
 * Coordinates an employee scheduling screen: it loads store and employee dictionaries, keeps the
 * calendar owners, the store grid and the employee tree in step, and holds the in-memory list of
 * ScheduleEvent objects fetched per store and month. Schedule data arrives through LoadSchedule,
 * which fetches a (year, month, store) time frame once, merges its rows into Events and records
 * the frame in LoadedTimeFrames. Conflict loading then spans the earliest to the latest recorded
 * month. Events and HashEventIds change together through EventsAdd, EventsRemove and EventsClear
 * so that GetEventById stays in step with the list. Edits stay local, flagged as Modified or
 * deleted, until SaveSchedule writes them to the server, and the class also formats grids, fills
 * combo boxes and tracks child forms that are closed together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using System.Globalization;
using ValnoLia.Client.EmployeeScheduling.Properties;
using Resources = ValnoLia.Client.EmployeeScheduling.Properties.Resources;
using ValnoLia.EmployeeScheduling.Contract;
using static ValnoLia.EmployeeScheduling.Contract.Schedule;
using static ValnoLia.EmployeeScheduling.Contract.ConflictSchema;
using static ValnoLia.EmployeeScheduling.Contract.SEventSchema;
using Infragistics.Win;
using MelreVex.Wireless.UIP.ServicePlanManagements.Carriers;
using ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle;


namespace ValnoLia.Client.EmployeeScheduling
{
	public class ScheduleHelper
	{
		/// <summary>
		/// Calendar whose owner collection is keyed by the string form of store ids in manager mode
		/// and of employee ids otherwise; SetOwnerVisible looks owners up by that key.
		/// </summary>
		public UltraCalendarInfo calInfo;
		private UltraTree employeesTree;
		private UltraGrid storesGrid;
		public ImageList ImageList;
		/// <summary>
		/// Every (year, month, store) frame already fetched; LoadSchedule consults it so a frame is
		/// requested from the server once, and ReLoadSchedule refetches exactly these frames.
		/// </summary>
		private List<ScheduleTimeFrame> LoadedTimeFrames;

		private const string DISTRICT__VALUE_LIST_KEY = "DistrictValueListKey";
		private const string CONFLICT_SUB_TYPE__VALUE_LIST_KEY = "ConflictSubTypeValueListKey";
		private const string STORE__VALUE_LIST_KEY = "StoreValueListKey";
		/// <summary>
		/// Set by CheckStore while a store is checked or unchecked; while true, CheckEmployee
		/// ignores calls, so per-employee visibility is not changed one by one during the bulk
		/// update.
		/// </summary>
		private bool checkStoreInProcess = false;
		private bool showConflicts = false;
		/// <summary>
		/// Chooses whether calendar owners are stores (true) or employees (false); AssignOwners,
		/// AddStore2View, RemoveStoreFromView and AddEmployees branch on it.
		/// </summary>
		private bool isManagerMode;
		public bool ShowConflicts
		{
			get { return showConflicts; }
			set { showConflicts = value; }
		}
		public bool IsManagerMode
		{
			get { return isManagerMode; }
			set { isManagerMode = value; }
		}
		public bool HasChildForms
		{
			get { return childForms.Count != 0; }
		}

		/// <summary>
		/// appConfig picks an event's appearance by type and pending state; viewFilter is pushed to
		/// events and nodes by ApplyFilter, ApplyTreeFilter and SetEmployeeVisible.
		/// </summary>
		public EventApearanceConfig appConfig = new EventApearanceConfig();
		public ViewEventsSettingsFilter viewFilter = new ViewEventsSettingsFilter();
		/// <summary>
		/// Three store tables with different scopes: stores holds active allowed stores and drives
		/// date-range loading and the store combo box, allStores feeds owners and value lists, and
		/// allowedStores is what FindStore searches.
		/// </summary>
		private StoreDataTable stores;
		private StoreDataTable allStores;
		public StoreDataTable allowedStores;

		/// <summary>
		/// employees holds active employees and bounds the store availability check; allEmployees
		/// is searched by FindEmployee and used for owners, so inactive employees can still be
		/// found.
		/// </summary>
		private Sys_usersDataTable employees;
		private Sys_usersDataTable allEmployees;

		public StoreDataTable Stores
		{
			get { return stores; }
			set { stores = value; }
		}

		public StoreDataTable AllowedStores
		{
			get { return allowedStores; }
			set { allowedStores = value; }
		}

		public Sys_usersDataTable Employees
		{
			get { return employees; }
			set { employees = value; }
		}

		public Sys_usersDataTable AllEmployees
		{
			get { return allEmployees; }
			set { allEmployees = value; }
		}


		/// <summary>
		/// Every ScheduleEvent currently held, including new ones with Id -1 that are not yet saved
		/// and deleted ones still waiting for SaveSchedule.
		/// </summary>
		public List<ScheduleEvent> Events;
		/// <summary>
		/// Index from event Id to ScheduleEvent over Events, skipping Id -1; Hashtable.Add throws
		/// on a duplicate key, so loaders check GetEventById or EventIdExists before adding.
		/// </summary>
		private Hashtable HashEventIds;

		/// <summary>
		/// Owns rows created locally by CreateNewEventRow and Duplicate, so CancelEvent can remove
		/// an unsaved row from it.
		/// </summary>
		private ScheduleEventDataTable EventsDataTable;
		/// <summary>
		/// Start time given to a new event row; with the default of 8 hours a new row starts and
		/// ends at 08:00 today.
		/// </summary>
		public TimeSpan WorkDayStart = new TimeSpan(8, 0, 0);
		/// <summary>
		/// Both conflict tables are replaced wholesale by LoadConflicts with tables read from the
		/// server's conflict data set.
		/// </summary>
		public OvertimeConflictDataTable OvertimeConflicts = new OvertimeConflictDataTable();
		public EventConflictDataTable EventConflicts = new EventConflictDataTable();
		/// <summary>
		/// Ids of the home and available stores of every employee added to the tree; it only grows
		/// and holds no duplicates.
		/// </summary>
		List<int> affectedStores = new List<int>();
		#region .ctor
		/// <summary>
		/// Sets only the collections and turns conflicts on; the calendar, tree, grid and child
		/// form list stay unset, so members that use them need the other constructor.
		/// </summary>
		public ScheduleHelper()
		{
			showConflicts = true;
			LoadedTimeFrames = new List<ScheduleTimeFrame>();
			Events = new List<ScheduleEvent>();
			HashEventIds = new Hashtable();
			EventsDataTable = new ScheduleEventDataTable();
		}
		/// <summary>
		/// Order matters: dictionaries are loaded and calInfo is assigned before AssignOwners,
		/// because AssignOwners reads allStores or allEmployees and adds owners to calInfo.
		/// </summary>
		public ScheduleHelper(bool isManagerMode, UltraGrid storesGrid, UltraTree employeesTree,
			UltraCalendarInfo calendarInfo, bool showConflicts)
		{
			this.showConflicts = showConflicts;
			this.isManagerMode = isManagerMode;
			LoadDictionaries();
			calInfo = calendarInfo;
			this.employeesTree = employeesTree;
			this.storesGrid = storesGrid;
			this.ImageList = employeesTree.ImageList;
			AssignOwners();
			LoadedTimeFrames = new List<ScheduleTimeFrame>();
			Events = new List<ScheduleEvent>();
			HashEventIds = new Hashtable();
			EventsDataTable = new ScheduleEventDataTable();
			childForms = new List<Form>();
		}
		#endregion

		#region public methods

		/// <summary>
		/// Each call replaces all five tables with fresh copies from DictionaryFasade; owners
		/// already added to the calendar are not rebuilt.
		/// </summary>
		public void LoadDictionaries()
		{
			stores = DictionaryFasade.GetActiveAllowedStores();
			allStores = DictionaryFasade.GetAllStores();
			allowedStores = DictionaryFasade.GetAllowedStores();
			employees = DictionaryFasade.GetActiveEmployees();
			allEmployees = DictionaryFasade.GetAllEmployees();
		}

		public static ScheduleEvent GetScheduleEvent(Appointment ap)
		{
			return null;
		}

		/// <summary>
		/// Linear search of allowedStores; returns null for an id outside that table even when
		/// allStores contains it.
		/// </summary>
		public StoreRow FindStore(int storeId)
		{
			foreach (StoreRow store in allowedStores)
			{
				if (store.Id == storeId)
				{
					return store;
				}
			}
			return null;
		}

		/// <summary>
		/// Linear search of allEmployees, so inactive employees are found too; null when no row
		/// matches.
		/// </summary>
		public Sys_usersRow FindEmployee(int employeeId)
		{
			foreach (Sys_usersRow employee in allEmployees)
			{
				if (employee.Id == employeeId)
				{
					return employee;
				}
			}
			return null;
		}
		/// <summary>
		/// Returns an empty string rather than null when the store is not in allowedStores.
		/// </summary>
		public string GetStoreName(int storeId)
		{
			StoreRow store = FindStore(storeId);
			if (store != null)
			{
				return store.DisplayName;
			}
			return string.Empty;
		}
		/// <summary>
		/// True when the employee is among the active employees DictionaryFasade reports as
		/// belonging to or available for the store; AssignLocationConflits uses this to flag work
		/// time in a store the employee is not linked to.
		/// </summary>
		public bool CheckEmployee4Store(int storeId, int employeeId)
		{
			foreach (Sys_usersRow employee in DictionaryFasade.GetStoreAndAvailableEmployees(storeId, employees))
			{
				if (employee.Id == employeeId)
				{
					return true;
				}
			}
			return false;
		}

		#endregion

		#region owners management

		/// <summary>
		/// Adds one hidden owner per store in manager mode or per employee otherwise, keyed by the
		/// id's string form; visibility is switched on later through SetOwnerVisible as stores or
		/// employees are checked.
		/// </summary>
		void AssignOwners()
		{
			if (isManagerMode)
			{
				foreach (StoreRow store in allStores)
				{
					Owner owner = calInfo.Owners.Add(store.Id.ToString(), store.DisplayName);
					owner.Visible = false; // hidden by default
				}
			}
			else
				foreach (Sys_usersRow employee in allEmployees)
				{
					Owner owner = calInfo.Owners.Add(employee.Id.ToString(), employee.fullname);
					owner.Visible = false;
				}
		}

		#endregion

		#region viewing settings (filter) management
		/// <summary>
		/// Pushes viewFilter to every event first, then hides inactive store rows in the grid and
		/// inactive store and employee nodes in the tree.
		/// </summary>
		public void ApplyFilter()
		{
			foreach (ScheduleEvent ev in Events)
			{
				ev.ApplyFilter(viewFilter);
			}
			ApplyFilter2Grid();
			ApplyFilter2Tree();
		}
		/// <summary>
		/// Hides inactive store nodes unless the filter allows them, then hides the calendar events
		/// of every unchecked employee under each store; checked employees are not touched here, so
		/// their visibility stays as set elsewhere.
		/// </summary>
		public void ApplyTreeFilter()
		{
			foreach (UltraTreeNode storeNode in employeesTree.Nodes)
			{
				// Store nodes carry the store id as their Tag, set in AddStore2View.
				int storeId = (int)storeNode.Tag;
				if (!FindStore(storeId).Active)
				{
					storeNode.Visible = viewFilter.InactiveStores;
				}
				foreach (UltraTreeNode empGroupNode in storeNode.Nodes)
				{
					foreach (UltraTreeNode empNode in empGroupNode.Nodes)
					{
						if (empNode.CheckedState == CheckState.Unchecked)
						{
							int employeeId = (int)empNode.Tag;
							SetEmployeeVisible(storeId, employeeId, false);
						}
					}
				}
			}
		}
		/// <summary>
		/// Only rows whose Active cell is false are touched; the filter's InactiveStores flag
		/// decides whether they are hidden, and active rows keep their state.
		/// </summary>
		private void ApplyFilter2Grid()
		{
			foreach (UltraGridRow row in storesGrid.DisplayLayout.Rows)
			{
				if (!(bool)row.Cells["Active"].Value)
				{
					row.Hidden = !viewFilter.InactiveStores;
				}
			}
		}
		/// <summary>
		/// Hides every calendar owner and empties the tree; Events and LoadedTimeFrames are kept,
		/// so checking a store again does not refetch months already loaded.
		/// </summary>
		public void HideAllStores()
		{
			foreach (Owner owner in calInfo.Owners)
			{
				if (owner.Visible)
				{
					owner.Visible = false;
				}
			}
			employeesTree.BeginUpdate();
			employeesTree.Nodes.Clear();
			employeesTree.EndUpdate();

		}
		#endregion

		#region mergining and managing of ScheduleEvent objects

		/// <summary>
		/// Adds a ScheduleEvent for each row whose Id is not yet indexed and whose request status
		/// is not Deleted, with the appearance chosen by event type and pending state. Rows already
		/// present are skipped rather than updated, so a merge never overwrites local edits.
		/// </summary>
		public void MergeEvents(ScheduleEventDataTable data)
		{
			foreach (ScheduleEventRow dbEvent in data)
			{
				if (GetEventById(dbEvent.Id) == null && dbEvent.RequestStatus != (int)RequestStatus.Deleted)
				{
					EventsAdd(new ScheduleEvent(this, dbEvent, appConfig.GetAppearance((EventType)(dbEvent.EventType),
												(dbEvent.RequestStatus == (int)RequestStatus.Pending))));
				}
			}
		}
		/// <summary>
		/// Scans Events instead of the hash, so it also matches events whose Id is -1.
		/// </summary>
		public bool EventIdExists(int id)
		{
			foreach (ScheduleEvent ev in Events)
			{
				if (ev.Id == id)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Wraps each incoming event's Row and Appearance in a new ScheduleEvent owned by this
		/// helper, skipping ids already present; an incoming Id of -1 counts as present once any
		/// unsaved event exists.
		/// </summary>
		public void AddEvents(List<ScheduleEvent> events)
		{
			foreach (ScheduleEvent ev in events)
			{
				if (!EventIdExists(ev.Id))
				{
					EventsAdd(new ScheduleEvent(this, ev.Row, ev.Appearance));
				}
			}
		}
		#endregion

		#region manage trees and grids
		/// <summary>
		/// Entry point for a single employee check change; does nothing while CheckStore is
		/// rebuilding a store.
		/// </summary>
		public void CheckEmployee(int storeId, int employeeId, bool value)
		{
			if (checkStoreInProcess)
			{
				return;
			}
			SetEmployeeVisible(storeId, employeeId, value);
		}

		/// <summary>
		/// Shows/hides work time and request events for an employee of given store
		/// </summary>
		private void SetEmployeeVisible(int storeId, int employeeId, bool value)
		{
			// An event matches when it belongs to this employee and either to this store or is a
			// request, so requests show or hide with the employee under any store. The filter is
			// reapplied before SetVisible4Store.
			foreach (ScheduleEvent ev in Events)
			{
				if (ev.Row.EmployeeId == employeeId)
				{
					if (ev.Row.StoreId == storeId || ev.IsRequest)
					{
						ev.ApplyFilter(viewFilter);
						ev.SetVisible4Store(storeId, value);
					}
				}
			}
		}
		/// <summary>
		/// Shows or hides the owner keyed by the employee id and, when showing, loads the active
		/// month for every store the employee is linked to; an unknown id is ignored.
		/// </summary>
		public void ManuallyCheckEmployee(int employeeId, bool value)
		{
			Sys_usersRow employee = FindEmployee(employeeId);
			if (employee == null)
			{
				return;
			}

			SetOwnerVisible(employee.Id, value);
			if (value)
			{
				LoadSchedule4Employee(employee);
			}
		}

		/// <summary>
		/// Same as ManuallyCheckEmployee but takes the employee from a bound grid row; rows without
		/// a list object, or not bound to an employee row, are ignored.
		/// </summary>
		public void CheckEmployeeOnGrid(UltraGridRow row, bool value)
		{
			if (row.ListObject == null)
			{
				return;
			}
			Sys_usersRow employee = ((DataRowView)row.ListObject).Row as Sys_usersRow;
			if (employee != null)
			{
				SetOwnerVisible(employee.Id, value);
				if (value)
				{
					LoadSchedule4Employee(employee);
				}
			}
		}
		/// <summary>
		/// Adds or removes a store's node between BeginUpdate and EndUpdate; on add it also
		/// reapplies the view filters so the new nodes and events obey them. The finally block ends
		/// the tree update and clears checkStoreInProcess even if loading throws.
		/// </summary>
		public void CheckStore(UltraGridRow row, bool value)
		{
			checkStoreInProcess = true;
			StoreRow store = ((DataRowView)row.ListObject).Row as StoreRow;

			if (store != null)
			{
				try
				{
					employeesTree.BeginUpdate();
					if (value)
					{
						AddStore2View(store);
						ApplyFilter();
						ApplyTreeFilter();
					}
					else
					{
						RemoveStoreFromView(store);
					}
				}
				finally
				{
					employeesTree.EndUpdate();
					checkStoreInProcess = false;
				}
			}
		}
		/// <summary>
		/// Builds the store node with two groups, the store's own employees and those available to
		/// it, checks every node, shows the store owner in manager mode and loads the active day's
		/// month with its conflicts. A store already in the tree is left as is.
		/// </summary>
		private void AddStore2View(StoreRow store)
		{
			UltraTreeNode storeNode = FindStoreNode(store.Id);

			if (storeNode != null) // node already exists
			{
				return;
			}

			// The int Tag is what FindStoreNode, ApplyTreeFilter and ApplyFilter2Tree read back as
			// the store id.
			storeNode = employeesTree.Nodes.Add("store_" + store.Id, store.DisplayName);
			storeNode.Tag = store.Id;
			storeNode.LeftImages.Add(employeesTree.ImageList.Images[0]);
			UltraTreeNode storeEmployeesNode = storeNode.Nodes.Add("StoreEmployees" + store.Id, Resources.StoreEmployeesWords);
			UltraTreeNode availableEmployeesNode = storeNode.Nodes.Add("AvailableEmployees" + store.Id, Resources.AvailableEmployeesWords);

			AddEmployees(storeEmployeesNode, DictionaryFasade.GetStoreEmployees(store.Id, allEmployees));
			AddEmployees(availableEmployeesNode, DictionaryFasade.GetAvailableEmployees(store.Id, allEmployees));
			// Checking runs after all employees are added so CheckNodeChilds reaches every leaf.
			CheckStoreChilds(storeNode, true);
			if (isManagerMode)
			{
				SetOwnerVisible(store.Id, true);
			}
			// Only the month containing the calendar's active day is loaded for a newly added
			// store.
			DateTime activeDay = calInfo.ActiveDay.Date;
			LoadScheduleAndConflicts(activeDay.Year, activeDay.Month, store.Id);
		}
		/// <summary>
		/// Rebuilds each checked store's subtree by removing and adding it again; LoadSchedule
		/// skips frames already fetched, so no month is fetched twice, though conflicts are
		/// reloaded.
		/// </summary>
		public void RefreshEmployeeTree()
		{
			foreach (UltraGridRow storeRow in storesGrid.Rows)
			{

				if ((bool)storeRow.Cells["Check"].Value) // store checked
				{
					CheckStore(storeRow, false);
					CheckStore(storeRow, true);
				}
			}
		}
		/// <summary>
		/// Indexes the owner collection by the id's string form, matching the keys from
		/// AssignOwners.
		/// </summary>
		public void SetOwnerVisible(int id, bool value)
		{
			calInfo.Owners[id.ToString()].Visible = value;
		}
		/// <summary>
		/// Removes the store's subtree and, in manager mode, hides its owner; the store's events
		/// stay in Events and its frames stay recorded.
		/// </summary>
		private void RemoveStoreFromView(StoreRow store)
		{
			UltraTreeNode storeNode = FindStoreNode(store.Id);
			if (storeNode == null) // node doesn't exist
			{
				return;
			}
			storeNode.Remove();
			if (isManagerMode)
			{
				SetOwnerVisible(store.Id, false);
			}
		}

		/// <summary>
		/// Matches on the int Tag of top-level nodes; null when the store has no node.
		/// </summary>
		private UltraTreeNode FindStoreNode(int storeId)
		{
			foreach (UltraTreeNode storeNode in employeesTree.Nodes)
			{
				if ((int)storeNode.Tag == storeId)
				{
					return storeNode;
				}
			}
			return null;
		}
		/// <param name="node"> Store node</param>
		private void CheckStoreChilds(UltraTreeNode node, bool value)
		{
			CheckNodeChilds(node, value);
		}

		/// <summary>
		/// Depth first: children are set before their parent, so every node in the subtree ends
		/// with the same state.
		/// </summary>
		private void CheckNodeChilds(UltraTreeNode node, bool value)
		{
			foreach (UltraTreeNode childNode in node.Nodes)
			{
				CheckNodeChilds(childNode, value);
			}

			if (value)
			{
				node.CheckedState = CheckState.Checked;
			}
			else
			{
				node.CheckedState = CheckState.Unchecked;
			}
		}

		/// <summary>
		/// Adds one checkbox node per employee under a group node. Owners are stores in manager
		/// mode, so only in employee mode is each employee's owner made visible here.
		/// </summary>
		private void AddEmployees(UltraTreeNode node, Sys_usersDataTable employees)
		{
			foreach (Sys_usersRow employee in employees)
			{
				// The key joins the group key, the employee id and the group's current child
				// count; for group key StoreEmployees7 and employee 42 as first child it is
				// store_StoreEmployees7empl_42_0, and the count keeps keys unique within the
				// group.
				UltraTreeNode childNode = node.Nodes.Add("store_" + node.Key + "empl_" + employee.Id +
									"_" + node.Nodes.Count, employee.fullname);
				childNode.Override.NodeStyle = NodeStyle.CheckBox;
				childNode.Tag = employee.Id;
				// Inactive employees are grayed and shown only when the filter allows inactive
				// employees.
				if (!employee.Active)
				{
					childNode.Visible = viewFilter.InactiveEmployees;
					childNode.Override.NodeAppearance.ForeColor = Color.Gray;
				}
				if (!isManagerMode)
				{
					SetOwnerVisible(employee.Id, true);
				}
				// Records the employee's stores in affectedStores for conflict month loading.
				UpdateAffectedStores(employee);
			}
		}
		/// <summary>
		/// Unlike ApplyTreeFilter this handles only active state: inactive store and employee nodes
		/// follow the filter's flags, and check state is ignored.
		/// </summary>
		private void ApplyFilter2Tree()
		{
			foreach (UltraTreeNode storeNode in employeesTree.Nodes)
			{
				int storeId = (int)storeNode.Tag;
				if (!FindStore(storeId).Active)
				{
					storeNode.Visible = viewFilter.InactiveStores;
				}
				foreach (UltraTreeNode empGroupNode in storeNode.Nodes)
				{
					foreach (UltraTreeNode empNode in empGroupNode.Nodes)
					{
						int employeeId = (int)empNode.Tag;
						if (!FindEmployee(employeeId).Active)
						{
							empNode.Visible = viewFilter.InactiveEmployees;
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets the check state of every employee leaf inside BeginUpdate and EndUpdate so the tree
		/// repaints once; store and group nodes keep their state.
		/// </summary>
		public void SetCheckEmployees(bool value)
		{
			employeesTree.BeginUpdate();
			try
			{
				foreach (UltraTreeNode storeNode in employeesTree.Nodes)
				{
					foreach (UltraTreeNode empGroupNode in storeNode.Nodes)
					{
						foreach (UltraTreeNode empNode in empGroupNode.Nodes)
						{
							if (value)
							{
								empNode.CheckedState = CheckState.Checked;
							}
							else
							{
								empNode.CheckedState = CheckState.Unchecked;
							}
						}
					}
				}
			}
			finally
			{
				employeesTree.EndUpdate();
			}
		}
		/// <summary>
		/// One employee can sit under several stores or in both groups, so ids are de-duplicated;
		/// hidden nodes are left out even when checked.
		/// </summary>
		public List<int> GetCheckedEmployeeIds()
		{
			List<int> ids = new List<int>();
			foreach (UltraTreeNode storeNode in employeesTree.Nodes)
			{
				foreach (UltraTreeNode empGroupNode in storeNode.Nodes)
				{
					foreach (UltraTreeNode empNode in empGroupNode.Nodes)
					{
						if (empNode.CheckedState == CheckState.Checked && empNode.Visible)
						{
							if (!ids.Contains((int)empNode.Tag))
							{
								ids.Add((int)empNode.Tag);
							}
						}
					}
				}
			}
			return ids;
		}
		#endregion

		#region update totals and conflict count
		/// <summary>
		/// Adds the home store and each store in the comma-separated AvailableStores text. Pieces
		/// that do not parse as int are skipped, so "3,5," adds 3 and 5 and ignores the trailing
		/// empty piece.
		/// </summary>
		private void UpdateAffectedStores(Sys_usersRow employee)
		{
			if (!affectedStores.Contains(employee.home_Store_ID))
			{
				affectedStores.Add(employee.home_Store_ID);
			}

			foreach (string strStoreId in employee.AvailableStores.Split(','))
			{
				int storeId;
				if (int.TryParse(strStoreId, out storeId))
				{
					AddStoreIfNotExists(storeId);
				}
			}
		}
		private void AddStoreIfNotExists(int storeId)
		{
			if (!affectedStores.Contains(storeId))
			{
				affectedStores.Add(storeId);
			}
		}

		#endregion

		#region schedule managemet (add, save, load)

		/// <summary>
		/// An id of -1 means no selection. An inactive employee is cloned into the bound table
		/// before selecting; if the id is still not found afterwards (SelectedIndex -1), a clone is
		/// added and the selection is tried again.
		/// </summary>
		public void SetEmployeeComboBoxValue(ComboBox cb, int selectedId)
		{
			if (selectedId == -1)
			{
				return;
			}
			Sys_usersRow employee = FindEmployee(selectedId);
			if (employee == null)
			{
				return;
			}
			if (!employee.Active)
			{
				Sys_usersDataTable table = cb.DataSource as Sys_usersDataTable;
				if (table != null)
				{
					table.AddSys_usersRow(DictionaryFasade.Clone(employee, table));
				}
			}
			cb.SelectedValue = selectedId;
			if (cb.SelectedIndex == -1)
			{
				Sys_usersDataTable table = cb.DataSource as Sys_usersDataTable;
				if (table != null)
				{
					table.AddSys_usersRow(DictionaryFasade.Clone(employee, table));
				}
				cb.SelectedValue = selectedId;
			}
		}
		/// <summary>
		/// A storeId of -1 lists all active employees; otherwise those of the store or available to
		/// it. With none found, the combo shows a single placeholder text and is disabled.
		/// </summary>
		public void SetAllowedEmployeeComboBox4Store(ComboBox cb, int storeId, int selectedId)
		{
			Sys_usersDataTable tblEmployeesAllowed;

			if (storeId == -1)
			{
				tblEmployeesAllowed = DictionaryFasade.GetActiveEmployees();
			}
			else
			{
				tblEmployeesAllowed = DictionaryFasade.GetStoreAndAvailableEmployees(storeId, employees);
			}

			if (tblEmployeesAllowed.Rows.Count == 0)
			{
				// DataSource is cleared before Items.Clear, since WinForms refuses changes to
				// Items while a data source is bound.
				cb.DataSource = null;
				cb.Items.Clear();
				cb.Items.Add(Resources.NoEmployeesFoundWords);
				cb.SelectedIndex = 0;
				cb.Enabled = false;
				return;
			}

			cb.DataSource = null;
			cb.Items.Clear();
			cb.Enabled = true;
			cb.DataSource = tblEmployeesAllowed;
			cb.DisplayMember = "fullname";
			cb.ValueMember = "Id";
			if (selectedId != -1)
			{
				SetEmployeeComboBoxValue(cb, selectedId);
			}
		}
		/// <summary>
		/// Binds a copy of stores so the optional placeholder row inserted at position 0 never
		/// reaches the shared table; an empty firstRow adds no placeholder.
		/// </summary>
		public void SetAllowedStoresComboBox(ComboBox cb, int selectedId, string firstRow)
		{
			StoreDataTable tblClone = (StoreDataTable)stores.Copy();
			if (firstRow.Length > 0)
			{
				StoreRow clone = tblClone.NewStoreRow();
				clone.DisplayName = firstRow;
				tblClone.Rows.InsertAt(clone, 0);
			}
			cb.DataSource = tblClone;
			cb.DisplayMember = "DisplayName";
			cb.ValueMember = "Id";
			if (selectedId != -1)
			{
				SetStoreComboBoxValue(cb, selectedId);
			}
		}
		/// <summary>
		/// FindStore returns null for a store outside the allowed list; such a store is not cloned
		/// into the list.
		/// </summary>
		public void SetStoreComboBoxValue(ComboBox cb, int selectedId)
		{
			if (selectedId == -1)
			{
				return;
			}
			StoreRow store = FindStore(selectedId);
			if (store != null && !store.Active)
			{
				StoreDataTable table = cb.DataSource as StoreDataTable;
				if (table != null)
				{
					table.AddStoreRow(DictionaryFasade.Clone(store, table));
				}
			}
			cb.SelectedValue = selectedId;
		}
		/// <summary>
		/// Loads the months at both ends of the source and destination ranges, collects the store's
		/// non-deleted corporate and work events that start in the source range, shifts copies by
		/// the same day offset into the destination and inserts them on the server. The flags
		/// CorpEvents and WorkEvents choose which of the two types take part.
		/// </summary>
		public void CopySchedule(int storeId, DateTime sourceDate, DateTime destDate, int days, bool CorpEvents, bool WorkEvents)
		{
			DateTime sourceStart = sourceDate.Date;
			DateTime sourceEnd = sourceStart.AddDays(days);
			DateTime destStart = destDate.Date;
			DateTime destEnd = destStart.AddDays(days);
			LoadSchedule(sourceStart.Year, sourceStart.Month, storeId);
			if (sourceStart.Year != sourceEnd.Year || sourceStart.Month != sourceEnd.Month)
			{
				LoadSchedule(sourceEnd.Year, sourceEnd.Month, storeId);
			}
			LoadSchedule(destStart.Year, destStart.Month, storeId);
			if (destStart.Year != destEnd.Year || destStart.Month != destEnd.Month)
			{
				LoadSchedule(destEnd.Year, destEnd.Month, storeId);
			}
			List<ScheduleEvent> copyList = new List<ScheduleEvent>();
			//find copy list
			foreach (ScheduleEvent ev in Events)
			{
				if (ev.EventType == EventType.CorporateEvent || ev.EventType == EventType.WorkTimeEvent)
				{
					if (!ev.IsDeleted)
					{
						if (ev.EventType == EventType.CorporateEvent && !CorpEvents) continue;
						if (ev.EventType == EventType.WorkTimeEvent && !WorkEvents) continue;
						// Both ends are inclusive: with days = 3 the source covers four calendar
						// days, sourceStart through sourceStart + 3.
						if (ev.Row.StartDate.Date >= sourceStart && ev.Row.StartDate.Date <= sourceEnd && ev.Row.StoreId == storeId)
						{
							ScheduleEvent newEvent = ev.Copy();
							// Each copy keeps its day offset and times of day: an event two days
							// after sourceStart from 09:00 to 17:00 becomes destStart + 2 days,
							// 09:00 to 17:00. The end is placed on the start's shifted day using
							// the end's time of day.
							TimeSpan diff = ev.Row.StartDate.Date - sourceStart;
							newEvent.Row.StartDate = destStart.Date + diff + ev.Row.StartDate.TimeOfDay;
							newEvent.Row.EndDate = destStart.Date + diff + ev.Row.EndDate.TimeOfDay;
							// Id -1 marks the copy as unsaved, so EventsAdd does not hash it yet.
							newEvent.Row.Id = -1; newEvent.Id = -1;
							newEvent.Refresh();
							copyList.Add(newEvent);
						}
					}
				}
			}
			//save copy list
			foreach (ScheduleEvent ev in copyList)
			{
				// The row is sent to the server with Hidden status, then set back to Visible
				// locally with the returned id; Modified stays true, and with a real id the next
				// SaveSchedule sends an update rather than an insert.
				ev.Row.Hidden = (int)VisibilityStatus.Hidden;
				int id = ESServerManager.InsertScheduleEvent(ev.Row);
				ev.Row.Hidden = (int)VisibilityStatus.Visible;
				ev.Row.Id = id;
				ev.Modified = true;

				// EventsAdd lists the copy while ev.Id is still -1; the Id setter then hashes it, so
				// GetEventById finds it.
				EventsAdd(ev);
				ev.Id = id;
			}

		}
		/// <summary>
		/// Loads the month for each store node in the tree; conflicts are reloaded after each store
		/// whose frame was newly fetched, and only when the permission check passes.
		/// </summary>
		public void LoadSchedule4SelectedStores(int year, int month)
		{
			foreach (UltraTreeNode storeNode in employeesTree.Nodes)
			{
				int storeId = (int)storeNode.Tag;
				if (LoadSchedule(year, month, storeId) && DictionaryFasade.CheckPerm("M020A018S001F003"))
				{
					LoadAndAssignConflicts();
				}
			}
		}
		public void LoadSchedule4Employee(Sys_usersRow employee)
		{
			DateTime activeDay = calInfo.ActiveDay.Date;
			LoadSchedule4Employee(employee, activeDay.Year, activeDay.Month);
		}
		/// <summary>
		/// Loads the given month for every store DictionaryFasade links to the employee, looked up
		/// in allStores.
		/// </summary>
		public void LoadSchedule4Employee(Sys_usersRow employee, int year, int month)
		{
			StoreDataTable employeeStores = DictionaryFasade.GetStores4Employee(employee, allStores);
			foreach (StoreRow store in employeeStores)
			{
				LoadSchedule(year, month, store.Id);
			}
		}
		/// <summary>
		/// Returns true only when the frame was fetched now and false when it was already loaded,
		/// which callers use to decide whether to reload conflicts. The frame is recorded after the
		/// merge.
		/// </summary>
		public bool LoadSchedule(int year, int month, int storeId)
		{
			if (IsTimeFrameLoaded(year, month, storeId))
			{
				return false;
			}
			ScheduleTimeFrame t = new ScheduleTimeFrame(year, month, storeId);
			ScheduleEventDataTable eventsLoaded = ESServerManager.GetScheduleTimeFrame(t);
			MergeEvents(eventsLoaded);
			LoadedTimeFrames.Add(t);
			return true;
		}
		/// <summary>
		/// Steps month by month from the first day of startDate's month, so every month up to
		/// endDate's is reached. For example, Jan 31 to Feb 15 loads January and February.
		/// </summary>
		public void LoadSchedule(DateTime startDate, DateTime endDate)
		{
			for (DateTime date = new DateTime(startDate.Year, startDate.Month, 1); date <= endDate; date = date.AddMonths(1))
			{
				foreach (StoreRow store in stores)
				{
					ScheduleTimeFrame t = new ScheduleTimeFrame(date.Year, date.Month, store.Id);
					if (!IsTimeFrameLoaded(t))
					{
						LoadSchedule(t.Year, t.Month, t.StoreId);
					}
				}
			}
		}
		/// <summary>
		/// Conflicts are reloaded even when the month was already loaded, provided the permission
		/// check passes.
		/// </summary>
		public void LoadScheduleAndConflicts(int year, int month, int storeId)
		{
			LoadSchedule(year, month, storeId);
			if (!DictionaryFasade.CheckPerm("M020A018S001F003"))
			{
				return;
			}
			LoadAndAssignConflicts();
		}
		/// <summary>
		/// Refetches without consulting or adding to LoadedTimeFrames; MergeEvents skips ids still
		/// present, so only events missing from Events are added.
		/// </summary>
		public void ReloadTimeFrame(ScheduleTimeFrame t)
		{
			ScheduleEventDataTable eventsLoaded = ESServerManager.GetScheduleTimeFrame(t);
			MergeEvents(eventsLoaded);
		}
		/// <summary>
		/// Deletes go first in their own pass, then inserts for Id -1 and updates for the rest. Ids
		/// returned by the inserts are stored back and Modified is cleared, so a second save does
		/// not insert again.
		/// </summary>
		public void SaveSchedule()
		{
			foreach (ScheduleEvent e in Events)
			{
				if (e.IsDeleted)
				{
					ESServerManager.DeleteScheduleEvent(e.Id);
				}
			}
			foreach (ScheduleEvent e in Events)
			{
				if (e.Modified && !e.IsDeleted)
				{
					if (e.Id == -1)
					{
						int id = ESServerManager.InsertScheduleEvent(e.Row);
						e.Row.Id = id;
						e.Id = id;
					}
					else
					{
						ESServerManager.UpdateScheduleEvent(e.Row);
					}
					e.Modified = false;
				}
			}
		}
		/// <summary>
		/// True as soon as any event is deleted or modified, the same answer as IsScheduleChanged.
		/// </summary>
		public bool HasChanges()
		{
			foreach (ScheduleEvent e in Events)
			{
				if (e.IsDeleted || e.Modified && !e.IsDeleted)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Clears calendar appointments and both event collections, then refetches every recorded
		/// frame, so unsaved local edits are dropped. Conflicts follow when the permission check
		/// passes.
		/// </summary>
		public void ReLoadSchedule()
		{
			calInfo.Appointments.Clear();
			EventsClear();
			foreach (ScheduleTimeFrame t in LoadedTimeFrames)
			{
				ReloadTimeFrame(t);
			}
			if (!DictionaryFasade.CheckPerm("M020A018S001F003"))
			{
				return;
			}
			LoadAndAssignConflicts();
		}

		#endregion

		#region conflicts managment
		/// <summary>
		/// calls loading of conflicts and their mapping with schedule
		/// </summary>
		public void LoadAndAssignConflicts()
		{
			if (!ShowConflicts)
			{
				return;
			}
			LoadConflicts();
			LoadSchedule4Conflicts();
			// Existing conflicts are cleared first so each run starts from none; overtime, event
			// and location conflicts are then added in that order.
			ClearConflicts();
			AssignOvertimeConflicts();
			AssignEventConflicts();
			AssignLocationConflits();
		}

		/// <summary>
		/// Deletes ScheduleEvent (locally and from database)
		/// </summary>
		public void DeleteEvent(ScheduleEvent ev)
		{
			// The server row is deleted first, then the local event is marked and taken out of
			// Events and the hash, so SaveSchedule does not see it again.
			ESServerManager.DeleteScheduleEvent(ev.Id);
			ev.Delete();
			EventsRemove(ev);
		}
		/// <summary>
		/// Mark ScheduleEvent for delete (needs confirmation from user)
		/// </summary>
		public void Mark2Delete(ScheduleEvent ev)
		{
			// The event stays in Events; SaveSchedule's delete pass later sends the delete to the
			// server.
			ev.Delete();
		}
		public void CommitEvent(ScheduleEvent ev, bool value)
		{
			// Stores the public flag as 1 or 0 and marks the event Modified so SaveSchedule
			// updates it.
			ev.Row.isPublic = value ? 1 : 0;
			ev.Modified = true;
		}
		private bool IsTimeFrameLoaded(int year, int month, int storeId)
		{
			// Linear scan of recorded frames comparing year, month and store.
			foreach (ScheduleTimeFrame t in LoadedTimeFrames)
			{
				if (t.Year == year && t.Month == month && t.StoreId == storeId)
				{
					return true;
				}
			}
			return false;
		}
		private bool IsTimeFrameLoaded(ScheduleTimeFrame t)
		{
			return IsTimeFrameLoaded(t.Year, t.Month, t.StoreId);
		}
		public bool IsScheduleChanged()
		{
			foreach (ScheduleEvent e in Events)
			{
				if (e.IsDeleted || e.Modified)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Requests conflicts for one span covering all loaded frames regardless of store: from day
		/// 1 of the earliest month to the day after the last day of the latest month. With no frame
		/// loaded nothing is requested and the previous tables are kept.
		/// </summary>
		public void LoadConflicts()
		{
			if (LoadedTimeFrames.Count == 0)
			{
				return;
			}
			ScheduleTimeFrame minTimeFrame = GetMinTimeFrame();
			ScheduleTimeFrame maxTimeFrame = GetMaxTimeFrame();
			DateTime startDate = new DateTime(minTimeFrame.Year, minTimeFrame.Month, 1);
			// DaysInMonth accounts for month lengths and leap years, giving 29 for February of a
			// leap year.
			DateTime endDate = new DateTime(maxTimeFrame.Year, maxTimeFrame.Month, DateTime.DaysInMonth(maxTimeFrame.Year, maxTimeFrame.Month));
			DataSet conflicts = ESServerManager.GetConflicts(startDate, endDate.AddDays(1));
			EventConflicts = ESServerManager.GetEventConflicts(conflicts);
			OvertimeConflicts = ESServerManager.GetOvertimeConflicts(conflicts);
		}
		/// <summary>
		/// Ranks frames by Year * 100 + Month, so month 12 of year Y (Y*100+12) sorts below month 1
		/// of year Y+1 (Y*100+101). On a tie the earlier frame in the list is kept.
		/// </summary>
		private ScheduleTimeFrame GetMinTimeFrame()
		{
			ScheduleTimeFrame minTimeFrame = new ScheduleTimeFrame();
			if (LoadedTimeFrames.Count == 0)
			{
				return minTimeFrame;
			}
			minTimeFrame = LoadedTimeFrames[0];
			foreach (ScheduleTimeFrame frame in LoadedTimeFrames)
			{
				if ((minTimeFrame.Year * 100) + minTimeFrame.Month > (frame.Year * 100) + frame.Month)
				{
					minTimeFrame = frame;
				}
			}
			return minTimeFrame;
		}
		/// <summary>
		/// Same ranking as GetMinTimeFrame with the comparison reversed; with no frames both return
		/// a default ScheduleTimeFrame.
		/// </summary>
		private ScheduleTimeFrame GetMaxTimeFrame()
		{
			ScheduleTimeFrame maxTimeFrame = new ScheduleTimeFrame();
			if (LoadedTimeFrames.Count == 0)
			{
				return maxTimeFrame;
			}
			maxTimeFrame = LoadedTimeFrames[0];
			foreach (ScheduleTimeFrame frame in LoadedTimeFrames)
			{
				if ((maxTimeFrame.Year * 100) + maxTimeFrame.Month < (frame.Year * 100) + frame.Month)
				{
					maxTimeFrame = frame;
				}
			}
			return maxTimeFrame;
		}

		private void LoadSchedule4Conflicts()
		{
		}
		/// <summary>
		/// For each affected store, loads the month holding the start of the conflict's week and,
		/// when the week runs into a second month, that month too.
		/// </summary>
		private void LoadSchedule4Conflict(OvertimeConflictRow conflict)
		{
			foreach (int storeId in affectedStores)
			{
				int month1, month2;
				if (GetMonthFromWeek(conflict.WeekNum, conflict.Year, out month1, out month2))
				{
					LoadSchedule(conflict.Year, month2, storeId);
				}
				LoadSchedule(conflict.Year, month1, storeId);
			}
		}
		/// <summary>
		/// Walks day by day over a fixed range using the en-US calendar with weeks starting Sunday
		/// under the FirstDay rule, and stops at the first day whose month is neither of the months
		/// GetMonthFromWeek returns for its week.
		/// </summary>
		public void Test_GetMonthFromWeek()
		{
			DateTime date = new DateTime(2010, 1, 1);
			DateTime iterDate = new DateTime(2006, 1, 1);
			while (iterDate < date)
			{
				int week = new CultureInfo("en-US").Calendar.GetWeekOfYear(iterDate, CalendarWeekRule.FirstDay, System.DayOfWeek.Sunday);
				int month1, month2;
				GetMonthFromWeek(week, iterDate.Year, out month1, out month2);
				if (iterDate.Month != month1 && iterDate.Month != month2)
				{
					break;
				}
				iterDate = iterDate.AddDays(1);
			}
		}
		/// <summary>
		/// This method gets months involved in the week
		/// </summary>
		/// <param name="week"> week number for the gregorian calendar</param>
		/// <returns>false if the week is only in one month</returns>
		private bool GetMonthFromWeek(int week, int year, out int month1, out int month2)
		{
			// Week 1 starts on the Sunday on or before January 1: when January 1 is a Friday (5),
			// week 1 starts 5 days earlier, in December, so month1 is 12, month2 is 1 and the
			// result is true. Week 2 then starts 7 - 5 = 2 days after January 1 and ends 8 days
			// after it, both in January, giving false.
			DateTime firstJan = new DateTime(year, 1, 1);
			int firstMon = (week - 1) * 7 - DayOfWeek(firstJan.DayOfWeek);
			firstJan = firstJan.AddDays(firstMon);
			month1 = firstJan.Month;
			month2 = firstJan.AddDays(6).Month;
			return (month1 != month2);
		}
		/// <summary>
		/// Casts the enum to its number, Sunday 0 through Saturday 6.
		/// </summary>
		private int DayOfWeek(DayOfWeek day)
		{
			return (int)day;
		}
		public void ClearConflicts()
		{
			foreach (ScheduleEvent ev in Events)
			{
				ev.ClearConflicts();
			}
		}

		/// <summary>
		/// Flags each work time event whose employee is not among the active employees of, or
		/// available to, its store.
		/// </summary>
		public void AssignLocationConflits()
		{
			foreach (ScheduleEvent ev in Events)
			{
				if (ev.EventType == EventType.WorkTimeEvent && !CheckEmployee4Store(ev.Row.StoreId, ev.Row.EmployeeId))
				{
					ev.AddConflict(ConflictType.LocationConflict, ConflictSubType.NonAvailableLocation);
				}
			}
		}

		public void AssignEventConflicts()
		{
			foreach (EventConflictRow conflict in EventConflicts)
			{
				AssingEventConflict(conflict);
			}
		}
		/// <summary>
		/// Ignores conflicts for events not loaded. StrID is split on commas and every non-blank
		/// piece becomes a conflict with that id, all sharing one subtype; Convert.ToInt32 throws
		/// on a piece that is not a number.
		/// </summary>
		private void AssingEventConflict(EventConflictRow conflict)
		{
			ScheduleEvent ev = GetEventById(conflict.EventId);
			if (ev != null)
			{
				string[] ids = conflict.StrID.Split(',');
				ConflictSubType confSubType = GetConflictSubType(ev, conflict);
				foreach (string id in ids)
				{
					if (!String.IsNullOrWhiteSpace(id))
					{
						ev.AddConflict(ConflictType.EventConflict, confSubType, Convert.ToInt32(id), conflict.StoreId, conflict.EventType);
					}
				}
			}
		}

		/// <summary>
		/// The subtype depends on both sides: work time against work time means several locations;
		/// work time against time off, or a request against work time, means work time with time
		/// off; a request against time off means time off with time off. Corporate and other types
		/// give None.
		/// </summary>
		private ConflictSubType GetConflictSubType(ScheduleEvent ev, EventConflictRow conflict)
		{
			if (ev.EventType == EventType.WorkTimeEvent)
			{
				switch ((EventType)conflict.EventType)
				{
					case EventType.CorporateEvent:
						return ConflictSubType.None;
					case EventType.WorkTimeEvent:
						return ConflictSubType.MultiplyLocations;
					case EventType.PersonalTimeEvent:
					case EventType.SickTimeEvent:
					case EventType.VacationTimeEvent:
						return ConflictSubType.WorkTimeWithTimeOff;
					default:
						return ConflictSubType.None;
				}
			}
			else if (ev.IsRequest)
			{
				switch ((EventType)conflict.EventType)
				{
					case EventType.CorporateEvent:
						return ConflictSubType.None;
					case EventType.WorkTimeEvent:
						return ConflictSubType.WorkTimeWithTimeOff;
					case EventType.PersonalTimeEvent:
					case EventType.SickTimeEvent:
					case EventType.VacationTimeEvent:
						return ConflictSubType.TimeOffWithTimeOff;
					default:
						return ConflictSubType.None;
				}
			}
			return ConflictSubType.None;
		}
		public void AssignOvertimeConflicts()
		{
			foreach (OvertimeConflictRow conflict in OvertimeConflicts)
			{
				AssingOvertimeConflict(conflict);
			}
		}
		/// <summary>
		/// Collects the employee's work time events in the conflict's year and week, sorted by
		/// start, and keeps a running total of minutes. Every event that takes the total above
		/// NormalLimit is flagged, and again above OvertimeLimit: with limits 2400 and 2700 and six
		/// 480-minute shifts, the fifth reaches 2400 and gets none, the sixth reaches 2880 and gets
		/// both.
		/// </summary>
		public void AssingOvertimeConflict(OvertimeConflictRow conflict)
		{
			List<ScheduleEvent> conflEvents = new List<ScheduleEvent>();
			int weeksMinutes;
			foreach (ScheduleEvent ev in Events)
			{
				if (ev.EventType == EventType.WorkTimeEvent &&
					ev.StartDateYear == conflict.Year &&
					ev.StartDateWeek == conflict.WeekNum &&
					ev.Row.EmployeeId == conflict.EmployeeId)
				{
					InsertConflictEvent(conflEvents, ev);
				}
			}
			weeksMinutes = 0;
			foreach (ScheduleEvent ev in conflEvents)
			{
				weeksMinutes += ev.DurationMinutes;
				if (weeksMinutes > conflict.NormalLimit)
				{
					ev.AddConflict(ConflictType.OvertimeConflict, ConflictSubType.OvertimeNormalHours);
				}
				if (weeksMinutes > conflict.OvertimeLimit)
				{
					ev.AddConflict(ConflictType.OvertimeConflict, ConflictSubType.OvertimeOvertimeHours);
				}
			}
		}
		/// <summary>
		/// Insertion into an already sorted list: the event goes before the first one starting
		/// later, so events with equal start times keep arrival order.
		/// </summary>
		void InsertConflictEvent(List<ScheduleEvent> conflEvents, ScheduleEvent newEvent)
		{
			int i = 0;
			foreach (ScheduleEvent ev in conflEvents)
			{
				if (ev.Row.StartDate > newEvent.Row.StartDate)
				{
					conflEvents.Insert(i, newEvent);
					return;
				}
				i++;
			}
			conflEvents.Insert(i, newEvent);
		}
		#endregion

		#region manipulation with events
		/// <summary>
		/// Creates the row, wraps it with the non-pending appearance for the type and adds it to
		/// Events through EventsAdd.
		/// </summary>
		public ScheduleEvent GreateNewScheduleEvent(EventType evType)
		{
			ScheduleEventRow row = CreateNewEventRow(evType);
			ScheduleEvent newScheduleEvent = new ScheduleEvent(this, row, appConfig.GetAppearance(evType, false));
			EventsAdd(newScheduleEvent);
			return newScheduleEvent;
		}
		/// <summary>
		/// Start and end are both today plus WorkDayStart, so the event has zero length until
		/// edited; the current user fills all three user fields and the row starts Hidden. It is
		/// added to EventsDataTable so CancelEvent can take it out again.
		/// </summary>
		public ScheduleEventRow CreateNewEventRow(EventType evType)
		{
			ScheduleEventRow row = EventsDataTable.NewScheduleEventRow();
			int currentUser = DictionaryFasade.CurrentUserId;
			row.StartDate = DateTime.Now.Date + WorkDayStart;
			row.EndDate = DateTime.Now.Date + WorkDayStart;
			row.StatusUpdateDate = DateTime.Now.Date;
			row.LastUpdateDate = DateTime.Now.Date;
			row.CreateDate = DateTime.Now.Date;
			row.ManagerNote = "";
			row.EmployeeNote = "";
			row.CreatedUserId = currentUser;
			row.LastUpdateUserId = currentUser;
			row.StatusUpdateUserId = currentUser;
			row.RequestStatus = (int)RequestStatus.NoRequest;
			row.isActive = (int)ActiveStatus.Active;
			row.isAllDayEvent = (int)AllDayEventStatus.NotAllDay;
			row.EventType = (int)evType;
			row.Hidden = (int)VisibilityStatus.Hidden;//Hidden = true
			EventsDataTable.Rows.Add(row);
			return row;
		}
		public void CancelEvent(ScheduleEvent ev)
		{
			// Removes the row from EventsDataTable, then drops the event from Events and the hash.
			EventsDataTable.Rows.Remove(ev.Row);
			EventsRemove(ev);
		}
		/// <summary>
		/// The clone gets Id -1, so it is treated as new and is not hashed until it is saved.
		/// </summary>
		public ScheduleEvent Duplicate(ScheduleEvent ev)
		{
			// The row is cloned into EventsDataTable, and the appearance uses the non-pending
			// variant for the source's event type.
			ScheduleEventRow row = DictionaryFasade.Clone(ev.Row, EventsDataTable);
			row.Id = -1;
			ScheduleEvent newScheduleEvent = new ScheduleEvent(this, row, appConfig.GetAppearance(ev.EventType, false));
			newScheduleEvent.Id = -1;
			EventsAdd(newScheduleEvent);
			return newScheduleEvent;
		}
		#endregion

		#region managment of ultragrids (tables)

		/// <summary>
		/// Shared by all instances and grids: each Format method resets it to 0 and each Create
		/// column call takes the next value, so columns appear in the order they are created.
		/// </summary>
		static int currentColumnPosition = 0;
		/// <summary>
		/// Reuses an existing column with the key or adds one to band 0, then formats it as a
		/// left-aligned string at the next position.
		/// </summary>
		public static UltraGridColumn CreateNameColumn(UltraGridBase grid, string fieldName, string caption)
		{
			UltraGridColumn column = UltraGridHelper.GetColumnByKey(grid, fieldName);
			if (column == null)
				column = grid.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);

			UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.String, HAlign.Left,
								   currentColumnPosition++, 100);

			column.Header.Appearance.TextHAlign = HAlign.Center; UltraGridHelper.SetColumnVisible(column, true);
			column.MinWidth = 100;
			column.MaxLength = 200;
			return column;
		}

		public static UltraGridColumn CreateDistrictColumn(UltraGridBase grid, string fieldName, string caption)
		{
			UltraGridColumn column = UltraGridHelper.GetColumnByKey(grid, fieldName);
			if (column == null)
				column = grid.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);

			UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.String, HAlign.Left,
								   currentColumnPosition++, 100);

			column.Header.Appearance.TextHAlign = HAlign.Center;
			UltraGridHelper.SetColumnVisible(column, true);
			column.MinWidth = 50;
			column.Width = 70;
			return column;
		}

		/// <summary>
		/// Boolean column held at width 30 by equal minimum and maximum widths.
		/// </summary>
		public static UltraGridColumn CreateCheckColumn(UltraGridBase grid, string fieldName, string caption)
		{
			UltraGridColumn column = UltraGridHelper.GetColumnByKey(grid, fieldName);
			if (column == null)
				column = grid.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);

			UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.Bool, HAlign.Left,
								   currentColumnPosition++, 20);
			UltraGridHelper.SetColumnVisible(column, true);
			column.MaxWidth = 30;
			column.MinWidth = 30;
			column.Header.Appearance.TextHAlign = HAlign.Center;

			return column;
		}

		public static UltraGridColumn CreateConflictSubTypeColumn(UltraGridBase grid, string fieldName, string caption)
		{
			UltraGridColumn column = UltraGridHelper.GetColumnByKey(grid, fieldName);
			if (column == null)
				column = grid.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);

			UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.String, HAlign.Left,
								   currentColumnPosition++, 100);

			column.Header.Appearance.TextHAlign = HAlign.Center;
			UltraGridHelper.SetColumnVisible(column, true);
			column.MinWidth = 50;
			column.Width = 70;
			return column;
		}

		public static UltraGridColumn CreateStoreColumn(UltraGridBase grid, string fieldName, string caption)
		{
			UltraGridColumn column = UltraGridHelper.GetColumnByKey(grid, fieldName);
			if (column == null)
				column = grid.DisplayLayout.Bands[0].Columns.Add(fieldName, caption);

			UltraGridHelper.FormatColumn(column, caption, true, ColumnFormat.String, HAlign.Left,
								   currentColumnPosition++, 100);

			column.Header.Appearance.TextHAlign = HAlign.Center;
			UltraGridHelper.SetColumnVisible(column, true);
			column.MinWidth = 50;
			column.Width = 70;
			return column;
		}

		/// <summary>
		/// Hides every column, then shows and orders only the check box, the read-only store name
		/// and the read-only district, whose ids display as names through a value list.
		/// </summary>
		public void FormatStoreGrid(UltraGrid grid)
		{
			currentColumnPosition = 0;
			UltraGridHelper.SetGridStyle(grid);
			grid.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
			grid.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
			grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
			grid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
			grid.UpdateMode = UpdateMode.OnCellChange;
			UltraGridHelper.HideAllColumns(grid);
			CreateCheckColumn(grid, "Check", "!");
			UltraGridHelper.SetColumnEditable(CreateNameColumn(grid, "DisplayName", Resources.StoreWord), false);
			UltraGridColumn colDistrict = CreateDistrictColumn(grid, "ParentId", Resources.DistrictWord);
			UltraGridHelper.SetColumnEditable(colDistrict, false);
			SetDistrictValueList(colDistrict, grid, false);
		}

		/// <summary>
		/// Same layout steps as the store grid plus a filter row over all rows; the home store
		/// column shows names through the store value list with a blank entry.
		/// </summary>
		public void FormatEmployeeGrid(UltraGrid grid)
		{
			currentColumnPosition = 0;
			UltraGridHelper.SetGridStyle(grid);
			grid.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
			grid.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
			grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
			grid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
			grid.UpdateMode = UpdateMode.OnCellChange;
			grid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
			grid.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
			grid.DisplayLayout.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
			UltraGridHelper.HideAllColumns(grid);
			CreateCheckColumn(grid, "Check", "!");
			UltraGridHelper.SetColumnEditable(CreateNameColumn(grid, "fullname", Resources.EmployeeWord), false);
			UltraGridColumn colStore = CreateStoreColumn(grid, "home_Store_ID", Resources.HomeStoreWords);
			UltraGridHelper.SetColumnEditable(colStore, false);
			SetStoreValueList(colStore, grid, true);
		}
		/// <summary>
		/// The value list is created once per layout and reused, so addEmptyItem only matters on
		/// the call that creates it. Only stores whose LocationTypeId is 3 are listed.
		/// </summary>
		private void SetDistrictValueList(UltraGridColumn column, UltraGridBase grid, bool addEmptyItem)
		{
			if (!column.Band.Layout.ValueLists.Exists(DISTRICT__VALUE_LIST_KEY))
			{
				ValueList valueList = column.Band.Layout.ValueLists.Add(DISTRICT__VALUE_LIST_KEY);
				if (addEmptyItem)
				{
					valueList.ValueListItems.Add(-1, Resources.EntryDistrictWords);
				}
				foreach (StoreRow store in allStores)
				{
					if (store.LocationTypeId == 3) //es_districts
					{
						valueList.ValueListItems.Add(store.Id, store.DisplayName);
					}
				}
			}
			UltraGridHelper.SetColumnValueList(grid, column, DISTRICT__VALUE_LIST_KEY, ValueListType.Combobox);
		}
		/// <summary>
		/// Rows are selected whole on click and show the conflict subtype, the reference id and the
		/// store, all read-only.
		/// </summary>
		public void FormatConflictGrid(UltraGrid grid)
		{
			currentColumnPosition = 0;
			UltraGridHelper.SetGridStyle(grid);
			grid.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
			grid.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
			grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
			grid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
			grid.UpdateMode = UpdateMode.OnCellChange;
			grid.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.Default;
			grid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
			grid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

			UltraGridHelper.HideAllColumns(grid);
			UltraGridColumn colEvent = CreateConflictSubTypeColumn(grid, "ConflictSubType", Resources.InConflictWithWords);
			UltraGridHelper.SetColumnEditable(colEvent, false);
			SetConflictSubTypeValueList(colEvent, grid, false);
			UltraGridHelper.SetColumnEditable(CreateNameColumn(grid, "Id", Resources.ReferenceWord), false);

			UltraGridColumn colStore = CreateStoreColumn(grid, "EventStoreId", Resources.InStoreWords);
			UltraGridHelper.SetColumnEditable(colStore, false);
			SetStoreValueList(colStore, grid, true);
		}

		/// <summary>
		/// Conflict entries use the sum of the ConflictType and ConflictSubType values as key,
		/// while event entries use the raw EventType value, so a cell shows text only when its
		/// value equals one of these keys. GetConflictText ignores the event type argument for
		/// overtime and location conflicts.
		/// </summary>
		private void SetConflictSubTypeValueList(UltraGridColumn column, UltraGridBase grid, bool addEmptyItem)
		{
			if (!column.Band.Layout.ValueLists.Exists(CONFLICT_SUB_TYPE__VALUE_LIST_KEY))
			{
				ValueList valueList = column.Band.Layout.ValueLists.Add(CONFLICT_SUB_TYPE__VALUE_LIST_KEY);
				if (addEmptyItem)
				{
					valueList.ValueListItems.Add(-1, Resources.SelectConflictTypeWords);
				}
				//Conflicts
				valueList.ValueListItems.Add(
					(int)(ConflictType.LocationConflict + (int)ConflictSubType.NonAvailableLocation),
					GetConflictText(ConflictType.LocationConflict, ConflictSubType.NonAvailableLocation, EventType.HolidayEvent));

				valueList.ValueListItems.Add(
					(int)(ConflictType.OvertimeConflict + (int)ConflictSubType.OvertimeNormalHours),
					GetConflictText(ConflictType.OvertimeConflict, ConflictSubType.OvertimeNormalHours, EventType.HolidayEvent));

				valueList.ValueListItems.Add(
					(int)(ConflictType.OvertimeConflict + (int)ConflictSubType.OvertimeOvertimeHours),
					GetConflictText(ConflictType.OvertimeConflict, ConflictSubType.OvertimeOvertimeHours, EventType.HolidayEvent));

				//Event Types
				valueList.ValueListItems.Add((int)EventType.CorporateEvent, GetEventTypeText(EventType.CorporateEvent));
				valueList.ValueListItems.Add((int)EventType.HolidayEvent, GetEventTypeText(EventType.HolidayEvent));
				valueList.ValueListItems.Add((int)EventType.PersonalTimeEvent, GetEventTypeText(EventType.PersonalTimeEvent));
				valueList.ValueListItems.Add((int)EventType.SickTimeEvent, GetEventTypeText(EventType.SickTimeEvent));
				valueList.ValueListItems.Add((int)EventType.VacationTimeEvent, GetEventTypeText(EventType.VacationTimeEvent));
				valueList.ValueListItems.Add((int)EventType.WorkTimeEvent, GetEventTypeText(EventType.WorkTimeEvent));
			}
			UltraGridHelper.SetColumnValueList(grid, column, CONFLICT_SUB_TYPE__VALUE_LIST_KEY, ValueListType.Combobox);
		}
		/// <summary>
		/// Lists every store from allStores, with a blank entry at -1 when addEmptyItem is set on
		/// the call that creates the list.
		/// </summary>
		private void SetStoreValueList(UltraGridColumn column, UltraGridBase grid, bool addEmptyItem)
		{
			if (!column.Band.Layout.ValueLists.Exists(STORE__VALUE_LIST_KEY))
			{
				ValueList valueList = column.Band.Layout.ValueLists.Add(STORE__VALUE_LIST_KEY);
				if (addEmptyItem)
				{
					valueList.ValueListItems.Add(-1, " ");
				}
				foreach (StoreRow store in allStores)
				{
					valueList.ValueListItems.Add(store.Id, store.DisplayName);
				}
			}
			UltraGridHelper.SetColumnValueList(grid, column, STORE__VALUE_LIST_KEY, ValueListType.Combobox);
		}
		#endregion

		/// <summary>
		/// Empty string for statuses other than approved, declined and pending.
		/// </summary>
		public string GetRequestStatusText(RequestStatus status)
		{
			if (status == RequestStatus.Approved)
			{
				return Resources.ApprovedWord;
			}
			if (status == RequestStatus.Declined)
			{
				return Resources.DeclinedWord;
			}
			if (status == RequestStatus.Pending)
			{
				return Resources.PendingWord;
			}
			return "";
		}

		/// <summary>
		/// Overtime and location conflicts take their text from the subtype, empty when unmatched;
		/// event conflicts from the other event's type; any other conflict type gives N/A.
		/// </summary>
		public string GetConflictText(ConflictType conflType, ConflictSubType confSubType, EventType eventType)
		{
			if (conflType == ConflictType.OvertimeConflict || conflType == ConflictType.LocationConflict)
			{
				switch (confSubType)
				{
					case ConflictSubType.OvertimeNormalHours:
						return Resources.EmployeeNormalHoursWords;
					case ConflictSubType.OvertimeOvertimeHours:
						return Resources.EmployeeOvertimeHoursWords;
					case ConflictSubType.NonAvailableLocation:
						return Resources.NonAvailableStoreWords;
					default:
						return "";
				}
			}
			else if (conflType == ConflictType.EventConflict)
			{
				return GetEventTypeText(eventType);
			}
			return "N/A";
		}

		public string GetEventTypeText(EventType eventType)
		{
			switch (eventType)
			{
				case EventType.CorporateEvent:
					return Resources.CorporateEventWords;
				case EventType.HolidayEvent:
					return Resources.HolidayEventWord;
				case EventType.PersonalTimeEvent:
					return Resources.PersonalTimeEventWords;
				case EventType.SickTimeEvent:
					return Resources.SickTimeEventWords;
				case EventType.VacationTimeEvent:
					return Resources.VacationTimeEventWords;
				case EventType.WorkTimeEvent:
					return Resources.WorkTimeEventWords;
				default:
					return "";
			}
		}

		#region child form managment
		/// <summary>
		/// Forms opened through ShowForm; CloseChildForms walks it to close them together.
		/// </summary>
		private List<Form> childForms;

		public void RegisterChildForm(Form form)
		{
			childForms.Add(form);
		}
		/// <summary>
		/// Returns false when the form was not registered.
		/// </summary>
		public bool UnRegisterChildForm(Form form)
		{
			if (childForms.Contains(form))
			{
				childForms.Remove(form);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Opens the form in the MDI parent of the tree's form and registers it before showing it.
		/// </summary>
		public void ShowForm(Form form)
		{
			form.MdiParent = employeesTree.FindForm().MdiParent;
			RegisterChildForm(form);
			form.Show();
		}

		/// <summary>
		/// Checks for changes in child form. If there are changes - it asks for confirmation on closing a form
		/// </summary>
		/// <returns>True - if all child forms closed. False - if at least one form not closed</returns>
		public bool CloseChildForms()
		{
			// Iterates over a copy so childForms can change while forms close. Stops at the first
			// form that refuses to close; forms closed before it are still unregistered, and forms
			// not implementing IScheduleChildForm are skipped and stay registered.
			List<Form> forms2Unregister = new List<Form>();
			bool result = true;
			List<Form> childFormsClone = new List<Form>();
			childFormsClone.AddRange(childForms);
			foreach (Form f in childFormsClone)
			{
				IScheduleChildForm sf = f as IScheduleChildForm;
				if (sf != null)
				{
					if (sf.TryClose())
					{
						forms2Unregister.Add(f);
					}
					else
					{
						result = false;
						break;
					}
				}
			}
			foreach (Form f in forms2Unregister)
			{
				UnRegisterChildForm(f);
			}
			return result;
		}
		#endregion

		#region manage Hashtable for faster finding ScheduleEvents by id
		/// <summary>
		/// Events with Id -1 join the list but not the hash until they receive an id.
		/// </summary>
		public void EventsAdd(ScheduleEvent ev)
		{
			if (ev.Id != -1)
			{
				HashEventIds.Add(ev.Id, ev);
			}
			Events.Add(ev);
		}

		public void EventsRemove(ScheduleEvent ev)
		{
			// Hashtable.Remove on a missing key does nothing, so unsaved events with Id -1 are
			// removed from the list without error.
			HashEventIds.Remove(ev.Id);
			Events.Remove(ev);
		}
		public void EventsClear()
		{
			HashEventIds.Clear();
			Events.Clear();
		}

		/// <summary>
		/// EventsRemoveHash and EventsAddToHash re-key an event whose Id changes without touching
		/// the list; -1 is never hashed.
		/// </summary>
		public void EventsRemoveHash(ScheduleEvent ev)
		{
			if (ev.Id != -1)
			{
				HashEventIds.Remove(ev.Id);
			}
		}
		public void EventsAddToHash(ScheduleEvent ev)
		{
			if (ev.Id != -1)
			{
				HashEventIds.Add(ev.Id, ev);
			}
		}
		/// <summary>
		/// The Hashtable indexer gives null for an unknown id, so callers test the result for null.
		/// </summary>
		public ScheduleEvent GetEventById(int id)
		{
			return (ScheduleEvent)HashEventIds[id];
		}
		#endregion
	}
}
