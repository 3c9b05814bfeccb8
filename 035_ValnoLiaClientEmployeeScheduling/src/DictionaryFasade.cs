/*
 * Provides the static helpers the scheduling client shares: permission signatures checked against
 * the wireless client, the module's activation setting, message boxes, and typed StoreDataTable
 * and Sys_usersDataTable tables built from location and user lists. The Get*Stores methods and
 * GetAllEmployees/GetActiveEmployees load full lists from DictionarySource. The per-store filters
 * then narrow a table that is already loaded, copying each match through a Clone overload into a
 * new table, so the source table is left unchanged. Store membership is tested on comma-separated
 * id strings, with both sides wrapped in commas so that one id never matches inside another.
 */
using MelreVex.Wireless.Client;

using static ValnoLia.EmployeeScheduling.Contract.Schedule;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Documents.UI;
using MelreVex.Wireless.Business;
using wscommon;

using ValnoLia.Client.EmployeeScheduling.Properties;

namespace ValnoLia.Client.EmployeeScheduling
{
	public static class DictionaryFasade
	{
		/*
		* Check of Permission	
		*/
		public const string Permission_Login2Store								= "M001"; //"Login to Store";
		public const string Permission_TimeOffManager							= "M020A016";
		public const string Permission_ViewTimeOffRequests						= "M020A016";

		public const string Permission_CreateTimeOffRequests					= "M020A016S001F002";
		public const string Permission_EditTimeOffRequests						= "M020A016S001F003";
		public const string Permission_ChangeTimeOffRequestsStatus				= "M020A016S001F004";
		public const string Permission_DeleteTimeOffRequests					= "M020A016S001F005";

		public const string Permission_MyTimeOffManager							= "M020A017"; // "My Time Off Requests"
		public const string Permission_ViewMyTimeOffRequests					= "M020A017"; // "View My Time Off Requests"

		public const string Permission_CreateMyTimeOffRequests					= "M020A017S001F002"; // "Create Time Off Requests"
		public const string Permission_EditMyTimeOffRequests					= "M020A017S001F003"; // "Modify Time Off Requests"
		public const string Permission_DeleteMyTimeOffRequests					= "M020A017S001F004"; // "Delete Time Off Requests"

		public const string Permission_ScheduleManager							= "M020A018"; // "Schedule Manager"

		public const string Permission_View_RequestedTimeOff					= "M020A018S001F001"; // "View Requested Time Off Requests"
		public const string Permission_View_Uncommitted							= "M020A018S001F002"; // "View Uncommitted Time Off Requests"
		public const string Permission_View_Conflict							= "M020A018S001F003"; // "View Schedule Conflicts"

		public const string Permission_Add_CorporateEvent						= "M020A018S001F004"; // "Add Corporate Events"
		public const string Permission_Add_WorkTimeEvent						= "M020A018S001F005"; // "Add Work Time Events"

		public const string Permission_Modify_CorporateEvent					= "M020A018S001F006"; //"Modify Corporate Events"
		public const string Permission_Modify_WorkTimeEvent						= "M020A018S001F007"; //"Modify Work Time Events"

		public const string Permission_Delete_CorporateEvent					= "M020A018S001F008"; //"Delete Corporate Events"
		public const string Permission_Delete_WorkTimeEvent						= "M020A018S001F009"; //"Delete Work Time Events"

		public const string Permission_Copy_Schedule							= "M020A018S001F010"; //"Copy Schedule"
		public const string Permission_Print_Schedule							= "M020A018S001F011"; //"Print Schedule"

		public const string Permission_MySchedule								= "M020A019"; // "My Schedule"

		/// <summary>
		/// Only Accessible.Yes gives true; every other access level the application client reports
		/// counts as denied.
		/// </summary>
		public static bool CheckPerm(string signature)
		{
			return WirelessClient.ApplicationClient.ItemPermission(signature) == Accessible.Yes;
		}

		#region workspace config

		/// <summary>
		/// The parameter is read with an "as string" cast, so a missing or non-string value is null
		/// and gives Active. Otherwise the text is compared in lower case, so "Inactive" and
		/// "INACTIVE" both match; any unrecognised text also falls back to Active.
		/// </summary>
		public static ModuleActivation GetModuleActivation()
		{
			string act = WorkspaceCore.GetConfigurationParameter("EmployeeScheduling.Activation") as string;
			if (act == null)
				return ModuleActivation.Active;

			if (act.ToLower() == "active")
				return ModuleActivation.Active;
			if (act.ToLower() == "inactive")
				return ModuleActivation.Inactive;
			if (act.ToLower() == "disabled")
				return ModuleActivation.Disabled;
			
			return ModuleActivation.Active;
		}

		#endregion


		#region Get event reference number

		/// <summary>
		/// The id -1 gives the NewItemWords resource text instead of a number; any other id is
		/// returned as its decimal text, e.g. 57 gives "57".
		/// </summary>
		public static string GetReferenceNumber(EventType evType, int id)
		{
			if (id == -1) {
				return Resources.NewItemWords;
			}

			return id.ToString();
		}

		#endregion



		#region show messages

		/// <summary>
		/// The box has only an OK button and uses the WarningWord resource as its caption.
		/// </summary>
		public static void Warn(string message)
		{
			System.Windows.Forms.MessageBox.Show(message, Resources.WarningWord);
		}

		public static void Warn(ResourceMessage messageId)
		{
			System.Windows.Forms.MessageBox.Show(ResManager.GetString(messageId), Resources.WarningWord);
		}

		/// <summary>
		/// Returns true only when the user presses OK; Cancel or closing the box gives false.
		/// </summary>
		public static bool ShowWarning(string message)
		{
			return System.Windows.Forms.MessageBox.Show(message, Resources.WarningWord, System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK;
		}

		public static bool ShowWarning(ResourceMessage messageId)
		{
			return System.Windows.Forms.MessageBox.Show(ResManager.GetString(messageId), Resources.WarningWord, System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK;
		}

		public static System.Windows.Forms.DialogResult ShowYesNoCancel(string message)
		{
			return System.Windows.Forms.MessageBox.Show(message, Resources.WarningWord, System.Windows.Forms.MessageBoxButtons.YesNoCancel);
		}

		/// <summary>
		/// Unlike the string overload, this one turns every "&lt;NL&gt;" marker in the resource
		/// text into Environment.NewLine before showing it.
		/// </summary>
		public static System.Windows.Forms.DialogResult ShowYesNoCancel(ResourceMessage messageId)
		{
			return System.Windows.Forms.MessageBox.Show(ResManager.GetString(messageId).Replace("<NL>", System.Environment.NewLine), Resources.WarningWord, System.Windows.Forms.MessageBoxButtons.YesNoCancel);
		}
		#endregion


		#region AR - dictionaries

		public static int CurrentUserId
		{
			get
			{
				return WorkspaceCore.GetCurrentLoginedUserID();
			}
		}

		/// <summary>
		/// DBNull becomes an empty string. Any other value is cast directly, so a non-string value
		/// throws InvalidCastException and a plain null passes through as null.
		/// </summary>
		public static string DBStr(object value)
		{
			if (value != System.DBNull.Value) return (string)value;
			return "";
		}
	
		/// <summary>
		/// DBNull becomes -1. Any other value is unboxed as int, so a null or a non-int value
		/// throws.
		/// </summary>
		public static int DBInt(object value)
		{
			if (value != System.DBNull.Value) return (int)value;
			return -1;
		}
		
		/// <summary>
		/// Keeps only locations that are active and whose LocationTypeID is 4. Every row gets
		/// Guid.Empty as text in its second column.
		/// </summary>
		public static StoreDataTable GetStores()
		{
			LocationItem[] locations = DictionarySource.GetLocationList();
			StoreDataTable res = new StoreDataTable();
			foreach (LocationItem l in locations)
			{
				if (l.Active && l.LocationTypeID == 4)
				{
					res.AddStoreRow(l.ID, System.Guid.Empty.ToString(), l.LocationTypeID, l.DisplayName, l.LocationName,
						l.Active, l.ParentID);
				}
			}
			return res;
		}

		/// <summary>
		/// Adds every location, whatever its type or Active state.
		/// </summary>
		public static StoreDataTable GetAllStores()
		{
			LocationItem[] locations = DictionarySource.GetLocationList();
			StoreDataTable res = new StoreDataTable();
			foreach (LocationItem l in locations)
			{
				res.AddStoreRow(l.ID, System.Guid.Empty.ToString(), l.LocationTypeID, l.DisplayName, l.LocationName,
					l.Active, l.ParentID);
			}
			return res;
		}

		/// <summary>
		/// Keeps type-4 locations whose id is in the login-to-store allowed list, whether or not
		/// they are active.
		/// </summary>
		public static StoreDataTable GetAllowedStores()
		{
			// Wrapping the list in commas lets each id be matched as a whole item: "3,12" becomes
			// ",3,12,", which contains ",12," but not ",2,".
			string sAllowedStores = "," + DictionarySource.GetAllowedStores(Permission_Login2Store) + ",";

			LocationItem[] locations = DictionarySource.GetLocationList();
			StoreDataTable res = new StoreDataTable();
			foreach (LocationItem l in locations)
			{
				string sSearch = "," + l.ID.ToString() + ",";
				if (sAllowedStores.IndexOf(sSearch) != -1 && l.LocationTypeID == 4)
				{
					res.AddStoreRow(l.ID, System.Guid.Empty.ToString(), l.LocationTypeID, l.DisplayName, l.LocationName,
						l.Active, l.ParentID);
				}
			}
			return res;
		}

		/// <summary>
		/// Same as GetAllowedStores, but inactive locations are also dropped.
		/// </summary>
		public static StoreDataTable GetActiveAllowedStores()
		{
			string sAllowedStores = "," + DictionarySource.GetAllowedStores(Permission_Login2Store) + ",";

			LocationItem[] locations = DictionarySource.GetLocationList();
			StoreDataTable res = new StoreDataTable();
			foreach (LocationItem l in locations)
			{
				string sSearch = "," + l.ID.ToString() + ",";
				if (sAllowedStores.IndexOf(sSearch) != -1 && l.Active && l.LocationTypeID == 4)
				{
					res.AddStoreRow(l.ID, System.Guid.Empty.ToString(), l.LocationTypeID, l.DisplayName, l.LocationName,
						l.Active, l.ParentID);
				}
			}
			return res;
		}


		public static Sys_usersDataTable GetAllEmployees()
		{
			return GetEmployees(false);
		}

		public static Sys_usersDataTable GetActiveEmployees()
		{
			return GetEmployees(true);
		}

		/// <summary>
		/// Builds rows from the user list. With onlyActive false, inactive users are kept as well.
		/// </summary>
		private static Sys_usersDataTable GetEmployees(bool onlyActive)
		{
			BusinessBase.FLCollection list = DictionarySource.GetSysUserList();
			Sys_usersDataTable res = new Sys_usersDataTable();
			for (int i = 0; i < list.Count; i++)
			{
				BusinessBase.Entity person = list[i];
				// Users whose ID is zero or negative are skipped.
				if ((int)person.GetValue("ID") > 0)
				{
					if (!onlyActive || (bool)person.GetValue("Active"))
					{
						string name = (string)person.GetValue("FullName");
						// An empty FullName falls back to the username, so every row has some
						// display name.
						if (name.Length == 0) name = (string)person.GetValue("username");

						// A DBNull HomeStore becomes 0, while a DBNull default_store_id becomes -1
						// through DBInt, so the two "no store" markers differ.
						int homeStore = 0;
						if (person.GetValue("HomeStore") != System.DBNull.Value)
							homeStore = (int)person.GetValue("HomeStore");

						object role = person.GetValue("Role");

						res.AddSys_usersRow((string)person.GetValue("username"),
							name,
							(int)person.GetValue("ID"),
							System.Guid.Empty.ToString(),
							(role == null) ? string.Empty : role.ToString(),
							(int)person.GetValue("EmploymentStatus"),
							(int)person.GetValue("NormalHours"),
							(int)person.GetValue("OvertimeHours"),
							(int)person.GetValue("AdditionalHours"),
							(int)person.GetValue("VocationDays"),
							(int)person.GetValue("VocationDaysPaid"),
							(int)person.GetValue("SickDays"),
							(int)person.GetValue("SickDaysPaid"),
							(int)person.GetValue("PersonalDays"),
							(int)person.GetValue("PersonalDaysPaid"),
							0,
							(decimal)person.GetValue("RegularRate"),
							(decimal)person.GetValue("OvertimeRate"),
							DBInt(person.GetValue("default_store_id")),
							DBStr(person.GetValue("AvailableStores")),
							homeStore,
							(bool)person.GetValue("Active")
							);
					}
				}
			}
			return res;
		}

		/// <summary>
		/// Keeps the employees whose home store is storeid. Matches are copied into a new table, so
		/// a row never ends up in two tables.
		/// </summary>
		public static Sys_usersDataTable GetStoreEmployees(int storeid, Sys_usersDataTable employees)
		{
			Sys_usersDataTable employeesList = new Sys_usersDataTable();

			foreach (Sys_usersRow employee in employees)
			{
				if(employee.home_Store_ID == storeid)
					employeesList.AddSys_usersRow(Clone(employee, employeesList));
			}
			return employeesList;
		}

		/// <summary>
		/// Creates a detached row of destTable and copies each column of the source row's table by
		/// name. destTable must have every one of those columns, or the indexer throws. The
		/// returned row is not yet added; the caller must add it.
		/// </summary>
		public static StoreRow Clone(StoreRow row, StoreDataTable destTable)
		{
			StoreRow result = destTable.NewStoreRow();

			foreach (System.Data.DataColumn cl in row.Table.Columns)
			{
				result[cl.ColumnName] = row[cl.ColumnName];
			}

			return result;
		}


		/// <summary>
		/// Same column-by-name copy as the StoreRow overload; the row is returned detached.
		/// </summary>
		public static Sys_usersRow Clone(Sys_usersRow row, Sys_usersDataTable destTable)
		{
			Sys_usersRow result = destTable.NewSys_usersRow();

			foreach (System.Data.DataColumn cl in row.Table.Columns)
			{
				result[cl.ColumnName] = row[cl.ColumnName];
			}

			return result;
		}

		/// <summary>
		/// Same column-by-name copy, used by ESServerManager so that a copy is sent to the server
		/// and the caller's row stays in its own table.
		/// </summary>
		public static ValnoLia.EmployeeScheduling.Contract.SEventSchema.ScheduleEventRow Clone(ValnoLia.EmployeeScheduling.Contract.SEventSchema.ScheduleEventRow row, 
			ValnoLia.EmployeeScheduling.Contract.SEventSchema.ScheduleEventDataTable destTable)
		{
			ValnoLia.EmployeeScheduling.Contract.SEventSchema.ScheduleEventRow result = destTable.NewScheduleEventRow();

			foreach (System.Data.DataColumn cl in row.Table.Columns)
			{
				result[cl.ColumnName] = row[cl.ColumnName];
			}

			return result;
		}
		/// <summary>
		/// Same column-by-name copy for report schedule rows.
		/// </summary>
		public static ValnoLia.EmployeeScheduling.Contract.EventReportSchema.ScheduleDataRow Clone(ValnoLia.EmployeeScheduling.Contract.EventReportSchema.ScheduleDataRow row, 
			ValnoLia.EmployeeScheduling.Contract.EventReportSchema.ScheduleDataDataTable destTable)
		{
			ValnoLia.EmployeeScheduling.Contract.EventReportSchema.ScheduleDataRow result = destTable.NewScheduleDataRow();

			foreach (System.Data.DataColumn cl in row.Table.Columns)
			{
				result[cl.ColumnName] = row[cl.ColumnName];
			}

			return result;
		}



		/// <summary>
		/// Keeps employees based at another store who list storeid in AvailableStores. For storeid
		/// 12 and AvailableStores "3,12", ",3,12," contains ",12,", so the employee is kept;
		/// "3,112" would not match.
		/// </summary>
		public static Sys_usersDataTable GetAvailableEmployees(int storeid, Sys_usersDataTable employees)
		{
			Sys_usersDataTable employeesList = new Sys_usersDataTable();
			string sSearchValue = "," + storeid.ToString() + ",";
			foreach (Sys_usersRow employee in employees)
			{
				if(
					(employee.home_Store_ID != storeid)
					&&
					(("," + employee.AvailableStores + ",").IndexOf(sSearchValue) != -1)
					)
					{
						employeesList.AddSys_usersRow(Clone(employee, employeesList));
					}
			}
			return employeesList;
		}

		/// <summary>
		/// Keeps a store if its id appears in the employee's AvailableStores or is the employee's
		/// home store. The variable named sEquipmentID is just the store id wrapped in commas.
		/// </summary>
		public static StoreDataTable GetStores4Employee(Sys_usersRow employee, StoreDataTable stores)
		{
			StoreDataTable list = new StoreDataTable();

			string sSearchValue = "," + employee.AvailableStores + ",";
			foreach (StoreRow row in stores)
			{
				string sEquipmentID = "," + row.Id.ToString() + ",";

				if(sSearchValue.IndexOf(sEquipmentID) != -1 || (row.Id == employee.home_Store_ID))
				{
					list.AddStoreRow(Clone(row, list));
				}
			}

			return list;
		}

		/// <summary>
		/// Combines GetStoreEmployees and GetAvailableEmployees: an employee is added once if
		/// either test holds.
		/// </summary>
		public static Sys_usersDataTable GetStoreAndAvailableEmployees(int storeid, Sys_usersDataTable employees)
		{
			Sys_usersDataTable employeesList = new Sys_usersDataTable();
			string sSearchValue = "," + storeid.ToString() + ",";
			foreach (Sys_usersRow employee in employees)
			{
				if((("," + employee.AvailableStores + ",").IndexOf(sSearchValue) != -1) || (employee.home_Store_ID == storeid))
				{
					employeesList.AddSys_usersRow(Clone(employee, employeesList));
				}
			}
			return employeesList;
		}

		
		/// <summary>
		/// Splits on commas and converts each piece, e.g. "3,12" gives {3, 12}. An empty string
		/// yields one empty piece, which makes Convert.ToInt32 throw FormatException, and a null
		/// string throws on Split.
		/// </summary>
		public static int[] ParseStoreIds(string stores)
		{
			string[] cStoreIds = stores.Split(',');
			int[] storeIds = new int[cStoreIds.Length];
			for (int i = 0; i < cStoreIds.Length; i++)
			{
				storeIds[i] = System.Convert.ToInt32(cStoreIds[i]);
			}
			return storeIds;
		}
		#endregion

	}
}
