/*
 * Sends schedule-event and conflict requests to one server service through the document facade.
 * Each call packs a typed DataTable of filters or event rows into a DataSet named after the
 * operation constant and passes it through Utils.SetTZ with DataSetDateTime.Utc. It then runs the
 * DataSet under EMPLOYEE_SCHEDULE_SERVICE and passes the reply through SetTZ with
 * DataSetDateTime.Local before reading it. SendTable does this for single-table replies.
 * GetConflicts keeps the whole reply so that GetEventConflicts and GetOvertimeConflicts can take
 * its named tables.
 */
using MelreVex.Wireless.Client;
using static ValnoLia.EmployeeScheduling.Contract.SEventSchema;
using static ValnoLia.EmployeeScheduling.Contract.IdResponseSchema;
using System;
using System.Data;
using static ValnoLia.EmployeeScheduling.Contract.ConflictFilterSchema;
using static ValnoLia.EmployeeScheduling.Contract.ConflictSchema;
using ValnoLia.EmployeeScheduling.Contract;
using static ValnoLia.EmployeeScheduling.Contract.EventFilterSchema;
using DocumentEnvirounment = ValnoLia.Documents.Client.Common.DocumentEnvirounment;

namespace ValnoLia.Client.EmployeeScheduling
{	
	public static class ESServerManager
	{
		/// <summary>
		/// All calls go to this one service id; the operation constants below become the names of
		/// the DataSets sent.
		/// </summary>
		public const string EMPLOYEE_SCHEDULE_SERVICE	= "362C4607-7C3D-456E-AB80-E1620C1644C5";

		public const string GET_SCHEDULE_EVENTS			= "GetScheduleEvents";
		public const string DELETE_SCHEDULE_EVENT		= "DeleteScheduleEvent";
		public const string INSERT_SCHEDULE_EVENT		= "InsertScheduleEvent";
		public const string UPDATE_SCHEDULE_EVENT		= "UpdateScheduleEvent";

		public const string GET_CONFLICTS				= "GetConflicts";


		/// <summary>
		/// Sets a date bound only when that argument has a value. SpecifyKind relabels the value as
		/// Utc without shifting its clock time, so 09:00 stays 09:00.
		/// </summary>
		public static ScheduleEventDataTable GetRequests(int storeId, int employeeId,
			DateTime? startDateFrom, DateTime? startDateTo, 
			DateTime? endDateFrom, DateTime? endDateTo,
			DateTime? createDateFrom, DateTime? createDateTo, 
			int showActive, int requestStatus, int eventType
			) {
			
			EventFilterDataTable tbl = new EventFilterDataTable();
			Utils.FixTZ(tbl, false);
			EventFilterRow row = tbl.NewEventFilterRow();

			row.StoreId = storeId;
			row.EmployeeId = employeeId;

			if (startDateFrom != null) {
				row.StartDateFrom = DateTime.SpecifyKind(startDateFrom.Value, DateTimeKind.Utc) ;
			}
			if (startDateTo != null) {
				row.StartDateTo = DateTime.SpecifyKind(startDateTo.Value, DateTimeKind.Utc) ;
			}
			if (endDateFrom != null) {
				row.EndDateFrom = DateTime.SpecifyKind(endDateFrom.Value, DateTimeKind.Utc) ;
			}
			if (endDateTo != null) {
				row.EndDateTo = DateTime.SpecifyKind(endDateTo.Value, DateTimeKind.Utc) ;
			}
			if (createDateFrom != null) {
				row.CreateDateFrom = DateTime.SpecifyKind(createDateFrom.Value, DateTimeKind.Utc) ;
			}
			if (createDateTo != null) {
				row.CreateDateTo = DateTime.SpecifyKind(createDateTo.Value, DateTimeKind.Utc) ;
			}

			row.ShowActive = showActive;
			row.RequestStatus = requestStatus;
			row.EventType = eventType;
			// GetRequests sends ShowRequests 1, while GetScheduleTimeFrame sends 0.
			row.ShowRequests = 1;

			tbl.Rows.Add(row);

			DataTable data = SendTable(tbl, GET_SCHEDULE_EVENTS);
			ScheduleEventDataTable result = new ScheduleEventDataTable();

			result.Merge(data);

			return result;
		}

		/// <summary>
		/// Builds a month frame for one store: FrameStart is midnight of day 1, and FrameEnd is
		/// midnight of the last day from DaysInMonth, e.g. day 29 for month 2 of a leap year.
		/// </summary>
		public static ScheduleEventDataTable GetScheduleTimeFrame(ValnoLia.Client.EmployeeScheduling.ScheduleTimeFrame t) {
			EventFilterDataTable tbl = new EventFilterDataTable();
			Utils.FixTZ(tbl, false);
			EventFilterRow row = tbl.NewEventFilterRow();

			row.StoreId = t.StoreId;
			row.FrameStart = new System.DateTime(t.Year, t.Month, 1);
			row.FrameEnd = new System.DateTime(t.Year, t.Month, System.DateTime.DaysInMonth(t.Year, t.Month));
			row.ShowRequests = 0;
			row.EmployeeId = -1;

			tbl.Rows.Add(row);

			DataTable data = SendTable(tbl, GET_SCHEDULE_EVENTS);
			ScheduleEventDataTable result = new ScheduleEventDataTable();

			// Unlike GetRequests, the result table is passed through FixTZ before the reply is
			// merged into it.
			Utils.FixTZ(result, false);
			result.Merge(data);

			return result;
		}


		/// <summary>
		/// Sends a clone so the caller's row stays in its own table. The new id is read from the
		/// first reply row, so a reply with no rows throws IndexOutOfRangeException.
		/// </summary>
		public static int InsertRequest(ScheduleEventRow row)
		{
			ScheduleEventDataTable data = new ScheduleEventDataTable();
			Utils.FixTZ(data, false);

			ScheduleEventRow cloned = DictionaryFasade.Clone(row, data);
			
			data.Rows.Add(cloned);
			DataTable result = SendTable(data, INSERT_SCHEDULE_EVENT);

			DataTable tbl = new IdResponseDataTable();
			tbl.Merge(result);

			return (int)tbl.Rows[0]["Id"];
		}

		/// <summary>
		/// Sends the same request as InsertRequest.
		/// </summary>
		public static int InsertScheduleEvent(ScheduleEventRow row)
		{
			ScheduleEventDataTable data = new ScheduleEventDataTable();
			Utils.FixTZ(data, false);

			data.Rows.Add(DictionaryFasade.Clone(row, data));
			DataTable result = SendTable(data, INSERT_SCHEDULE_EVENT);
			
			DataTable tbl = new IdResponseDataTable();
			tbl.Merge(result);

			return (int)tbl.Rows[0]["Id"];
		}


		/// <summary>
		/// Sends a cloned row under UPDATE_SCHEDULE_EVENT; the reply is ignored.
		/// </summary>
		public static void UpdateScheduleEvent(ScheduleEventRow row)
		{
			ScheduleEventDataTable data = new ScheduleEventDataTable();
			Utils.FixTZ(data, false);

			ScheduleEventRow cloned = DictionaryFasade.Clone(row, data);

			data.Rows.Add(cloned);
			
			SendTable(data, UPDATE_SCHEDULE_EVENT);
		}


		/// <summary>
		/// Sends the same request as UpdateScheduleEvent.
		/// </summary>
		public static void UpdateRequest(ScheduleEventRow row)
		{
			ScheduleEventDataTable data = new ScheduleEventDataTable();
			Utils.FixTZ(data, false);

			ScheduleEventRow cloned = DictionaryFasade.Clone(row, data);
			
			data.Rows.Add(cloned);
			
			SendTable(data, UPDATE_SCHEDULE_EVENT);
		}

		/// <summary>
		/// Wraps the id in a one-row IdResponse table, the same shape the insert reply is read
		/// from.
		/// </summary>
		public static void DeleteRequest(int id)
		{
			IdResponseDataTable data = new IdResponseDataTable();
			Utils.FixTZ(data, false);

			data.AddIdResponseRow(id);
			SendTable(data, DELETE_SCHEDULE_EVENT);
		}

		public static void DeleteScheduleEvent(int id)
		{
			IdResponseDataTable data = new IdResponseDataTable();
			Utils.FixTZ(data, false);

			data.AddIdResponseRow(id);
			SendTable(data, DELETE_SCHEDULE_EVENT);
		}

		/// <summary>
		/// Builds its own DataSet instead of calling SendTable because the reply's named conflict
		/// tables are all needed. It returns null when there is no reply or the reply has no
		/// tables, so callers must check for null before calling GetEventConflicts or
		/// GetOvertimeConflicts.
		/// </summary>
		public static DataSet GetConflicts(DateTime startDate, DateTime endDate)
		{
			ConflictFilterDataTable filter = new ConflictFilterDataTable();
			Utils.FixTZ(filter, false);
			filter.AddConflictFilterRow(-1, startDate, endDate);

			DataSet dsTransfer = new DataSet(GET_CONFLICTS);
			dsTransfer.Tables.Add(filter);

			Utils.SetTZ(dsTransfer, DataSetDateTime.Utc);

			DataSet ds = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(EMPLOYEE_SCHEDULE_SERVICE, dsTransfer);

			if (ds == null)
				return null;

			if (ds.Tables.Count == 0)
				return null;

			Utils.SetTZ(ds, DataSetDateTime.Local);

			return ds;
		}

		/// <summary>
		/// Merges the reply table named "EventConflicts" into a typed table.
		/// </summary>
		public static EventConflictDataTable GetEventConflicts(DataSet data)
		{
			EventConflictDataTable result = new EventConflictDataTable();
			result.Merge(data.Tables["EventConflicts"]);

			return result;
		}

		public static OvertimeConflictDataTable GetOvertimeConflicts(DataSet data)
		{
			OvertimeConflictDataTable result = new OvertimeConflictDataTable();
			result.Merge(data.Tables["OvertimeConflicts"]);

			return result;
		}

		/// <summary>
		/// A DataTable can belong to only one DataSet, so tbl must be free; every caller here
		/// creates a new one. Only the reply's first table is returned, or null when there is no
		/// reply or it has no tables.
		/// </summary>
		private static DataTable SendTable(DataTable tbl, string dataSetName)
		{
			DataSet ds = new DataSet(dataSetName);
			ds.Tables.Add(tbl);

			Utils.SetTZ(ds, DataSetDateTime.Utc);

			DataSet res = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(EMPLOYEE_SCHEDULE_SERVICE, ds);

			if (res == null)
				return null;

			if (res.Tables.Count == 0)
				return null;

			Utils.SetTZ(res, DataSetDateTime.Local);
			return res.Tables[0];
		}
	}
}
