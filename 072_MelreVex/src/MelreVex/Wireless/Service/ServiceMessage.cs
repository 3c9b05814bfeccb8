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
        public object GetValue(string name)
        {
            if (name == null)
                throw new ArgumentNullException("name");
            return _values[name];
        }
    }
}
