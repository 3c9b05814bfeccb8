/*
 * A log writer that sends each exception to the remote listener through the Report SOAP operation.
 * It fills the call from Config, from the exception, and from Config.GetAdditionalInfos as
 * name/value pairs. The endpoint comes from the static WebServiceUrl, which GetBUGReportUrl can
 * help set from a database. Write returns false whenever building or sending the report throws.
 */
using System;
using System.Collections;
using System.Text;
using System.Data.SqlClient;

namespace MelreVex.BUGReport.LogWriters
{
	/// <summary>
	/// Summary description for WebServiceLogWriter.
	/// </summary>
	public class WebServiceLogWriter : ILogWriter
	{
        /// <summary>
        /// This value is sent as the Type argument of every report.
        /// </summary>
        private const string TYPE = "EXCEPTION";
        private static string _webServiceUrl = "http://bugreports.example/bugreporter/listener.asmx";
        /// <summary>
        /// The stored procedure is run without parameters, and only the first column of the first
        /// row is read. The result is an empty string when there is no row or the value is NULL.
        /// The result is not stored in WebServiceUrl, and connection or query errors propagate to
        /// the caller.
        /// </summary>
        public static string GetBUGReportUrl(string connectionString)
        {
            string res = string.Empty;
            using(SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using(SqlCommand cmd = new SqlCommand("dbo.spSysGetBugReportUrl", conn))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    using(SqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.SingleRow))
                    {
                        // Both branches break, so at most one row is read.
                        while(dr.Read())
                        {
                            if(dr.IsDBNull(0))
                            {
                                break;
                            }
                            res = dr.GetString(0);
                            break;
                        }
                    }        
                }
                conn.Close();
            }
            return res;
        }

        /// <summary>
        /// Each Listener reads this value when it is constructed, which happens once per send in
        /// SendToWebLog.
        /// </summary>
        public static string WebServiceUrl
        {
            get
            {
                return _webServiceUrl;
            }
            set
            {
                _webServiceUrl = value;
            }
        }

        public WebServiceLogWriter()
		{
		}

        bool ILogWriter.Write(IDictionary items)
        {
            try
            {
                LogWriterHelper.CheckInputParamForWrite(items);
                Exception ex = (Exception)items["Exception"];
                SendToWebLog(ex);
            }
            catch(System.Exception)
            {
                return false;
            }
            return true;
        }

        private void SendToWebLog(Exception ex)
        {
            BUGReportWebService.Listener l = new BUGReportWebService.Listener();
            string appName = SystemEventHandler.Config.ApplicationName;
            string product = SystemEventHandler.Config.ProductName;
            string productVersion = SystemEventHandler.Config.ProductVersion;
            string clientId = SystemEventHandler.Config.ClientID;
            string type = TYPE;
            // Source may be null, in which case it is sent as is. Summary and Text both carry the
            // message.
            string subType = ex.Source;
            string summary = ex.Message;
            string text = ex.Message;
            string strException = LogWriterHelper.ExceptionToXml(ex);
            ArrayList list = new ArrayList();
            foreach(DictionaryEntry entry in SystemEventHandler.Config.GetAdditionalInfos())
            {
                BUGReportWebService.AddProp addProp = new BUGReportWebService.AddProp();
                // The casts hold because GetAdditionalInfos fills keys and values with strings
                // only, and SetCustomParameter accepts strings only.
                addProp.Name = (string)entry.Key;
                addProp.Value = (string)entry.Value;
                list.Add(addProp);
            }
            // The timestamp records the moment of sending on the pool thread, not the moment the
            // exception was thrown.
            DateTime dt = DateTime.UtcNow;
            // Errors from the service call are passed on, so Write returns false when
            // the send fails.
            try 
            {
                l.Report(appName, product, productVersion, clientId, type, subType, summary, text, strException, (BUGReportWebService.AddProp[])list.ToArray(typeof(BUGReportWebService.AddProp)), dt);
            }
            catch(System.Exception)
            {
                throw;
            }
        }
    }
}
