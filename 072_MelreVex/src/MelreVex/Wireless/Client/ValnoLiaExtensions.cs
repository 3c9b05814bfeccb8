/*
 * Small extension helpers that run an action over a sequence, run an action on a WPF Dispatcher's
 * thread, and find dictionary keys by value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Threading;

namespace MelreVex.Wireless.Client
{
    public static class ValnoLiaExtensions
    {
        public static void ForEach<T>(this System.Collections.Generic.IEnumerable<T> sequence, System.Action<T> action)
        {
            if (sequence == null)
            {
                throw new System.ArgumentNullException("source");
            }
            if (action == null)
            {
                throw new System.ArgumentNullException("action");
            }
            foreach (T current in sequence)
            {
                action.Invoke(current);
            }
        }

        public static void SafeInvoke(this Dispatcher dispatcher, Action action, bool isAsync = false)
        {
            if (action == null) throw new ArgumentNullException("action");

            // On the dispatcher's own thread the action runs at once, which avoids a blocking
            // Invoke back onto the same thread. Otherwise isAsync chooses between queuing with
            // BeginInvoke and waiting with Invoke, both at Normal priority.
            if (dispatcher.CheckAccess())
            {
                action.Invoke();
                return;
            }

            if (isAsync)
            {
                dispatcher.BeginInvoke(DispatcherPriority.Normal,
                    (ThreadStart)(() => action.Invoke()));
            }
            else
            {
                dispatcher.Invoke(DispatcherPriority.Normal,
                    (ThreadStart)(() => action.Invoke()));
            }

        }

        public static IEnumerable<TKey> KeysFromValue<TKey, TValue>(this Dictionary<TKey, TValue> dict,
            TValue val)
        {
            if (dict == null)
            {
                throw new ArgumentNullException("dict");
            }

            // The dictionary is scanned lazily, when the result is enumerated, using the default
            // equality for TValue; for {a:1, b:2, c:1} and 1 it yields a and c.
            return dict.Keys.Where(k => EqualityComparer<TValue>.Default.Equals(dict[k], val));
        }
    }
}
