namespace ValnoLia.Service.WhitePages.Contract
{
    /// <summary>
    /// Represents a message to parse page content
    /// </summary>
    [System.Serializable]
    public class WhitePageRequestMessage
    {
        /// <summary>
        /// Source type of the page content
        /// </summary>
        public PageSourceType PageSource;

        /// <summary>
        /// Content of the page to parse
        /// </summary>
        public string PageContent;
    }
}
