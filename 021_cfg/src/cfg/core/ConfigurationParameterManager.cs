/*
 * Static registry of parameter types keyed by name, with case-insensitive lookup. Register fills
 * it; GetByName, GetByScope and GetAll read it. ConfigurationContext uses GetByScope to fill its
 * parameter list and GetByName to check scope and resolve defaults. The static constructor calls
 * TypeManager.Contains before any member runs.
 */
using System;
using System.Collections;
using System.Collections.Specialized;

namespace cfg.core
{
    public class ConfigurationParameterManager
    {
        private static Hashtable _registeredTypes;
        private static object so_registeredTypes = new object();

        static ConfigurationParameterManager()
        {
            TypeManager.Contains(typeof(object));
        }

        private ConfigurationParameterManager()
        {
        }

        /// <summary>
        /// The lock guards the creation of the table. Add calls and enumeration take the same
        /// lock; single lookups are not locked.
        /// </summary>
        private static Hashtable RegisteredTypes
        {
            get
            {
                lock (so_registeredTypes)
                    if (_registeredTypes == null)
                        _registeredTypes = CollectionsUtil.CreateCaseInsensitiveHashtable();
                return _registeredTypes;
            }
        }

        /// <summary>
        /// Hashtable.Add throws when the name is already present, with case ignored, so "A.b" and
        /// "a.B" collide.
        /// </summary>
        public static void Register(ConfigurationParameterType cfgType)
        {
            lock (so_registeredTypes)
                RegisteredTypes.Add(cfgType.Name, cfgType);
        }

        /// <summary>
        /// Returns null for an unregistered name.
        /// </summary>
        public static ConfigurationParameterType GetByName(string name)
        {
            return (ConfigurationParameterType)RegisteredTypes[name];
        }

        /// <summary>
        /// Returns an empty array without creating the table when nothing has been registered yet.
        /// Order follows hashtable enumeration, not registration order. The overlap test is the
        /// same one IsValidForCurrentContext uses.
        /// </summary>
        public static ConfigurationParameterType[] GetByScope(ScopeType scope)
        {
            ArrayList types = new ArrayList();

            lock (so_registeredTypes)
            {
                if (Object.ReferenceEquals(_registeredTypes, null)) return new ConfigurationParameterType[] { };

                foreach (DictionaryEntry pair in _registeredTypes)
                {
                    if ((((ConfigurationParameterType)pair.Value).Scope & scope) != 0)
                        types.Add((ConfigurationParameterType)pair.Value);
                }
            }
            return (ConfigurationParameterType[])types.ToArray(typeof(ConfigurationParameterType));
        }

        /// <summary>
        /// Copies the values under the lock, so later registrations do not change the returned
        /// array.
        /// </summary>
        public static ConfigurationParameterType[] GetAll()
        {
            lock (so_registeredTypes)
            {
                ConfigurationParameterType[] allTypes = new ConfigurationParameterType[RegisteredTypes.Values.Count];
                RegisteredTypes.Values.CopyTo(allTypes, 0);
                return allTypes;
            }
        }

    }
}
