using System;
using System.Collections.Generic;
using System.IO;

namespace ValnoLia.Client.CRM
{
    /// <summary>
    /// Temporary files of the template editors and campaigns: unique names in the temp folder,
    /// and a list of the files to delete when the owner is done with them.
    /// </summary>
    internal class FilesHelper
    {
        private readonly List<string> _tempFiles = new List<string>();

        /// <summary>
        /// A path in the user's temp folder that no file uses yet, ending in the given extension
        /// ("docx" gives "....docx"; an empty extension gives a name without one). The file is
        /// not created.
        /// </summary>
        public string GetSafeTempFileName(string extension)
        {
            string suffix = String.IsNullOrEmpty(extension) ? String.Empty : "." + extension.TrimStart('.');
            string path;
            do
            {
                path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + suffix);
            }
            while (File.Exists(path));
            return path;
        }

        /// <summary>
        /// Remembers a temp file so SweepTempFiles deletes it.
        /// </summary>
        public void MemorizeTempFile(string path)
        {
            if (!String.IsNullOrEmpty(path) && !_tempFiles.Contains(path))
                _tempFiles.Add(path);
        }

        /// <summary>
        /// Deletes the remembered temp files. A file still in use stays remembered for the next
        /// sweep.
        /// </summary>
        public void SweepTempFiles()
        {
            foreach (string path in _tempFiles.ToArray())
            {
                try
                {
                    if (File.Exists(path))
                        File.Delete(path);
                    _tempFiles.Remove(path);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
    }
}
