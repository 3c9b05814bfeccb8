namespace ValnoLia.Service.WhitePages.Contract
{
    /// <summary>
    /// Source type of the page content to parse
    /// </summary>
    [System.Serializable]
    public enum PageSourceType : byte
    {
        /// <summary>
        /// Zero is left undefined, so an unset PageSource value matches no supported source.
        /// </summary>
        Google = 1,
        /// <summary>
        /// Google web search pages, as the white pages client requests them.
        /// </summary>
        GoogleWeb = 2,
    };
}
