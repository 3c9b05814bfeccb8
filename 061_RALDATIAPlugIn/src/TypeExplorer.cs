namespace RALDATIA.PlugIn
{
    #region using directives

    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using RALDATIA.Helper;

    #endregion using directives

    /// <summary>
    /// A utility class to find all types for a given dll.
    /// </summary>
    public static class TypeExplorer
    {
        #region static: Locals

        /// <summary>
        /// Cache of every type seen, keyed by full name; a name is stored once and later loads keep
        /// the first type found under it.
        /// </summary>
        static readonly Dictionary<string, Type> TypesDct = new Dictionary<string, Type>();

        static string _latestAssemblyVersion;

        static string _dllPath;

        #endregion static: Locals

        #region public static: Properties

        public static string LatestAssemblyVersion
        {
            get { return _latestAssemblyVersion; }
            set { _latestAssemblyVersion = value; }
        }

        public static string DllPath
        {
            get { return _dllPath; }
            set { _dllPath = value; }
        }

        #endregion public static: Properties

        #region static: Constructor

        static TypeExplorer()
        {
            LatestAssemblyVersion = string.Empty;
        }

        #endregion static: Constructor

        #region public static: LoadTypes

        /// <summary>
        /// Returns the types of every dll in the folder named by the "&lt;key&gt;Path" setting,
        /// then of each dll in the semicolon-separated "&lt;key&gt;" setting, e.g. "A.dll;B.dll".
        /// Duplicates across both sources are kept in the list.
        /// </summary>
        public static List<Type> LoadTypes(string key)
        {
            var fenbeLiaPublisher = LoadPluginDirectory(key + "Path");

            var dlls = ConfigurationManager.AppSettings[key];
            if (!string.IsNullOrEmpty(dlls))
            {
                // Empty entries from doubled or trailing semicolons are dropped.
                var dllArr = dlls.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var dll in dllArr)
                {
                    fenbeLiaPublisher.AddRange(LoadAssemblyTypes(dll));
                }
            }
            return fenbeLiaPublisher;
        }

        #endregion public static: LoadTypes

        #region public static: LoadType

        /// <summary>
        /// Loads a type from a specific dll
        /// </summary>
        /// <param name="dll">
        /// name of the file or it is the full path
        /// </param>
        /// <param name="typeName">full name of the type</param>
        /// <returns>Type if exist else null</returns>
        public static Type LoadType(string dll, string typeName)
        {
            // check if we already have the type in the cache
            if (TypesDct.ContainsKey(typeName))
            {
                // The cache hit returns before the dll is consulted, so the same type name given
                // with a different dll still yields the cached type.
                return TypesDct[typeName];
            }

            // first check the current assembly then all others
            var type = Type.GetType(String.Format("{0}, {1}", typeName, dll));

            if (type != null)
            {
                // Only a hit from Type.GetType is cached here; LoadAssemblyTypes caches the later
                // hits itself.
                TypesDct.Add(typeName, type);
                return type;
            }

            if (DllPath == null)
            {
                // Set once on first need; a value assigned beforehand is kept.
                DllPath = AssemblyExtension.GetCurrentExecutingDirectory();
            }

            if (string.IsNullOrEmpty(dll))
            {
                // Without a dll only the cache and Type.GetType are tried, not the loaded
                // assemblies.
                return null;
            }

            // if the file are, load all types from it and check if the type is loaded
            var dllFile = Path.Combine(DllPath, dll);
            type = File.Exists(dllFile) ? LoadAssemblyTypes(dllFile).FirstOrDefault(t => t.FullName == typeName) : null;
            if (type != null)
            {
                return type;
            }

            // if not just check all available types for this assembly
            type = LoadAssemblyTypes(dll).FirstOrDefault(t => t.FullName == typeName);
            if (type != null)
            {
                return type;
            }

            // Last resort: search every assembly already loaded in the domain for the name.
            var allAssemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (Assembly assembly in allAssemblies)
            {
                type = assembly.GetType(typeName);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }

        #endregion public static: LoadType

        #region public static: AssemblyVersion

        /// <summary>
        /// An extension method on Assembly to get the version
        /// number as a string
        /// </summary>
        /// <param name="assembly">assembly to find version</param>
        /// <returns>version number for the assembly</returns>
        public static string AssemblyVersion(this Assembly assembly)
        {
            var assemblyInfo = new AssemblyName(assembly.FullName);
            // Throws if the assembly name carries no version.
            return assemblyInfo.Version.ToString();
        }

        #endregion public static: AssemblyVersion

        #region public static: AssemblyInfo

        public static Assembly AssemblyInfo(string file)
        {
            // The suffix check ignores case, so "X.DLL" is used as given.
            if (!file.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
            {
                file += ".dll";
            }

            // A name with no backslash is taken to sit next to the running assembly; a
            // forward-slash path is used as given.
            if (!file.Contains("\\"))
            {
                var currentDirectory = AssemblyExtension.GetCurrentExecutingDirectory();
                file = Path.Combine(currentDirectory, file);
            }
            return Assembly.LoadFrom(file);
        }

        #endregion public static: AssemblyInfo

        #region public static: LoadAssemblyTypes

        public static Type[] LoadAssemblyTypes(string file)
        {
            var assembly = AssemblyInfo(file);
            var assemblyName = new AssemblyName(assembly.FullName);
            LatestAssemblyVersion = string.Concat(assemblyName.Name, "_v_", assemblyName.Version);

            // GetTypes throws ReflectionTypeLoadException if any type in the assembly cannot be
            // loaded, so one bad plug-in stops the whole load.
            var types = assembly.GetTypes();

            foreach (var type in types)
            {
                if (!TypesDct.ContainsKey(type.FullName))
                {
                    TypesDct.Add(type.FullName, type);
                }
            }

            return types;
        }

        #endregion public static: LoadAssemblyTypes

        #region public static: LoadPluginDirectory

        public static List<Type> LoadPluginDirectory(string key)
        {
            var pluginDirectory = ConfigurationManager.AppSettings[key];
            var pluginTypes = new List<Type>();

            if (string.IsNullOrEmpty(pluginDirectory))
            {
                return pluginTypes;
            }
            try
            {
                string[] files = Directory.GetFiles(pluginDirectory, "*.dll");

                foreach (var file in files)
                {
                    pluginTypes.AddRange(LoadAssemblyTypes(file));
                }
            }
            catch (Exception ex)
            {
                // Wraps any failure, including those from loading a dll, with the directory
                // message; the original stays as the inner exception.
                throw new Exception("Unable to get files from directory\n" + ex.Message, ex);
            }

            return pluginTypes;
        }

        #endregion public static: LoadPluginDirectory
    }
}
