using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace MelreVex.Was.Core.Runtime.Services
{
    /// <summary>
    /// Reads the session headers the client's ClientSecurityMessageInspector adds to every request
    /// ("SessionID", "CurrentLanguage", "CurrentCultureInfo", empty namespace) and keeps them in the
    /// request message's properties under the same names, where SessionManager looks for them:
    /// the session ID as a Guid, the language and culture as text. A header that is missing, or a
    /// session ID that is no Guid, is not kept, so the request counts as having no session.
    /// </summary>
    public class WirelessSessionInspector : IDispatchMessageInspector
    {
        public const string CurrentSessionIdKey = "SessionID";
        public const string CurrentLanguageKey = "CurrentLanguage";
        public const string CurrentCultureInfoKey = "CurrentCultureInfo";

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            MessageProperties properties = request.Properties;
            if (OperationContext.Current != null && OperationContext.Current.RequestContext != null)
                properties = OperationContext.Current.RequestContext.RequestMessage.Properties;

            Guid sessionId;
            string sessionText = ReadHeader(request, CurrentSessionIdKey);
            if (sessionText != null && Guid.TryParse(sessionText, out sessionId))
                properties[CurrentSessionIdKey] = sessionId;

            string language = ReadHeader(request, CurrentLanguageKey);
            if (language != null)
                properties[CurrentLanguageKey] = language;

            string cultureInfo = ReadHeader(request, CurrentCultureInfoKey);
            if (cultureInfo != null)
                properties[CurrentCultureInfoKey] = cultureInfo;

            return null;
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
        }

        private static string ReadHeader(Message request, string name)
        {
            int index = request.Headers.FindHeader(name, string.Empty);
            return index < 0 ? null : request.Headers.GetHeader<string>(index);
        }
    }
}
