using System;
using System.IO;

namespace ValnoLia.Modules.Contract
{
    /// <summary>
    /// The local cache of the files an integration's pages use, kept under a folder of the
    /// user's profile (for example LocalApplicationData\WirelessStandard\Integration), so pages
    /// load them from disk instead of the server.
    /// </summary>
    public partial class BrowserCacheManager
    {
        /// <summary>A file as the server hands it over: its name and its content.</summary>
        [Serializable]
        public class CachedFile
        {
            public string FileName { get; set; }
            public string FileContent { get; set; }
        }

        private readonly string _cacheFolder;

        public BrowserCacheManager(Environment.SpecialFolder root, string company, string product)
        {
            _cacheFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(root), company), product);
        }

        /// <summary>The folder the cached files are kept in.</summary>
        public string CacheFolder
        {
            get { return _cacheFolder; }
        }

        /// <summary>The local path of a cached file.</summary>
        public string GetLocalPath(string fileName)
        {
            return Path.Combine(_cacheFolder, fileName.Replace('/', Path.DirectorySeparatorChar).TrimStart(Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Writes the files into the cache; an existing file is replaced only when
        /// <paramref name="overwrite"/> is set.
        /// </summary>
        public void Store(CachedFile[] files, bool overwrite)
        {
            if (files == null)
            {
                return;
            }
            foreach (CachedFile file in files)
            {
                if (string.IsNullOrEmpty(file.FileName))
                {
                    continue;
                }
                string path = GetLocalPath(file.FileName);
                if (!overwrite && File.Exists(path))
                {
                    continue;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, file.FileContent ?? string.Empty);
            }
        }

        /// <summary>
        /// The content with every reference to a file held in the cache pointed at its local
        /// copy (a file:/// URL).
        /// </summary>
        public string UpdateLocalUrls(string content)
        {
            if (string.IsNullOrEmpty(content) || !Directory.Exists(_cacheFolder))
            {
                return content;
            }
            foreach (string path in Directory.GetFiles(_cacheFolder, "*", SearchOption.AllDirectories))
            {
                string fileName = path.Substring(_cacheFolder.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
                content = content.Replace(fileName, new Uri(path).AbsoluteUri);
            }
            return content;
        }
    }
}
