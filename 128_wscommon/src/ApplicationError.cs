namespace wscommon
{
    /// <summary>
    /// An error the server reports in ResponseMessage.Status, with the text shown for it.
    /// </summary>
    public class ApplicationError
    {
        private readonly long v_ErrorCode;
        private readonly string v_ErrorDescription;

        public ApplicationError(long errorCode, string errorDescription)
        {
            v_ErrorCode = errorCode;
            v_ErrorDescription = errorDescription;
        }

        /// <summary>The ResponseMessage.Status of this error.</summary>
        public long ErrorCode
        {
            get { return v_ErrorCode; }
        }

        public string ErrorDescription
        {
            get { return v_ErrorDescription; }
        }

        public override string ToString()
        {
            return v_ErrorDescription;
        }
    }
}
