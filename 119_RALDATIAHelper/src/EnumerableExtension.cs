using System;
using System.Collections.Generic;
using System.Linq;

namespace RALDATIA.Helper {
    /// <summary>
    /// Extension methods for IEnumerating
    /// </summary>
    public static class EnumerableExtension {

        /// <summary>
        /// Add a range of items to a collection
        /// </summary>
        public static ICollection<T> AddRange<T>(this ICollection<T> collection, IEnumerable<T> items) {
            foreach (T item in items) {
                collection.Add(item);
            }
            return collection;
        }

        /// <summary>
        /// Performs an action on each item of an enumeration.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="action">The function to perform on each item.</param>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action) {
            foreach (T item in source) {
                action(item);
            }
        }

        /// <summary>
        /// Converts an <see cref="IEnumerator{T}"/> to an <see cref="IEnumerable{T}"/>.
        /// </summary>
        public static IEnumerable<T> FromEnumerator<T>(IEnumerator<T> enumerator) {
            while (enumerator.MoveNext()) {
                yield return enumerator.Current;
            }
        }

        /// <summary>
        /// Creates an <see cref="IEnumerable{T}"/> using an generator function.
        /// </summary>
        public static IEnumerable<T> Generate<T>(Func<T> generator) where T : class {
            while (true) {
                T item;
                if ((item = generator()) != null) {
                    yield return item;
                } else {
                    yield break;
                }
            }
        }

        /// <summary>
        /// Creates an <see cref="IEnumerable{T}"/> using an generator function.
        /// </summary>
        public static IEnumerable<T> Generate<T>(Func<T?> generator) where T : struct {
            while (true) {
                T? item = generator();
                if (item.HasValue) yield return item.Value;
                else yield break;
            }
        }

        /// <summary>Repeat the item.</summary>
        /// <returns>Set of <see cref="ICollection{T}"/> that has been repeated till the count is reached.</returns>
        public static ICollection<T> Repeat<T>(this ICollection<T> collection, T item, int count) {

            collection.Clear();
            collection.AddRange(Enumerable.Repeat(item, count));

            return collection;
        }

        /// <summary>
        /// Shuffles an enumeration using the Knuth-Fisher-Yates algorithm.
        /// </summary>
        /// <param name="source">The <see cref="IEnumerable{T}"/>.</param>
        public static IEnumerable<T> Shuffle<T>(this IEnumerable<T> source) {
            return source.Shuffle(new Random());
        }

        /// <summary>
        /// Shuffles an enumeration using the Knuth-Fisher-Yates algorithm.
        /// </summary>
        /// <param name="source">The <see cref="IEnumerable{T}"/>.</param>
        /// <param name="random">The <see cref="Random"/> implementation to use.</param>
        public static IEnumerable<T> Shuffle<T>(this IEnumerable<T> source, Random random) {

            T[] result = source.ToArray();
            for (int i = 0; i < result.Length; i++) {
                int rnd = random.Next(i + 1);
                T temp = result[rnd];
                result[rnd] = result[i];
                result[i] = temp;
            }

            return result;
        }

        /// <summary>
        /// Gets the enumerable containing a single item.
        /// </summary>
        public static IEnumerable<T> Single<T>(T value) {
            return Enumerable.Repeat(value, 1);
        }
    }
}
