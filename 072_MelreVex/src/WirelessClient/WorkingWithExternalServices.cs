using System;
using System.Data;
using WW.Common.Data;

using MelreVex.Wireless.Business2.ServicePlanManagements;

namespace WirelessClient
{
    /// <summary>
    /// The class works with external services from client side.    
    /// </summary>    
    public class WorkingWithExternalServices
    {
        /// <summary>
        /// Dataset object instance        
        /// </summary>        
        private WirelessDataSet ds;

        /// <summary>
        /// Initializes a new instance WorkingWithExternalServices class instance.
        /// </summary>
        /// <param name="ds">dataset instance object</param>
        public WorkingWithExternalServices(WirelessDataSet ds)
        {
            this.ds = ApplicationClient.dataset;
        }

        /// <summary>
        /// Escapes a value for use inside a quoted row filter literal.
        /// </summary>
        /// <param name="value">value to escape</param>
        /// <returns>escaped value</returns>
        private static string EscapeFilterValue(string value)
        {
            // Doubling each single quote keeps the value inside one quoted filter literal, so
            // O'Hare becomes O''Hare and the quote cannot end the literal early.
            return value == null ? null : value.Replace("'", "''");
        }


        /// <summary>
        /// the function checks whether the service is installed on the cash register.
        /// </summary>
        /// <param name="p_ServiceCode">tha service code</param>
        /// <returns> true if the service is installed and false otherwise. </returns>
        public bool isServiceInstalled(string p_ServiceCode)
        {
            DataView ExtServicesView = new DataView(ApplicationClient.dataset.ww_ExternalServices);
            // Both conditions must hold on the same row. Any number of matching rows above zero
            // counts as installed, so duplicate codes still give true.
            ExtServicesView.RowFilter = "Code='" + EscapeFilterValue(p_ServiceCode) + "' AND installed='Y'";

            if (ExtServicesView.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// the function checks whether the service is activated for the current location.
        /// </summary>
        /// <param name="p_ServiceCode">the service code</param>
        /// <returns> true if the service is activated and false otherwise.</returns>
        public bool isServiceActivated(string p_ServiceCode)
        {
            DataView ExtServicesView = new DataView(ApplicationClient.dataset.ww_ExternalServices);
            ExtServicesView.RowFilter = "Code='" + EscapeFilterValue(p_ServiceCode) + "' AND active='Y'";

            if (ExtServicesView.Count > 0)
            {
                return true;
            }
            else

            {
                return false;
            }
        }

        /// <summary>
        /// The function checks whether the service is installed and activated the current location.
        /// </summary>
        /// <param name="p_ServiceCode">service code</param>
        /// <returns>true if the service is activated and false otherwise.</returns>
        public bool isServiceInstalledAndActivated(string p_ServiceCode)
        {
            // Each check builds its own view over the cached table. Because && short-circuits,
            // activation is only looked up when the service is installed.
            return isServiceInstalled(p_ServiceCode) && isServiceActivated(p_ServiceCode);
        }

        /// <summary>
        /// the function checks whether the service is activated for the specified location and register.
        /// </summary>
        /// <param name="p_ServiceCode">service code</param>
        /// <param name="iStoreID">StoreLocation-level filter</param>
        /// <param name="strRegister">register name</param>
        /// <returns> true if the service is activated and false otherwise. </returns>
        public bool isServiceActivated(string p_ServiceCode, int iStoreID, string strRegister)
        {
            DataView dv = new DataView(ApplicationClient.dataset.sl_CashRegisterGateway);
            // StoreID 0 and a NULL RegisterID act as wildcards, so a row for every store, or for
            // every register of this store, also matches. iStoreID is an int, so it is added as
            // plain digits and needs no quoting.
            dv.RowFilter = "StoreID in (0," + iStoreID + ") and (RegisterID is NULL or RegisterID='" + EscapeFilterValue(strRegister) + "')";

            if (dv.Count > 0 && isServiceActivated(p_ServiceCode))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// the function returns the service title (ww_ExternalServices.Title).
        /// </summary>
        /// <param name="p_ServiceCode">service code</param>
        /// <returns>service title (ww_ExternalServices.Title)</returns>
        public string getServiceTitle(string p_ServiceCode)
        {
            DataView dw = new DataView(ApplicationClient.dataset.ww_ExternalServices);
            dw.RowFilter = "Code='" + EscapeFilterValue(p_ServiceCode) + "'";

            if (dw.Count > 0)
            {
                // When several rows share a code, the first row in view order wins.
                // Convert.ToString turns a DBNull title into an empty string.
                return System.Convert.ToString(dw[0]["Title"]);
            }
            else
            {
                // Callers check for this fixed text rather than null, so a missing service never
                // yields a null title.
                return "unavailable";
            }
        }

        /// <summary>
        /// The function gets the service property value.
        /// </summary>
        /// <param name="p_ServiceCode">service code</param>
        /// <param name="p_PropertyName">property name</param>
        /// <returns>valid value or "unavailable"</returns>
        public string GetPropertyValue(string p_ServiceCode, string p_PropertyName)
        {
            DataView dw = new DataView(ApplicationClient.dataset.ww_ExternalServiceProperties);
            dw.RowFilter = "ServiceCode='" + EscapeFilterValue(p_ServiceCode) + "'" +
                            " AND PropertyName='" + EscapeFilterValue(p_PropertyName) + "'";

            if (dw.Count > 0)
            {
                // The first matching row wins. A DBNull value comes back as an empty string, not
                // as "unavailable".
                return System.Convert.ToString(dw[0]["PropertyValue"]);
            }
            else
            {
                // Same fixed text as getServiceTitle, so callers can test both methods the same
                // way.
                return "unavailable";
            }
        }

        /// <summary>
        /// Retrieves ServiceProperty's value from server.
        /// </summary>
        /// <param name="serviceCode">external service code</param>
        /// <param name="propertyName">external service property name</param>
        /// <param name="storeId">External Service StoreId</param>
        /// <returns>dataset with request results</returns>
        public DataSet GetExternalServicePropertyValueInternal(string serviceCode, string propertyName, int storeId)
        {
            DataSet parameters = new DataSet();

            // The server command "LoadExternalServiceProperties" reads these table and column
            // names, so renaming any of them changes the request it receives.
            DataTable currentTable = parameters.Tables.Add("parameters");
            currentTable.Columns.Add("ServiceCode", typeof(string));
            currentTable.Columns.Add("LocationID", typeof(int));
            currentTable.Columns.Add("CashRegisterName", typeof(string));
            currentTable.Columns.Add("UserName", typeof(string));

            DataRow cur = currentTable.NewRow();
            cur["ServiceCode"] = serviceCode;
            cur["LocationID"] = storeId;
            // DBNull for the register and the user asks for the store-level settings.
            cur["CashRegisterName"] = DBNull.Value;
            cur["UserName"] = DBNull.Value;
            currentTable.Rows.Add(cur);

            return ServicePlanManager.Instance.ExecuteCustomCommand("LoadExternalServiceProperties", parameters, null);
        }
        
        public string GetByStore(string serviceCode, string propertyName, int storeId)
        {
            DataSet resultInfo = GetExternalServicePropertyValueInternal(serviceCode, propertyName, storeId);
            // The server reply is expected to hold a table named ExtServiceProperties, with
            // PropertyName and PropertyValue columns.
            foreach (DataRow dr in resultInfo.Tables["ExtServiceProperties"].Rows)
            {
                string propName = dr["PropertyName"] as string;
                // The name match is exact and case-sensitive, and the first matching row is
                // returned.
                if (propName != null && propertyName == propName)
                {
                    // "as string" yields null for a DBNull value, so a stored null and a missing
                    // property look alike to the caller.
                    return dr["PropertyValue"] as string;
                }
            }
            // This returns null when nothing matches, unlike GetPropertyValue, which returns
            // "unavailable".
            return null;
        }
    }
}
