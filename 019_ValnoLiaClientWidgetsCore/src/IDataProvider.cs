/*
 * The data access contract for the widgets layer. It covers loading widget types and a user's
 * widgets, and inserting, updating and deleting widget rows. It also covers fetching commission
 * and KPI data, and storing per-user settings as XML strings keyed by an integer set type. The
 * methods accept and return the typed tables and rows from the contract schemas.
 */
using System;
using static ValnoLia.Contract.Widgets.Commission;
using static ValnoLia.Contract.Widgets.KPI;
using static ValnoLia.Contract.Widgets.WidgetsSchema;

namespace ValnoLia.Client.Widgets.Core
{
    public interface IDataProvider
    {
        WidgetTypeDataTable LoadWidgetTypes();

        WidgetDataTable LoadWidgets(int userId, bool isActive);

        WidgetRow LoadWidgetData(int widgetId);

        int InsertWidget(string caption, int widgetTypeID, string data, int userID, bool isActive, bool isPublished, int parentID, int sortOrder);
        void UpdateWidget(int widgetId, string caption, int widgetTypeID, string data, int userID, bool isActive, bool isPublished, int parentID, int sortOrder);
        void DeleteWidget(int widgetId);

        ValnoLia.Contract.Widgets.Commission.ResponseRow GetCommission(DateTime dateFrom, DateTime dateTo, int userID, int TZDiff, bool daylightChanges, bool getFromWR);

        ListDataTable GetKPIList();
        ValnoLia.Contract.Widgets.KPI.ResponseRow LoadKPI(int kpiId,  int storeId, int userId);

        void SaveUserSettings(int userID, string xmlSettings, int setType);
        string GetUserSettings(int userID, int setType);
    }
}
