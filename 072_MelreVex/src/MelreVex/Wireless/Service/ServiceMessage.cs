using System;
using System.Collections;

namespace MelreVex.Wireless.Service
{
    /// <summary>
    /// Request and answer of the business entity service: named queries (an entity of the kind
    /// asked for, its filled fields being the filter) going out, and the result under the same
    /// name coming back.
    /// </summary>
    [Serializable]
    public class ServiceMessage
    {
        /// <summary>
        /// Entries by name.
        /// </summary>
        private Hashtable _values = new Hashtable();

        /// <summary>The message's values, each as a name and value pair.</summary>
        public IDictionaryEnumerator GetEnumerator()
        {
            return _values.GetEnumerator();
        }

        public ServiceMessage()
        {
        }

        /// <summary>
        /// Adds a query under the given name; a second query under the same name replaces the first.
        /// </summary>
        public void AddQuery(string name, object query)
        {
            if (name == null)
                throw new ArgumentNullException("name");
            _values[name] = query;
        }

        /// <summary>
        /// True when an entry is held under the name.
        /// </summary>
        public bool ContainsKey(string name)
        {
            if (name == null)
                throw new ArgumentNullException("name");
            return _values.ContainsKey(name);
        }

        /// <summary>
        /// The value held under the name (the server's result for that query in an answer), or
        /// null when there is none.
        /// </summary>
        /// <summary>
        /// The entities and their collections a message carries, as the entity service's known
        /// types: the business entities' namespaces (the assembly's other types need WPF, which Mono
        /// lacks).
        /// </summary>
        public static System.Collections.Generic.IEnumerable<Type> EntityTypes(System.Reflection.ICustomAttributeProvider provider)
        {
            Type[] types;
            try { types = typeof(BusinessBase.Entity).Assembly.GetTypes(); }
            catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types; }
            foreach (var type in types)
                if (type != null && type.Namespace != null && (type.Namespace.StartsWith("MelreVex.Wireless.Business") || type.Namespace == "BusinessBase") && !type.IsAbstract && !type.ContainsGenericParameters && (typeof(BusinessBase.Entity).IsAssignableFrom(type) || typeof(BusinessBase.FLCollection).IsAssignableFrom(type)))
                    yield return type;
        }

        public object GetValue(string name)
        {
            if (name == null)
                throw new ArgumentNullException("name");
            return _values[name];
        }
    }
}
