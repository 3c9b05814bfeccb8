namespace wscommon
{
    /// <summary>
    /// A server response that waits for the client's answer (see CallbackRequestMessage): it keeps
    /// the status and data of that response.
    /// </summary>
    public class CallbackResponseMessage : ResponseMessage
    {
        public CallbackResponseMessage(ResponseMessage response)
            : base(response.Status, response.Data)
        {
            StatusDetails = response.StatusDetails;
        }
    }
}
