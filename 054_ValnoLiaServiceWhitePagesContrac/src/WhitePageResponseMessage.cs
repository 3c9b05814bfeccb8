namespace ValnoLia.Service.WhitePages.Contract
{
    /// <summary>
    /// Represents parse result
    /// </summary>
    [System.Serializable]
    public class WhitePageResponseMessage
    {
        /// <summary>
        /// Parsed address of the person; read it together with Status, since it is only meaningful
        /// when parsing succeeded.
        /// </summary>
        public string Address;
        /// <summary>
        /// Status of the processing
        /// </summary>
        public ProcessingStateType Status;
    }
}
