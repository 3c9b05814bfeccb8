/*
 * Extension helpers build, fill, copy, print and compare dictionaries. IsEqual relies on
 * ToSortedList and on CompareTo from the byte array helpers, so entry order does not affect the
 * result.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using Newtonsoft.Json;

namespace RALDATIA.Helper
{
    public static class DictionaryExtension
    {
        public static Dictionary<string, string> Parse2Dict(this string s, string delim)
        {
            var dct = new Dictionary<string, string>();
            var lines = s.ReadLinesFromString();

            foreach (var l in lines)
            {
                // Only the first two pieces count: with delimiter "=", "a=b=c" stores key a and
                // value b. Lines without the delimiter are skipped.
                var w = l.Split(new[] { delim }, StringSplitOptions.None);

                if (w.Length > 1)
                {
                    // A repeated key makes Add throw.
                    dct.Add(w[0], w[1]);
                }
            }

            return dct;
        }

        /// <summary>
        /// An existing key has its value replaced, otherwise the pair is added.
        /// </summary>
        public static void AddIfNone(this IDictionary dct, object key, object value)
        {
            if (!dct.Contains(key))
            {
                dct.Add(key, value);
            }
            else
            {
               dct[key] = value;
            }
        }

        public static Dictionary<TKey, TValue> Clone<TKey, TValue>(this Dictionary<TKey, TValue> original) where TValue : ICloneable
        {
            // Keeps the original comparer so key lookups behave the same. Keys are shared, while
            // each value is cloned, so a null value throws.
            var ret = new Dictionary<TKey, TValue>(original.Count, original.Comparer);

            foreach (KeyValuePair<TKey, TValue> entry in original)
            {
                ret.Add(entry.Key, (TValue)entry.Value.Clone());
            }

            return ret;
        }

        public static string Display<TKey, TValue>(this Dictionary<TKey, TValue> dict)
        {
            // One "key   =   value" line per entry; an empty dictionary gives an empty string.
            return dict.Aggregate(string.Empty, (current, e) => current + string.Format("{0}   =   {1}", e.Key, e.Value) + Environment.NewLine);
        }

        public static TValue GetOrAdd<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key) where TValue : new()
        {
            if (dict.ContainsKey(key))
                return dict[key];

            // A missing key gets a new instance from the parameterless constructor, which is
            // stored and returned.
            var value = new TValue();
            dict.Add(key, value);

            return value;
        }

        public static bool IsEqual(this IDictionary first, IDictionary second)
        {
            // Different counts fail fast without building sorted copies.
            if (first.Count != second.Count)
            {
                return false;
            }

            // Sorting by key makes insertion order irrelevant; keys must be mutually comparable or
            // SortedList throws.
            var sortedList1 = first.ToSortedList();
            var sortedList2 = second.ToSortedList();

            var bb1 = sortedList1.ToBinary();
            var bb2 = sortedList2.ToBinary();

            // Byte-wise equality of the two binary forms.
            return bb1.CompareTo(bb2);
        }

        public static void SetOrAdd<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, TValue value) where TValue : new()
        {
            if (dict.ContainsKey(key))
            {
                dict[key] = value;
            }
            else
            {
                dict.Add(key, value);
            }
        }

        public static SortedDictionary<string, object> ToSortedDict(this IDictionary dct)
        {
            var dctSorted = new SortedDictionary<string, object>();

            foreach (var k in dct.Keys)
            {
                // Keys are stored by their ToString text, so two keys with the same text make Add
                // throw.
                dctSorted.Add(k.ToString(), dct[k]);
            }

            return dctSorted;
        }

        public static SortedList ToSortedList(this IDictionary dict)
        {
            var sortedList = new SortedList();

            foreach (var key in dict.Keys)
            {
                // SortedList.Add throws on a null or duplicate key.
                sortedList.Add(key, dict[key]);
            }

            return sortedList;
        }
    }
}
