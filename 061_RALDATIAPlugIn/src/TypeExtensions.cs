/*
 * Reflection helpers over types and type names: reading a type's own custom attributes, formatting
 * a type with its assembly, resolving a name with a fallback to TypeExplorer.LoadType, and
 * creating an instance from a name. Both ResolveType and Instantiate try Type.GetType first, but
 * only ResolveType falls back to the plug-in loader and its type cache.
 */
namespace RALDATIA.PlugIn
{
    #region using directives

    using System;
    using System.Collections.Generic;
    using System.Linq;

    #endregion using directives

    public static class TypeExtensions
    {
        #region public static: HasAttribute

        public static bool HasAttribute<T>(this Type type)
        {
            // Passing false counts only attributes declared on this type, not ones inherited from
            // base classes.
            IEnumerable<T> attributes = type.GetCustomAttributes(typeof(T), false).Cast<T>();
            return attributes.Any();
        }

        #endregion public static: HasAttribute

        #region public static: GetAttribute

        public static IEnumerable<T> GetAttribute<T>(this Type type)
        {
            return type.GetCustomAttributes(typeof(T), false).Cast<T>();
        }

        #endregion public static: GetAttribute

        #region public static: FullType

        public static string FullType(this Type type)
        {
            return string.Format("{0}, {1}", type.FullName, type.Assembly);
        }

        #endregion public static: FullType

        #region public static: ResolveType

        /// <summary>
        /// Resolve a type for a given dll
        /// </summary>
        /// <param name="typeName">the name of the type</param>
        /// <param name="dll">the name of the dll</param>
        /// <returns>type for typeName</returns>
        public static Type ResolveType(this string typeName, string dll)
        {
            // Unless typeName is assembly-qualified, Type.GetType searches only the calling
            // assembly and mscorlib, so plug-in types usually reach LoadType.
            var type = Type.GetType(typeName);
            if (type != null)
            {
                return type;
            }

            return TypeExplorer.LoadType(dll, typeName);
        }

        #endregion public static: ResolveType

        #region public static: Instantiate<T>

        public static T Instantiate<T>(this string typeName)
        {
            // There is no plug-in fallback here, so a name that Type.GetType cannot resolve yields
            // default(T).
            var type = Type.GetType(typeName);
            if (type == null)
            {
                return default(T);
            }

            object retVal;
            try
            {
                // This needs a public parameterless constructor; any failure while constructing is
                // swallowed and returns default(T).
                retVal = Activator.CreateInstance(type);
            }
            catch (Exception)
            {
                return default(T);
            }

            // The cast still throws InvalidCastException if the created object is not a T.
            return (T)retVal;
        }

        #endregion public static: Instantiate<T>
    }
}
