using System;
using System.Collections.Generic;
using System.Linq;

namespace Service.Facade.Interfaces.Exceptions.IncommExceptions
{
    /// <summary>
    /// Tells whether the status details of a server reply name an Incomm exception
    /// (<see cref="IncommException"/> or an exception derived from it).
    /// </summary>
    public static class IncommExceptionManager
    {
        private static readonly Lazy<HashSet<string>> ExceptionNames = new Lazy<HashSet<string>>(LoadExceptionNames);

        /// <summary>
        /// True when the text is the name (short or full) of an Incomm exception, alone or
        /// followed by ':' and its message.
        /// </summary>
        public static bool IsIncommException(string exceptionName)
        {
            if (string.IsNullOrWhiteSpace(exceptionName))
                return false;

            string name = exceptionName.Trim();
            int colon = name.IndexOf(':');
            if (colon >= 0)
                name = name.Substring(0, colon).Trim();

            return ExceptionNames.Value.Contains(name);
        }

        private static HashSet<string> LoadExceptionNames()
        {
            Type baseType = typeof(IncommException);
            IEnumerable<Type> types;
            try
            {
                types = baseType.Assembly.GetTypes();
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                types = ex.Types.Where(t => t != null);
            }

            HashSet<string> names = new HashSet<string>(StringComparer.Ordinal);
            foreach (Type type in types.Where(t => baseType.IsAssignableFrom(t)))
            {
                names.Add(type.Name);
                names.Add(type.FullName);
            }
            return names;
        }
    }
}
