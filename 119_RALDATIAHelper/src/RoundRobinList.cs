using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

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
            items = list.ToArray();

            if (randomStart)
            {
                Random rnd = new Random();
                head = rnd.Next(list.Count());
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            int start;
            // Each enumeration takes the current head and moves it on by one, wrapping at the end.
            // With three items, starts go 0, 1, 2, 0.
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
                // Records the index just reached so MarkBad can mark the item the caller is
                // holding.
                if (bad.Contains(j = i))
                    continue;
                yield return items[i];
            }

            for (var i = 0; i < start; i++)
            {
                if (bad.Contains(j = i))
                    continue;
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
        private int j;

        public void MarkAllFree()
        {
            bad.Clear();
        }
        /// <summary>
        /// The mark stays even when this throws because every item is marked. MarkAllFree clears
        /// all marks.
        /// </summary>
        public void MarkBad()
        {
            if (!bad.Contains(j))
            {
                bad.Add(j);
            }
            
            if(bad.Count >= items.Length)
                throw new Exception("There are no available items in the RoundRobinList");
        }

        public int GetFree()
        {
            return items.Length-bad.Count;
        }
    }
}
