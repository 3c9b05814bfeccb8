namespace wscommon
{
    /// <summary>
    /// What the response of an InsertMessage carries in its Data (InsertMessage.ReturnType).
    /// </summary>
    public static class ReturnType
    {
        /// <summary>Only the status.</summary>
        public const int NONE = 0;

        /// <summary>The key of the inserted row, which callers read with Convert.ToInt32(Data).</summary>
        public const int INSERTED = 2;
    }
}
