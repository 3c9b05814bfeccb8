/*
 * File system helpers delete a folder tree, create missing folders, resolve a folder from
 * appSettings or the executing folder, and list files matching a mask.
 */
using System.Configuration;
using System.IO;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace RALDATIA.Helper
{
    public static class DirectoryHelper
    {
        public static bool TryDelete(this string path)
        {
            try
            {
                // Recursive delete of the folder and everything in it.
                Directory.Delete(path, true);
            }
            // Silently ignore any error
            catch { };

            // Success means the folder no longer exists, so a path that never existed returns
            // true.
            return !Directory.Exists(path);
        }

        // ----------- check_and_create -----------

        public static void CheckDirectory(this string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        public static string CheckSubFolder(this string key)
        {
            var item = ConfigurationManager.AppSettings[key];

            if (string.IsNullOrEmpty(item))
            {
                // With no setting, a folder named after the key under the executing folder is
                // used; GetRelativeFolder creates it.
                item = string.Empty.InExecFolder().GetRelativeFolder(key);
            }

            item.CheckDirectory();

            return item;
        }

        public static IEnumerable<string> ByMask(this string path, string mask)
        {
            if (!Directory.Exists(path))
            {
                // A missing folder gives null, not an empty sequence, so callers must check.
                return null;
            }

            // Returns full paths of matching files.
            return Directory.GetFiles(path, mask);
        }
    }
}
