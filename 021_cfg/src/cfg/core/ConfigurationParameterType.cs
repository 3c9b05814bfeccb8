/*
 * Describes one parameter by a dotted name. The first segment names the source object type, and
 * the remaining segments form a member path walked by reflection. For "Settings.Network.Port", the
 * source type is Settings and the path is Network, then Port. DefaultValue applies that path to
 * the default object TypeManager returns for the first segment. SetParameterValue walks the same
 * path and converts the value to the target member's type before assigning it.
 */
using System;
using System.Reflection;

namespace cfg.core
{
    public class ConfigurationParameterType
    {
        private readonly string _name;
        private readonly Type _type;
        private readonly ScopeType _scopeType;

        private ConfigurationParameterType(string name, Type type, ScopeType scopeType)
        {
            _name = name;
            _type = type;
            _scopeType = scopeType;
        }

        public string Name
        {
            get { return _name; }
        }

        public Type Type
        {
            get { return _type; }
        }

        public ScopeType Scope
        {
            get { return _scopeType; }
        }

        public object DefaultValue
        {
            get { return GetParameterValue(TypeManager.GetTypeDefaultObjectValue(SourceObjectTypeName)); }
        }

        /// <summary>
        /// Starts at segment index 1, skipping the type name. A missing member or a null
        /// intermediate value gives null from then on. A name without a dot returns sourceObject
        /// itself.
        /// </summary>
        public object GetParameterValue(object sourceObject)
        {
            MemberInfo member = null;
            object currentObject = sourceObject;

            string[] parameterPath = Name.Split('.');

            for (int i = 1; i < parameterPath.Length; i++)
            {
                member = FindMember(currentObject, parameterPath[i]);
                currentObject = GetMemberValue(member, currentObject);
            }

            return currentObject;
        }

        /// <summary>
        /// Only fields and properties yield a value; any other member kind, or null, gives null.
        /// </summary>
        private object GetMemberValue(MemberInfo member, object sourceObject)
        {
            if (member is FieldInfo)
            {
                return ((FieldInfo)member).GetValue(sourceObject);
            }
            if (member is PropertyInfo)
            {
                return ((PropertyInfo)member).GetValue(sourceObject, null);
            }
            return null;
        }

        /// <summary>
        /// Converts only when the value's runtime type differs from the declared type. For example,
        /// the string "3" assigned to an int field goes through ConvertValue first. A null value is
        /// assigned unchanged.
        /// </summary>
        private void SetMemberValue(MemberInfo member, object sourceObject, object value)
        {
            if (member is FieldInfo)
            {
                object finalValue = value;
                if ((value != null) && (!value.GetType().Equals(((FieldInfo)member).FieldType)))
                {
                    finalValue = ConvertValue(value, ((FieldInfo)member).FieldType);
                }

                ((FieldInfo)member).SetValue(sourceObject, finalValue);
                return;
            }

            if (member is PropertyInfo)
            {
                if ((value != null) && (value.GetType() != ((PropertyInfo)member).PropertyType))
                {
                    value = ConvertValue(value, ((PropertyInfo)member).PropertyType);
                }
                ((PropertyInfo)member).SetValue(sourceObject, value, null);
            }
        }

        /// <summary>
        /// Uses the first public member found with that name, whatever its kind.
        /// </summary>
        private static MemberInfo FindMember(object sourceObject, string memberName)
        {
            if (sourceObject == null || sourceObject.GetType().GetMember(memberName).Length == 0) return null;
            return sourceObject.GetType().GetMember(memberName)[0];
        }

        /// <summary>
        /// Nullable targets are unwrapped, so an int? target converts to int. For enums a string is
        /// parsed by name, case-sensitively, and a number maps to the value with that number.
        /// Everything else goes through Convert.ChangeType.
        /// </summary>
        private static object ConvertValue(object value, Type targetType)
        {
            Type underlying = Nullable.GetUnderlyingType(targetType) ?? targetType;
            if (underlying.IsEnum)
            {
                return value is string ? Enum.Parse(underlying, (string)value) : Enum.ToObject(underlying, value);
            }
            return Convert.ChangeType(value, underlying);
        }

        /// <summary>
        /// Walks every segment but the last to reach the owning object, then sets the last member.
        /// If an intermediate is null, FindMember yields null and nothing is set. If an
        /// intermediate is a struct, the set lands on a boxed copy and the source object is
        /// unchanged.
        /// </summary>
        public void SetParameterValue(object sourceObject, object value)
        {
            MemberInfo member = null;
            object currentObject = sourceObject;

            string[] parameterPath = Name.Split('.');

            member = FindMember(currentObject, parameterPath[1]);

            for (int i = 1; i < parameterPath.Length; i++)
            {
                member = FindMember(currentObject, parameterPath[i]);

                if (i < parameterPath.Length - 1)
                {
                    currentObject = GetMemberValue(member, currentObject);
                    continue;
                }

                SetMemberValue(member, currentObject, value);
            }
        }

        /// <summary>
        /// Text before the first dot; the whole name when there is no dot.
        /// </summary>
        public string SourceObjectTypeName
        {
            get
            {
                return _name.Split('.')[0];
            }
        }

        internal static ConfigurationParameterType CreateConfigurationParameter(string name, Type type, ScopeType scopeType)
        {
            return new ConfigurationParameterType(name, type, scopeType);
        }

        /// <summary>
        /// Evaluating DefaultValue here performs the reflection walk on each call.
        /// </summary>
        public override string ToString()
        {
            return $"{base.ToString()} : {Name}({DefaultValue}),{Type.Name},{Scope.ToString()}";
        }
    }
}
