/*
 * Hands out items in rotating order: each enumeration starts one position after the previous one,
 * wraps around, and skips indexes marked bad. A thread-local value remembers the index last
 * yielded on each thread, so MarkBad called mid-iteration marks the item that thread just
 * received, and MarkAllFree clears every mark.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace RALDATIA.Helper
{
    public class RoundRobinList<T>: IEnumerable<T>
    {
        public RoundRobinList(IEnumerable<T> list, bool randomStart = false)
        {
            if (list == null || !list.Any())
            {
                throw new ArgumentException("One or more items must be provided", nameof(list));
            }
            // The bad list and the thread-local both store indexes into this array.
            items = list.ToArray();

            if (randomStart)
            {
                Random rnd = new Random();
                // The start index falls in the range zero to count minus one.
                head = rnd.Next(list.Count());
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            int start;
            // The array doubles as the lock for head, so concurrent enumerations each get a
            // distinct start; with 3 items and head at 2, this one starts at 2 and head wraps to
            // 0.
            lock (items)
            {
                start = head++;
                if (head == items.Length)
                {
                    head = 0;
                }
            }

            for (var i = start; i < items.Length; i++)
            {
                // Records, per thread, the index being returned so MarkBad can mark the item the
                // caller is holding.
                if (IsBad(i))
                    continue;
                current.Value = i;
                yield return items[i];
            }

            // This second pass covers the indexes before start, so each unmarked item appears once
            // per enumeration.
            for (var i = 0; i < start; i++)
            {
                if (IsBad(i))
                    continue;
                current.Value = i;
                yield return items[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }


        private readonly T[] items;
        private readonly List<int> bad = new List<int>();
        private int head;
        private readonly ThreadLocal<int> current = new ThreadLocal<int>();

        private bool IsBad(int i)
        {
            lock (bad)
            {
                return bad.Contains(i);
            }
        }

        public void MarkAllFree()
        {
            lock (bad)
            {
                bad.Clear();
            }
        }
        public void MarkBad()
        {
            lock (bad)
            {
                var k = current.Value;
                if (!bad.Contains(k))
                {
                    bad.Add(k);
                }

                // Marking the last free index still records it before this exception is thrown.
                if(bad.Count >= items.Length)
                    throw new Exception("There are no available items in the RoundRobinList");
            }
        }

        /// <summary>
        /// Counts the items not currently marked bad.
        /// </summary>
        public int GetFree()
        {
            lock (bad)
            {
                return items.Length-bad.Count;
            }
        }
    }
}
