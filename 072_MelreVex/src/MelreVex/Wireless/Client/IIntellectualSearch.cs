namespace MelreVex.Wireless.Client
{
    /// <summary>
    /// Search entry point that takes free text; TryToSearch returns false when nothing is found,
    /// which lets the caller offer CreateNew.
    /// </summary>
    public interface IIntellectualSearch
    {
        /// <summary> 
        /// This method tryes to search the string whreever it can.
        /// </summary>
        /// <param name="queryString"> Input string.</param>
        /// <returns> true if needed object was found, otherwise false.</returns>
        bool TryToSearch(string queryString);
        /// <summary>
        /// Create new instance on the screen in depends to string
        /// </summary>
        void CreateNew();
    }
}
