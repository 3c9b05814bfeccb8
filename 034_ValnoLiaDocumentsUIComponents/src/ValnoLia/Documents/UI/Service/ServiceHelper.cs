/*
 * Reaches the wireless service layer in two ways: typed calls through the session manager for web
 * configuration values, and string request messages sent through a hidden form whose callback
 * delivers the reply. ProcessorForm turns the callback-based SendRequest into a blocking call by
 * pumping the message loop until its event is signalled. ServiceHelper offers the configuration
 * lookup both statically and through IServiceHelper. It also builds per-app parameter names by
 * appending fixed suffixes, and sends a serial-number request whose XML reply it reads one field
 * from.
 */
using System;
using System.Linq;

using MelreVex.Wireless.Service.Facade.Interfaces;
using MelreVex.Wireless.Client.Client.Interfaces;
using ValnoLia.Documents.UI.Service;
using MelreVex.Wireless.Client;
using System.Data;
using System.Windows.Forms;
using wirelessClient = WirelessClient;

namespace ValnoLia.Documents.UI.Service
{
    class ProcessorForm : wirelessClient.WirelessBaseForm
    {
        /// <summary>
        /// Signalled by OnResponse. Because it resets automatically, one wait consumes one signal;
        /// the event is closed when the form is disposed.
        /// </summary>
        System.Threading.AutoResetEvent _event;
        String _msg = null;
        public ProcessorForm()
        {
            _event = new System.Threading.AutoResetEvent(false);
            this.Disposed += (s, e) => _event.Close();
        }
        public String ProcessRequest(string msg)
        {
            // Clears any leftover signal so that a stale response cannot end this wait early.
            _event.Reset();
            this.SendRequest(new onResponseFunctionPointer(this.OnResponse), msg);
            // Waits in 100 ms slices and calls DoEvents between them so the UI keeps processing
            // messages. There is no overall timeout, so the loop runs until OnResponse sets the
            // event.
            do
            {
                Application.DoEvents();
            }
            while (!_event.WaitOne(100, true));
            return _msg;
        }
        /// <summary>
        /// The reply is stored before the event is set, so ProcessRequest reads the new text once
        /// its wait ends.
        /// </summary>
        public void OnResponse(String response)
        {
            _msg = response;
            _event.Set();
        }
    }
    public class ServiceHelper : IServiceHelper
    {
        /// <summary>
        /// Sufixo para nomear propriedades de Urls de acesso ao conjunto de serviços
        /// para cada app.
        /// </summary>
        public static readonly string AppUrlConfigParamNameSufix = "Url";
        /// <summary>
        /// Sufixo para nomear propriedades do passo de execução usado no download das extensões 
        /// de cada app.
        /// </summary>
        public static readonly string AppExchangeStepConfigParamNameSufix = "ExchangeStep";

        public static string ReturnWebConfigParameter(String paramName)
        {
            // ServiceOperation runs the lambda against the configuration service client and
            // returns its string; the second argument is passed as null.
            var result =
                WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IConfigurationService>().
                ServiceOperation<string>(o =>
                                             {
                                                 return o.GetWebConfigurationByName(paramName);
                                             }, null);
            return result;
        }

        public static string ReturnPaxIpBySerial(string SerialNumber)
        {
            wscommon.RequestMessage request = new wscommon.RequestMessage("SalesSpec.GetPaxIpBySerial");
            request.addParameter("Parameter", SerialNumber);

            using (ProcessorForm p = new ProcessorForm())
            {
                wscommon.ResponseMessage response;
                // The reply string from the blocking request is parsed back into a ResponseMessage
                // before its status is checked.
                response = wscommon.ResponseMessage.RestoreObject(p.ProcessRequest(request.ToString()));
                DataSet result = new DataSet();
                // Any non-zero status returns null, so callers can tell this case from the empty
                // string returned on success.
                if (response.Status != 0)
                    return null;

                result.ReadXml(new System.IO.StringReader(response.Data));
                // Returns the first row's ErrorMessage only when the first table has that column;
                // any other successful reply, including one with no tables, gives an empty string.
                return (result.Tables.Count > 0 && result.Tables[0].Columns.Contains("ErrorMessage"))
                            ? result.Tables[0].Rows[0].Field<string>("ErrorMessage")
                            : string.Empty;
            }
        }

        /// <summary>
        /// Example: "Sales" becomes "SalesUrl".
        /// </summary>
        public string BuildAppUrlConfigParamName(string appName)
        {
            return string.Concat(appName, AppUrlConfigParamNameSufix);
        }


        /// <summary>
        /// Example: "Sales" becomes "SalesExchangeStep".
        /// </summary>
        public string BuildAppExchangeStepConfigParamName(string appName)
        {
            return string.Concat(appName, AppExchangeStepConfigParamNameSufix);
        }

        /// <summary>
        /// The explicit interface member forwards to the static method, so both paths share one
        /// implementation.
        /// </summary>
        string IServiceHelper.ReturnWebConfigParameter(string paramName)
        {
             return ReturnWebConfigParameter(paramName);

        }
    }

}
