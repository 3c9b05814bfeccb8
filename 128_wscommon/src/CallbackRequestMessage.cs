using System;

namespace wscommon
{
    /// <summary>
    /// The client's answer to a CallbackResponseMessage: a request of type "callback" that sends
    /// back the server's response data ("Response", with its "Status") together with the data
    /// the client adds ("Data").
    /// </summary>
    public class CallbackRequestMessage
    {
        /// <summary>The request type of an answer to a callback response.</summary>
        public const string REQUEST_TYPE = "callback";

        private readonly RequestMessage v_RequestMessage;

        public CallbackRequestMessage(CallbackResponseMessage response, string data)
        {
            if (response == null)
            {
                throw new ArgumentNullException("response");
            }
            v_RequestMessage = new RequestMessage(REQUEST_TYPE);
            v_RequestMessage.addParameter("Status", response.Status);
            v_RequestMessage.addParameter("Response", response.Data);
            v_RequestMessage.addParameter("Data", data);
        }

        /// <summary>The request to send.</summary>
        public RequestMessage RequestMessage
        {
            get { return v_RequestMessage; }
        }
    }
}
