namespace WirelessClient
{
    /// <summary>
    /// Pairs a news URL with its count of unread items.
    /// </summary>
    public class News
    {
        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        /// <value>
        /// The URL.
        /// </value>
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets the unreaded count.
        /// </summary>
        /// <value>
        /// The unreaded count.
        /// </value>
        public int UnreadedCount { get; set; }
    }
}
