/*
 * Reads and writes widget records and widget types in SQL Server by calling stored procedures, as
 * an IDataProvider. Each database method opens its own connection from the one shared connection
 * string, so calls need no set order and share no other state. Reads fill typed DataTables through
 * a SqlDataAdapter. Writes use ExecuteScalar or ExecuteNonQuery. Failures are rethrown as
 * WidgetException with the original exception inside. The active-only widget load reuses the
 * per-user load and filters the rows in memory.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ValnoLia.Contract.Widgets;

namespace ValnoLia.Client.Widgets.Core
{
    public class SqlDataProvider : IDataProvider
    {
        /// <summary>
        /// Built once per instance by the field initializer, so the user and password environment
        /// variables are read when the provider is constructed and later changes to them do not
        /// reach this instance. Pooling allows at most 50 connections, and opening a connection
        /// gives up after 20 seconds.
        /// </summary>
        string sqlConnectionStr = "Data Source=dbserver.example;Integrated Security=False;Persist Security Info=True;User ID=" + Environment.GetEnvironmentVariable("WIDGETS_DB_USER") + "; Password=" + Environment.GetEnvironmentVariable("WIDGETS_DB_PASSWORD") + ";Initial Catalog=Wireless_72_Development;Min Pool Size=1;Max Pool Size=50;Pooling=true;Asynchronous Processing=True;MultipleActiveResultSets=True;Connect Timeout=20;Network Library=dbmssocn";

        public WidgetsSchema.WidgetTypeDataTable LoadWidgetTypes()
        {
            WidgetsSchema.WidgetTypeDataTable wt = new WidgetsSchema.WidgetTypeDataTable();
            try
            {
                using (SqlConnection cn = new SqlConnection(sqlConnectionStr))
                {
                    SqlCommand cmd = new SqlCommand("spWidgetType_GetList", cn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // No cn.Open() is needed because Fill opens a closed connection itself and
                    // closes it again afterwards.
                    da.Fill(wt);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a connection timeout, reaches the caller as a
                // WidgetException, and no partly filled table is returned.
                throw new WidgetException("Cannot load list of widget types.", ex);

            }
            return wt;
        }

        public WidgetsSchema.WidgetDataTable LoadWidgets()
        {
            WidgetsSchema.WidgetDataTable w = new WidgetsSchema.WidgetDataTable();
            try
            {
                using (SqlConnection cn = new SqlConnection(sqlConnectionStr))
                {
                    SqlCommand cmd = new SqlCommand("spWidget_GetList", cn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(w);
                }
            }
            catch (Exception ex)
            {
                throw new WidgetException("Cannot load list of widgets.", ex);

            }
            return w;
        }

        public WidgetsSchema.WidgetDataTable LoadWidgets(int userId)
        {
            WidgetsSchema.WidgetDataTable w = new WidgetsSchema.WidgetDataTable();
            try
            {
                using (SqlConnection cn = new SqlConnection(sqlConnectionStr))
                {
                    SqlCommand cmd = new SqlCommand("spWidget_GetList", cn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    // Same procedure as the parameterless overload; the only difference is this
                    // @UserID parameter.
                    cmd.Parameters.AddWithValue("@UserID", userId);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(w);
                }
            }
            catch (Exception ex)
            {
                throw new WidgetException("Cannot load list of widgets.", ex);

            }
            return w;
        }

        /// <summary>
        /// Always returns null; callers must not rely on getting a row.
        /// </summary>
        /// <summary>
        /// The user's widgets; with isActive only the active ones (the stored procedure returns
        /// them all).
        /// </summary>
        public WidgetsSchema.WidgetDataTable LoadWidgets(int userId, bool isActive)
        {
            // The filtering below only runs when isActive is true; otherwise the per-user table is
            // returned unchanged.
            WidgetsSchema.WidgetDataTable w = LoadWidgets(userId);
            if (isActive)
            {
                // Walks backwards so that removing row i cannot shift rows not yet visited. With
                // rows 0..2, removing row 1 leaves row 0 in place for the next pass.
                for (int i = w.Count - 1; i >= 0; i--)
                {
                    // A null IsActive counts as inactive. The null check must come first, because
                    // reading the typed IsActive property on a DBNull value throws.
                    if (w[i].IsIsActiveNull() || !w[i].IsActive)
                        w.RemoveWidgetRow(w[i]);
                }
                // Commits the row states, so the returned table carries no pending changes.
                w.AcceptChanges();
            }
            return w;
        }

        public WidgetsSchema.WidgetRow LoadWidgetData(int widgetId)
        {

            return null;
        }

        public int InsertWidget(string caption, int widgetTypeID, string data, int userID, bool isActive, bool isPublished, int parentID, int sortOrder)
        {
            using (SqlConnection cn = new SqlConnection(sqlConnectionStr))
            {
                try
                {
                    // Insert and update share this procedure. Insert passes no @ID, while
                    // UpdateWidget adds one.
                    SqlCommand cmd = new SqlCommand("spWidget_Modify", cn);
                    cmd.Parameters.AddWithValue("@WidgetCaption", caption);
                    cmd.Parameters.AddWithValue("@WidgetTypeID", widgetTypeID);
                    cmd.Parameters.AddWithValue("@WidgetData", data);
                    cmd.Parameters.AddWithValue("@UserID", userID);
                    cmd.Parameters.AddWithValue("@IsActive", isActive);
                    cmd.Parameters.AddWithValue("@IsPublished", isPublished);
                    cmd.Parameters.AddWithValue("@ParentID", parentID);
                    cmd.Parameters.AddWithValue("@SortOrder", sortOrder);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    // Unlike Fill, ExecuteScalar needs an already open connection. The using block
                    // disposes it after the return or the exception.
                    cn.Open();
                    // The new id is taken from the first column of the first result row. A DBNull
                    // there makes Convert.ToInt32 throw, and that error surfaces as
                    // WidgetException.
                    int id = Convert.ToInt32( cmd.ExecuteScalar() );

                    return id;
                }
                catch (Exception ex)
                {
                    throw new WidgetException("Cannot save widget.", ex);
                }
            }
        }

        public void UpdateWidget(int widgetId, string caption, int widgetTypeID, string data, int userID, bool isActive, bool isPublished, int parentID, int sortOrder)
        {
            using (SqlConnection cn = new SqlConnection(sqlConnectionStr))
            {
                try
                {
                    // Null or empty captions are rejected before any database work. Because the
                    // check sits inside the try, callers receive a WidgetException wrapping this
                    // ArgumentNullException. InsertWidget makes no such check.
                    if (string.IsNullOrEmpty(caption)) throw new ArgumentNullException("caption");

                    SqlCommand cmd = new SqlCommand("spWidget_Modify", cn);
                    // Passing @ID is what separates this call from InsertWidget on the shared
                    // procedure.
                    cmd.Parameters.AddWithValue("@ID", widgetId);
                    cmd.Parameters.AddWithValue("@WidgetCaption", caption);
                    cmd.Parameters.AddWithValue("@WidgetTypeID", widgetTypeID);
                    cmd.Parameters.AddWithValue("@WidgetData", data);
                    cmd.Parameters.AddWithValue("@UserID", userID);
                    cmd.Parameters.AddWithValue("@IsActive", isActive);
                    cmd.Parameters.AddWithValue("@IsPublished", isPublished);
                    cmd.Parameters.AddWithValue("@ParentID", parentID);
                    cmd.Parameters.AddWithValue("@SortOrder", sortOrder);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cn.Open();
                    // The affected-row count is discarded, so an id that matches no row raises
                    // nothing here.
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new WidgetException("Cannot save widget.", ex);
                }
            }
        }

        public void DeleteWidget(int widgetId)
        {
            using (SqlConnection cn = new SqlConnection(sqlConnectionStr))
            {
                try
                {
                    SqlCommand cmd = new SqlCommand("spWidget_Delete", cn);
                    cmd.Parameters.AddWithValue("@ID", widgetId);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cn.Open();
                    // As in UpdateWidget, the affected-row count is ignored. Only exceptions from
                    // the connection or the procedure are reported, wrapped as WidgetException.
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new WidgetException("Cannot delete widget.", ex);
                }
            }
        }

        public ValnoLia.Contract.Widgets.Commission.ResponseRow GetCommission(DateTime dateFrom, DateTime dateTo, int userID, int TZDiff, bool daylightChanges, bool getFromWR)
        {
            return null;
        }

        public ValnoLia.Contract.Widgets.KPI.ListDataTable GetKPIList()
        {
            return null;
        }

        public ValnoLia.Contract.Widgets.KPI.ResponseRow LoadKPI(int kpiId, int storeId, int userId)
        {
            return null;
        }


        public void SaveUserSettings(int userID, string xmlSettings, int setType)
        {
        }

        public string GetUserSettings(int userID, int setType)
        {
            return @"";
        }
    }
}
