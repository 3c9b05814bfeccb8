// Part of the WAS server stand-in (stubs/WasServer): the employee scheduling service
// (IServiceFacade.DoProcess id 362C4607-..., 035 ESServerManager), whose request's DataSetName
// names the operation. The schedule's events are kept in es_ScheduleEvents
// (Database/23_backoffice.sql): "GetScheduleEvents" lists a store's (or every store's) events of
// the filter's frame, or those that start in its start date range, of its employee when one is
// named; asked for requests (ShowRequests 1, the time-off lists), only the time-off requests (not
// status 4, no request) of the filter's active flag, status and type, each when given (-1 any);
// "InsertScheduleEvent" keeps an event and answers its Id; "UpdateScheduleEvent" and
// "DeleteScheduleEvent" change or remove one by Id. "GetConflicts" answers no conflicts: finding
// double bookings and overtime is the scheduling engine's own work.
using System;
using System.Data;
using System.Linq;
using ValnoLia.EmployeeScheduling.Contract;
using ValnoLia.Service.Contract;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.BackOffice
{
    public static class EmployeeScheduling
    {
        static readonly string[] Columns = { "EventType", "isPublic", "isAllDayEvent", "isActive", "Hidden", "StartDate", "EndDate", "StoreId", "EmployeeId",
            "RequestStatus", "ManagerNote", "EmployeeNote", "CreateDate", "CreatedUserId", "LastUpdateDate", "LastUpdateUserId", "StatusUpdateDate", "StatusUpdateUserId" };

        [DoProcess("362C4607-7C3D-456E-AB80-E1620C1644C5")]
        public static LowResponseMessage Process(LowRequestMessage request)
        {
            var data = request.RequestData;
            switch (data.DataSetName)
            {
                case "GetScheduleEvents":
                    var filter = data.Tables["EventFilter"].Rows[0];
                    var events = new SEventSchema();
                    ShellData.Fill(events.ScheduleEvent,
                        "SELECT * FROM es_ScheduleEvents WHERE (IFNULL(@StoreId, 0) <= 0 OR StoreId = @StoreId) AND (IFNULL(@EmployeeId, -1) < 0 OR EmployeeId = @EmployeeId) " +
                        "AND (@FrameStart IS NULL OR EndDate >= @FrameStart) AND (@FrameEnd IS NULL OR StartDate < @FrameEnd) " +
                        "AND (@StartDateFrom IS NULL OR StartDate >= @StartDateFrom) AND (@StartDateTo IS NULL OR StartDate < @StartDateTo) " +
                        "AND (IFNULL(@ShowRequests, 0) = 0 OR RequestStatus <> 4) AND (IFNULL(@ShowActive, -1) < 0 OR isActive = @ShowActive) " +
                        "AND (IFNULL(@RequestStatus, -1) < 0 OR RequestStatus = @RequestStatus) AND (IFNULL(@EventType, -1) < 0 OR EventType = @EventType) ORDER BY StartDate",
                        "StoreId", Value(filter, "StoreId"), "EmployeeId", Value(filter, "EmployeeId"), "FrameStart", Value(filter, "FrameStart"),
                        "FrameEnd", NextDay(filter, "FrameEnd"), "StartDateFrom", Value(filter, "StartDateFrom"), "StartDateTo", NextDay(filter, "StartDateTo"),
                        "ShowRequests", Value(filter, "ShowRequests"), "ShowActive", Value(filter, "ShowActive"), "RequestStatus", Value(filter, "RequestStatus"), "EventType", Value(filter, "EventType"));
                    return ShellData.Answer(events);
                case "InsertScheduleEvent":
                    var values = Columns.ToDictionary(c => c, c => Value(data.Tables["ScheduleEvent"].Rows[0], c));
                    var ids = new IdResponseSchema();
                    ids.IdResponse.AddIdResponseRow(Convert.ToInt32(Database.Fill("INSERT INTO es_ScheduleEvents (" + string.Join(", ", Columns) + ") VALUES (@" +
                        string.Join(", @", Columns) + "); SELECT LAST_INSERT_ID()", CommandType.Text, values).Tables[0].Rows[0][0]));
                    return ShellData.Answer(ids);
                case "UpdateScheduleEvent":
                    var row = data.Tables["ScheduleEvent"].Rows[0];
                    var changed = Columns.ToDictionary(c => c, c => Value(row, c));
                    changed["Id"] = row["Id"];
                    Database.Execute("UPDATE es_ScheduleEvents SET " + string.Join(", ", Columns.Select(c => c + " = @" + c)) + " WHERE Id = @Id", CommandType.Text, changed);
                    break;
                case "DeleteScheduleEvent":
                    Database.Execute("DELETE FROM es_ScheduleEvents WHERE Id = @Id", CommandType.Text, ShellData.Parameters("Id", data.Tables["IdResponse"].Rows[0]["Id"]));
                    break;
                case "GetConflicts":
                    var conflicts = new DataSet("ConflictSchema"); // its empty tables, plain: the contract knows no ConflictSchema
                    conflicts.Merge(new ConflictSchema());
                    return ShellData.Answer(conflicts);
            }
            return ShellData.Answer(new DataSet());
        }

        // The day after a date bound: a frame or range takes in its last day.
        static object NextDay(DataRow row, string column)
        {
            return Value(row, column) is DateTime day ? (object)day.Date.AddDays(1) : null;
        }

        static object Value(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && !row.IsNull(column) ? row[column] : null;
        }
    }
}
