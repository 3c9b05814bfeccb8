// Part of the WAS server stand-in (stubs/WasServer): the widgets service of the welcome screen
// (IServiceFacade.DoProcess "15AB1865-2FA7-43BE-A0DF-C4013E0212A6", 019's WSDataProvider). The
// request is a RequestSchema whose DataSetName names the command:
//   CMD_LoadWidgetTypes, CMD_LoadWidgets (a user's, active or all), CMD_LoadWidgetData,
//   CMD_InsertWidget (answers the new row), CMD_UpdateWidget, CMD_DeleteWidget  -> WidgetsSchema
//   CMD_LoadSettings / CMD_SaveSettings (a user's settings of a kind)              -> RequestSchema
//   CMD_GetKPIList, CMD_LoadKPI (a zero row when nothing is stored)               -> KPI
//   CMD_GetCommissions (the user's commissions in the period)                     -> Commission
// on the tables wid_* of Database/02_shell.sql. The KPI and commission figures are what is stored
// there: no KPI or commission engine stands in.
using System;
using System.Data;
using System.Linq;
using ValnoLia.Contract.Widgets;
using ValnoLia.Service.Contract;
using WasServer.Sql;

namespace WasServer.Shell
{
    public static class Widgets
    {
        [DoProcess("15AB1865-2FA7-43BE-A0DF-C4013E0212A6")]
        public static LowResponseMessage Process(LowRequestMessage request)
        {
            var command = request.RequestData;
            var row = Row(command, "Request");
            switch (command.DataSetName)
            {
                case "CMD_LoadWidgetTypes":
                {
                    var widgets = new WidgetsSchema();
                    Services.ShellData.Fill(widgets.WidgetType, "SELECT ID, Name, ClassName, AssemblyName, IsSystem, Signature, SortOrder FROM wid_WidgetTypes ORDER BY SortOrder, ID");
                    return Services.ShellData.Answer(widgets);
                }
                case "CMD_LoadWidgets":
                {
                    var widgets = new WidgetsSchema();
                    Services.ShellData.Fill(widgets.Widget, WidgetColumns + " WHERE UserID = @UserID" + (Convert.ToBoolean(row["IsActive"]) ? " AND IsActive = 1" : "") + " ORDER BY SortOrder, ID",
                        "UserID", row["UserID"]);
                    return Services.ShellData.Answer(widgets);
                }
                case "CMD_LoadWidgetData":
                {
                    var widgets = new WidgetsSchema();
                    Services.ShellData.Fill(widgets.Widget, WidgetColumns + " WHERE ID = @ID", "ID", row["WidgetID"]);
                    return Services.ShellData.Answer(widgets);
                }
                case "CMD_InsertWidget":
                {
                    long id;
                    using (var connection = Database.Open())
                    {
                        using (var insert = Database.Command(connection,
                                   "INSERT INTO wid_Widgets (WidgetCaption, WidgetTypeID, WidgetData, UserID, IsActive, IsPublished, ParentID, SortOrder) " +
                                   "VALUES (@Caption, @WidgetTypeID, @Data, @UserID, @IsActive, @IsPublished, @ParentID, @SortOrder)", CommandType.Text, Values(row)))
                            insert.ExecuteNonQuery();
                        using (var last = Database.Command(connection, "SELECT LAST_INSERT_ID()", CommandType.Text, null))
                            id = Convert.ToInt64(last.ExecuteScalar());
                    }
                    var widgets = new WidgetsSchema();
                    Services.ShellData.Fill(widgets.Widget, WidgetColumns + " WHERE ID = @ID", "ID", id);
                    return Services.ShellData.Answer(widgets);
                }
                case "CMD_UpdateWidget":
                    Database.Execute("UPDATE wid_Widgets SET WidgetCaption = @Caption, WidgetTypeID = @WidgetTypeID, WidgetData = @Data, UserID = @UserID, " +
                                     "IsActive = @IsActive, IsPublished = @IsPublished, ParentID = @ParentID, SortOrder = @SortOrder WHERE ID = @WidgetID",
                        CommandType.Text, Values(row));
                    return Services.ShellData.Answer(new WidgetsSchema());
                case "CMD_DeleteWidget":
                    Database.Execute("DELETE FROM wid_Widgets WHERE ID = @WidgetID", CommandType.Text, Values(row));
                    return Services.ShellData.Answer(new WidgetsSchema());
                case "CMD_LoadSettings":
                {
                    var settings = Row(command, "UserSettings");
                    var answer = new RequestSchema();
                    var stored = Database.Fill("SELECT UserSettings FROM wid_UserSettings WHERE UserID = @UserID AND SetType = @SetType", CommandType.Text,
                        Services.ShellData.Parameters("UserID", settings["UserID"], "SetType", settings["SetType"])).Tables[0];
                    if (stored.Rows.Count > 0)
                        answer.UserSettings.AddUserSettingsRow(Convert.ToInt32(settings["UserID"]), Convert.ToInt32(settings["SetType"]),
                            stored.Rows[0].IsNull(0) ? null : Convert.ToString(stored.Rows[0][0]));
                    return Services.ShellData.Answer(answer);
                }
                case "CMD_SaveSettings":
                {
                    var settings = Row(command, "UserSettings");
                    Database.Execute("INSERT INTO wid_UserSettings (UserID, SetType, UserSettings) VALUES (@UserID, @SetType, @UserSettings) " +
                                     "ON DUPLICATE KEY UPDATE UserSettings = @UserSettings", CommandType.Text,
                        Services.ShellData.Parameters("UserID", settings["UserID"], "SetType", settings["SetType"],
                            "UserSettings", settings.IsNull("UserSettings") ? null : settings["UserSettings"]));
                    return Services.ShellData.Answer(new RequestSchema());
                }
                case "CMD_GetKPIList":
                {
                    var kpi = new KPI();
                    Services.ShellData.Fill(kpi.List, "SELECT KpiID, KpiName FROM wid_Kpi ORDER BY KpiID");
                    return Services.ShellData.Answer(kpi);
                }
                case "CMD_LoadKPI":
                {
                    var asked = Row(command, "RequestKPI");
                    var kpi = new KPI();
                    Services.ShellData.Fill(kpi.Response, "SELECT IsOnTarget, MTDFact, PaceValue, TargetPercent, TargetValue, YesterdayFact FROM wid_KpiValues " +
                                       "WHERE KpiID = @KpiID AND StoreID = @StoreID AND UserID = @UserID",
                        "KpiID", asked["KpiID"], "StoreID", asked["StoreID"], "UserID", asked["UserID"]);
                    if (kpi.Response.Rows.Count == 0)
                        kpi.Response.Rows.Add(false, 0m, 0m, 0m, 0m, 0m);
                    return Services.ShellData.Answer(kpi);
                }
                case "CMD_GetCommissions":
                {
                    var asked = Row(command, "RequestCommission");
                    var commission = new Commission();
                    Services.ShellData.Fill(commission.Response, "SELECT COALESCE(SUM(Amount), 0) AS CommissionAmount FROM wid_UserCommissions " +
                                              "WHERE UserID = @UserID AND CommissionDate >= @DateFrom AND CommissionDate <= @DateTo",
                        "UserID", asked["UserID"], "DateFrom", asked["DateFrom"], "DateTo", asked["DateTo"]);
                    return Services.ShellData.Answer(commission);
                }
            }
            throw new NotSupportedException("No widgets command \"" + command.DataSetName + "\".");
        }

        const string WidgetColumns = "SELECT ID, WidgetCaption, WidgetTypeID, WidgetData, UserID, IsActive, IsPublished, ParentID, SortOrder FROM wid_Widgets";

        static DataRow Row(DataSet command, string table)
        {
            var rows = command.Tables[table];
            return rows != null && rows.Rows.Count > 0 ? rows.Rows[0] : null;
        }

        static System.Collections.Generic.Dictionary<string, object> Values(DataRow row)
        {
            return row.Table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => row[c]);
        }
    }
}
