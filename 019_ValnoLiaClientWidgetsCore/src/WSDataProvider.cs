/*
 * Implements the widget data contract by sending commands through a document facade. Each method
 * builds a fresh RequestSchema whose DataSetName names the command, adds at most one parameter
 * row, and passes it with the same fixed identifier to the Run method of a newly created facade.
 * The reply is cast to the expected dataset type, and the relevant table or row is returned. The
 * class has no fields, so calls share no state and need no particular order.
 */
using System;
using ValnoLia.Contract.Widgets;
using static ValnoLia.Documents.Client.Common.DocumentEnvirounment;

namespace ValnoLia.Client.Widgets.Core
{
    public class WSDataProvider : IDataProvider
    {

        #region Interface Implementation

        public WidgetsSchema.WidgetTypeDataTable LoadWidgetTypes()
        {
            RequestSchema rs = new RequestSchema{DataSetName = "CMD_LoadWidgetTypes"};
            return (DocumentFacadeFactory.CreateDocumentFacade().Run("15AB1865-2FA7-43BE-A0DF-C4013E0212A6", rs) as WidgetsSchema).WidgetType;
        }

        public WidgetsSchema.WidgetRow LoadWidgetData(int widgetId)
        {
            RequestSchema rs = new RequestSchema { DataSetName = "CMD_LoadWidgetData" };
            // Request rows are positional: user, caption, widget type, data, active, published,
            // parent, sort order, widget id. Slots a command does not use are filled with -1, an
            // empty string or false, so here only the last slot carries widgetId.
            rs.Request.AddRequestRow(-1, "", -1, "", false, false, -1, -1, widgetId);
            WidgetsSchema widgets = DocumentFacadeFactory.CreateDocumentFacade().Run("15AB1865-2FA7-43BE-A0DF-C4013E0212A6", rs) as WidgetsSchema;
            // Returns null when no widget matches, rather than indexing an empty table.
            return widgets.Widget.Count > 0 ? widgets.Widget[0] : null;
        }

        public WidgetsSchema.WidgetDataTable LoadWidgets(int userId, bool isActive)
        {
            RequestSchema rs = new RequestSchema { DataSetName = "CMD_LoadWidgets" };
            // The user id goes in the first slot and the active flag in the fifth; the widget id
            // slot stays -1.
            rs.Request.AddRequestRow(userId, "", -1, "", isActive, false, -1, -1, -1);
            return (DocumentFacadeFactory.CreateDocumentFacade().Run("15AB1865-2FA7-43BE-A0DF-C4013E0212A6", rs) as WidgetsSchema).Widget;
        }

        public int InsertWidget(string caption, int widgetTypeID, string data, int userID, bool isActive, bool isPublished, int parentID, int sortOrder)
        {
            RequestSchema rs = new RequestSchema { DataSetName = "CMD_InsertWidget" };
            rs.Request.AddRequestRow(userID, caption, widgetTypeID, data, isActive, isPublished, parentID, sortOrder, -1);
            // Expects the reply to hold at least one Widget row and takes that row's ID as the new
            // widget's id.
            return (DocumentFacadeFactory.CreateDocumentFacade().Run("15AB1865-2FA7-43BE-A0DF-C4013E0212A6", rs) as WidgetsSchema).Widget[0].ID;
        }

        public void UpdateWidget(int widgetId, string caption, int widgetTypeID, string data, int userID, bool isActive, bool isPublished, int parentID, int sortOrder)
        {
            RequestSchema rs = new RequestSchema { DataSetName = "CMD_UpdateWidget" };
            // Same row layout as InsertWidget, except that the last slot holds the widget to
            // update instead of -1.
            rs.Request.AddRequestRow(userID, caption, widgetTypeID, data, isActive, isPublished, parentID, sortOrder, widgetId);
            DocumentFacadeFactory.CreateDocumentFacade().Run("15AB1865-2FA7-43BE-A0DF-C4013E0212A6", rs);
        }

        public void DeleteWidget(int widgetId)
        {
            RequestSchema rs = new RequestSchema { DataSetName = "CMD_DeleteWidget" };
            rs.Request.AddRequestRow(-1, "", -1, "", false, false, -1, -1, widgetId);
            DocumentFacadeFactory.CreateDocumentFacade().Run("15AB1865-2FA7-43BE-A0DF-C4013E0212A6", rs);
        }


        public Commission.ResponseRow GetCommission(DateTime dateFrom, DateTime dateTo, int userID, int TZDiff, bool daylightChanges, bool getFromWR)
        {
            RequestSchema rs = new RequestSchema { DataSetName = "CMD_GetCommissions" };
            // Commission and KPI commands use their own request tables instead of the generic
            // Request table.
            rs.RequestCommission.AddRequestCommissionRow(dateFrom, dateTo, userID, TZDiff, daylightChanges,getFromWR);
            return (DocumentFacadeFactory.CreateDocumentFacade().Run("15AB1865-2FA7-43BE-A0DF-C4013E0212A6", rs) as Commission).Response[0];
        }

        public ValnoLia.Contract.Widgets.KPI.ListDataTable GetKPIList()
        {
            RequestSchema rs = new RequestSchema { DataSetName = "CMD_GetKPIList" };
            return  (DocumentFacadeFactory.CreateDocumentFacade().Run("15AB1865-2FA7-43BE-A0DF-C4013E0212A6", rs) as ValnoLia.Contract.Widgets.KPI).List;
        }

        public ValnoLia.Contract.Widgets.KPI.ResponseRow LoadKPI(int kpiId, int storeId, int userId)
        {
            RequestSchema rs = new RequestSchema { DataSetName = "CMD_LoadKPI" };
            rs.RequestKPI.AddRequestKPIRow(kpiId, storeId, userId);
            // Expects at least one Response row and returns only the first.
            return (DocumentFacadeFactory.CreateDocumentFacade().Run("15AB1865-2FA7-43BE-A0DF-C4013E0212A6", rs) as ValnoLia.Contract.Widgets.KPI).Response[0];
        }

        public void SaveUserSettings(int userID, string xmlSettings, int setType)
        {
            RequestSchema rs = new RequestSchema { DataSetName = "CMD_SaveSettings" };
            // The row takes setType before xmlSettings, which is the reverse of this method's
            // parameter order.
            rs.UserSettings.AddUserSettingsRow(userID,  setType, xmlSettings);
            DocumentFacadeFactory.CreateDocumentFacade().Run("15AB1865-2FA7-43BE-A0DF-C4013E0212A6", rs);
        }

        public string GetUserSettings(int userID, int setType)
        {
            RequestSchema rs = new RequestSchema { DataSetName = "CMD_LoadSettings" };
            // Loading uses the same UserSettings row with an empty settings value, and the reply
            // comes back as a RequestSchema.
            rs.UserSettings.AddUserSettingsRow(userID, setType, "");
            RequestSchema ret = DocumentFacadeFactory.CreateDocumentFacade().Run("15AB1865-2FA7-43BE-A0DF-C4013E0212A6", rs) as RequestSchema;
            // Returns an empty string when there is no row or the settings column is null, so
            // callers never receive null.
            return ret.UserSettings.Count>0 && !ret.UserSettings[0].IsUserSettingsNull() ? ret.UserSettings[0].UserSettings : "";
        }
        #endregion

    }
}
