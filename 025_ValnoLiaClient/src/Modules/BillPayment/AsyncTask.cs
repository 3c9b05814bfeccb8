/*
 * Holds a request DataSet together with the command name and callback function name that go with
 * it; the constructor only stores the three arguments.
 */
using System.Data;

namespace ValnoLia.Client.Modules.BillPayment
{
    public class AsyncTask
    {
        public DataSet DS_Request;
        public string CallBackFunction;
        public string Command;

        public AsyncTask(DataSet request, string command, string callback)
        {
            DS_Request = request;
            CallBackFunction = callback;
            Command = command;
        }
    }
}
