/*
 * Resolves the folder that holds an assembly and builds paths under it, creating a folder when
 * needed.
 */
using System;
using System.IO;
using System.Reflection;

namespace RALDATIA.Helper
{
    public static class AssemblyExtension
    {
        public static string GetCurrentExecutingDirectory()
        {
            // GetExecutingAssembly yields the assembly containing this helper, not the caller's.
            return GetCurrentExecutingDirectory(Assembly.GetExecutingAssembly());
        }

        public static string GetCurrentExecutingDirectory(this Assembly assembly)
        {
            // CodeBase is a file URI; LocalPath turns it into a normal file system path.
            var path = new Uri(assembly.CodeBase).LocalPath;

            return Path.GetDirectoryName(path);
        }



        public static string InExecFolder(this string path)
        {
            return Path.Combine(GetCurrentExecutingDirectory(), path);
        }

        public static string GetRelativeFolder(this string path, string folder)
        {
            // An empty folder resolves path against the executing folder; otherwise folder is
            // appended to path. The result is created if missing.
            var fullPath = string.IsNullOrEmpty(folder) ? path.InExecFolder() : Path.Combine(path, folder);

            fullPath.CheckDirectory();

            return fullPath;
        }

    }
}
