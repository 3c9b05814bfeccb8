namespace ValnoLia.Net.FTP
{
    /// <summary>
    /// A file or directory of a server directory listing.
    /// </summary>
    public interface IFtpItem
    {
        string Name { get; }

        /// <summary>The path of the item on the server.</summary>
        string FullPath { get; }
    }

    internal sealed class FtpItem : IFtpItem
    {
        internal FtpItem(string name, string fullPath)
        {
            Name = name;
            FullPath = fullPath;
        }

        public string Name { get; private set; }

        public string FullPath { get; private set; }
    }
}
