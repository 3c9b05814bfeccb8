// Stand-in for the Infragistics WinForms controls (not the original library): the value lists of a grid
// layout, by index and key (added here by the grid until the core declares the collection).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win
{
    public partial class ValueListsCollection : IEnumerable<ValueList>, IEnumerable
    {
        private readonly List<ValueList> lists = new List<ValueList>();

        public int Count => lists.Count;
        public ValueList this[int index] => lists[index];

        public ValueList this[string key]
        {
            get
            {
                foreach (var list in lists)
                    if (string.Equals(list.Key, key, StringComparison.OrdinalIgnoreCase))
                        return list;
                throw new ArgumentException("Key not found: " + key, nameof(key));
            }
        }

        public bool Exists(string key)
        {
            foreach (var list in lists)
                if (string.Equals(list.Key, key, StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }

        public ValueList Add(string key)
        {
            var list = new ValueList { Key = key };
            lists.Add(list);
            return list;
        }

        public ValueList Add() => Add((string)null);

        public ValueList Add(ValueList list)
        {
            lists.Add(list);
            return list;
        }

        public void AddRange(ValueList[] items) => lists.AddRange(items);
        public void Remove(ValueList list) => lists.Remove(list);
        public void Remove(string key) => lists.RemoveAll(l => string.Equals(l.Key, key, StringComparison.OrdinalIgnoreCase));
        public void Clear() => lists.Clear();
        public IEnumerator<ValueList> GetEnumerator() => lists.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => lists.GetEnumerator();
    }
}
