/*
 * Keeps a process-wide, case-insensitive index from simple type name to TypeInfo, which holds the
 * type, its configuration parameters and a lazily created default instance. The static constructor
 * scans this assembly and hands each type marked with ConfigurationParameterAttribute to
 * ConfigurationParameterTypeBuilder; RegisterType adds entries, and the lookup methods read them
 * back by Type.Name or by a name string.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;

namespace cfg.core
{
    internal class TypeManager
    {
        internal class TypeInfo
        {
            Type _objectType;
            ConfigurationParameterType[] _configurationParameters;
            object _defaultInstance ;
            object so_defaultInstance = new object();

            /// <summary>
            /// Registers each given parameter with ConfigurationParameterManager as the entry is
            /// built; a null array registers nothing and leaves Parameters null.
            /// </summary>
            public TypeInfo(Type objectType, ConfigurationParameterType[] configurationParameters)
            {
                _objectType = objectType;
                _configurationParameters = configurationParameters;
                if (configurationParameters != null)
                {
                    foreach (ConfigurationParameterType p in configurationParameters)
                        ConfigurationParameterManager.Register(p);
                }                
            }
         
            public ConfigurationParameterType[] Parameters
            {
                get { return _configurationParameters; }
            }
            public Type ObjectType
            {
                get { return _objectType; }
            }
         
            public object DefaultInstance
            {
                get
                {
                    // Created once under the lock via Activator.CreateInstance, so the type needs
                    // a public parameterless constructor; later reads return the same object.
                    lock (so_defaultInstance)
                        if (_defaultInstance == null)
                            _defaultInstance = Activator.CreateInstance(_objectType);
                    return _defaultInstance;                    
                }
            }

         
        }
        static Hashtable _typeIndexer;
        static private object so_typeIndexer;
        
   
        static TypeManager()
        {
            so_typeIndexer = new object();
            // Failures during the scan are swallowed so the type initializer never throws; types
            // processed before the failure stay registered.
            try
            {
                Assembly ass = typeof(TypeManager).Assembly;
                RegisterAllTypes(ass);
            }
            catch { }
        }

        static void RegisterAllTypes(Assembly ass)
        {
            foreach (Type t in LoadableTypes(ass))
            {
                if (IsTypeMarketConfigurationParameter(t))
                {
                    ConfigurationParameterTypeBuilder.Instance.BuildFromType(t);
                }
            }

        }
        
        /// <summary>
        /// The types of the assembly that load here: where some can't (the WPF types under Mono),
        /// the others are still given.
        /// </summary>
        internal static Type[] LoadableTypes(Assembly ass)
        {
            try
            {
                return ass.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return Array.FindAll(e.Types, t => t != null);
            }
        }

        static bool IsTypeMarketConfigurationParameter(Type type)
        {
            return type.GetCustomAttributes(typeof(ConfigurationParameterAttribute), true).Length > 0;
        }

        static Hashtable TypeIndexer
        {
            get
            {
                lock (so_typeIndexer)
                    if (_typeIndexer == null)
                        _typeIndexer = CollectionsUtil.CreateCaseInsensitiveHashtable();
                return _typeIndexer;
            }
        }

        public static bool Contains(Type type)
        {
            // Keys are Type.Name without namespace and compared case-insensitively, so two types
            // whose simple names differ only by namespace or case share one key.
            return TypeIndexer.ContainsKey(type.Name);
        }

        public static ConfigurationParameterType[] GetConfigurationParameters(Type type)
        {
            return ((TypeInfo)TypeIndexer[type.Name]).Parameters;
        }

        public static void RegisterType(Type type, ConfigurationParameterType[] cfgParams )
        {
            // Hashtable.Add throws ArgumentException when the name is already registered.
            TypeIndexer.Add(type.Name, new TypeInfo(type, cfgParams));
        }

        public static Type FindType(string name )
        {
            // An unregistered name gives null from the indexer, so this and the neighbouring
            // lookups throw NullReferenceException.
            return ((TypeInfo)TypeIndexer[name]).ObjectType;
        }

        public static object GetTypeDefaultObjectValue(string name)
        {
            return ((TypeInfo)TypeIndexer[name]).DefaultInstance;
        }
    }
}
