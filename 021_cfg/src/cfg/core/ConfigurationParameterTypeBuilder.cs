/*
 * Uses reflection to flatten a type's public fields and properties into configuration parameter
 * descriptors. Value-type and string members become one descriptor each, and class-typed members
 * are expanded recursively under a dotted path. Scope starts from the type's attribute, or
 * Company, and each member's own attribute overrides it. The top-level result is registered with
 * TypeManager once per type. A per-thread list of types being built stops self-referencing types
 * from recursing forever.
 */
using System;
using System.Collections;
using System.Reflection;

namespace cfg.core
{
    public class ConfigurationParameterTypeBuilder
    {
        private static ConfigurationParameterTypeBuilder _instance;

        /// <summary>
        /// ThreadStatic fields get no per-thread initializer, so BuildFromType creates the list
        /// itself on each thread's first use.
        /// </summary>
        [ThreadStatic]
        private static ArrayList _typesInBuild;

        private ConfigurationParameterTypeBuilder()
        { }

        public static ConfigurationParameterTypeBuilder Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ConfigurationParameterTypeBuilder();
                }
                return _instance;
            }
        }

        public ConfigurationParameterType[] BuildFromType(Type type)
        {
            // Only the first request for a type builds; later calls return what TypeManager holds
            // for it.
            if (!TypeManager.Contains(type))
            {
                TypeManager.RegisterType(type, BuildFromType(string.Empty, type, CheckIsTypeHasParameterAttribute(ScopeType.Company, type)));
            }
            return TypeManager.GetConfigurationParameters(type);
        }

        private ConfigurationParameterType[] BuildFromType(string prefix, Type type, ScopeType scope)
        {
            if (_typesInBuild == null)
            {
                _typesInBuild = new ArrayList();
            }
            if (_typesInBuild.Contains(type))
            {
                // A type already on the current build path contributes nothing: for class Node {
                // public Node Next; }, the Next member yields an empty array instead of recursing.
                return new ConfigurationParameterType[0];
            }
            _typesInBuild.Add(type);
            try
            {
                ArrayList configParams = new ArrayList();
                foreach (FieldInfo fInfo in type.GetFields())
                {
                    // Readonly, static and [NonSerialized] fields are skipped.
                    if (!fInfo.IsInitOnly && !fInfo.IsStatic && !fInfo.IsNotSerialized)
                    {
                        // Structs and enums are leaves and are not expanded into their own
                        // members.
                        if (fInfo.FieldType.IsValueType || fInfo.FieldType == typeof(string))
                        {
                            configParams.AddRange(ParseValueType(CreateFieldValuePath(prefix, fInfo), fInfo.FieldType, CheckIsFieldHasParameterAttribute(scope, fInfo)));
                        }
                        else if (fInfo.FieldType.IsClass)
                        {
                            configParams.AddRange(ParseClassType(CreateFieldValuePath(prefix, fInfo), fInfo.FieldType, CheckIsFieldHasParameterAttribute(scope, fInfo)));
                        }
                    }
                }

                // Properties get no static or read-only filter.
                foreach (PropertyInfo pInfo in type.GetProperties())
                {
                    if (pInfo.PropertyType.IsValueType || pInfo.PropertyType == typeof(string))
                    {
                        configParams.AddRange(ParseValueType(CreatePropertyValuePath(prefix, pInfo), pInfo.PropertyType, CheckIsFieldHasParameterAttribute(scope, pInfo)));
                    }
                    else if (pInfo.PropertyType.IsClass)
                    {
                        configParams.AddRange(ParseClassType(CreatePropertyValuePath(prefix, pInfo), pInfo.PropertyType, CheckIsFieldHasParameterAttribute(scope, pInfo)));
                    }
                }


                return (ConfigurationParameterType[])configParams.ToArray(typeof(ConfigurationParameterType));
            }
            finally
            {
                // The type is removed on the way back out, so the guard covers one path only: two
                // fields of the same class type are both expanded.
                _typesInBuild.Remove(type);
            }

        }

        private ScopeType CheckIsFieldHasParameterAttribute(ScopeType scope, FieldInfo fInfo)
        {
            if (fInfo.GetCustomAttributes(typeof(ConfigurationParameterAttribute), true).Length != 0)
            {
                // The first ConfigurationParameterAttribute found, including inherited ones, sets
                // the scope passed to this member and everything under it.
                return (fInfo.GetCustomAttributes(typeof(ConfigurationParameterAttribute), true)[0] as ConfigurationParameterAttribute).Scope;
            };
            return scope;
        }

        private ScopeType CheckIsFieldHasParameterAttribute(ScopeType scope, PropertyInfo pInfo)
        {
            if (pInfo.GetCustomAttributes(typeof(ConfigurationParameterAttribute), true).Length != 0)
            {
                return (pInfo.GetCustomAttributes(typeof(ConfigurationParameterAttribute), true)[0] as ConfigurationParameterAttribute).Scope;
            };
            return scope;
        }

        private ScopeType CheckIsTypeHasParameterAttribute(ScopeType scope, Type type)
        {
            if (type.GetCustomAttributes(typeof(ConfigurationParameterAttribute), true).Length != 0)
            {
                return (type.GetCustomAttributes(typeof(ConfigurationParameterAttribute), true)[0] as ConfigurationParameterAttribute).Scope;
            };
            return scope;
        }

        private static string CreateFieldValuePath(string prefix, FieldInfo fInfo)
        {
            if (prefix == string.Empty)
            {
                // The top level uses the declaring type's name, e.g. Settings.Port, or Base.Port
                // for a field inherited from Base. Nested members extend the prefix, as in
                // Settings.Db.Host.
                return string.Format("{0}.{1}", fInfo.DeclaringType.Name, fInfo.Name);
            }
            return string.Format("{0}.{1}", prefix, fInfo.Name);
        }

        private static string CreatePropertyValuePath(string prefix, PropertyInfo pInfo)
        {
            if (prefix == string.Empty)
            {
                return string.Format("{0}.{1}", pInfo.DeclaringType.Name, pInfo.Name);
            }
            return string.Format("{0}.{1}", prefix, pInfo.Name);
        }

        public ConfigurationParameterType[] ParseValueType(string parentName, Type type, ScopeType scope)
        {
            return new ConfigurationParameterType[] { ConfigurationParameterType.CreateConfigurationParameter(parentName, type, scope) };
        }

        /// <summary>
        /// Public entry into the recursion: it uses the caller's prefix, shares this thread's build
        /// list and bypasses TypeManager registration.
        /// </summary>
        public ConfigurationParameterType[] ParseClassType(string parentName, Type type, ScopeType scope)
        {
            return BuildFromType(parentName, type, scope);
        }
    }
}
