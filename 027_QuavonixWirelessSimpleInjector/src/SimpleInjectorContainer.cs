using SimpleInjector;
using System;

namespace Quavonix.Wireless.SimpleInjector
{
    /// <summary>
    /// Lazily created, thread-safe singleton container.
    /// Why is this a singleton?  We get a runtime error resolving same
    /// types multiple times
    /// </summary>
    public class SimpleInjectorContainer
    {
        /// <summary>
        /// Lazy&lt;T&gt; with its default mode builds the container once even under concurrent
        /// first access, so all callers share one set of registrations.
        /// </summary>
        private static readonly Lazy<global::SimpleInjector.Container> lazy =
            new Lazy<global::SimpleInjector.Container>(() => new global::SimpleInjector.Container());

        public static global::SimpleInjector.Container Instance
        {
            get
            {
                return lazy.Value;
            }
        }

        /// <summary>
        /// Resolves from the shared container; registrations must be complete first.
        /// </summary>
        public static T GetInstance<T>() where T : class
        {
            return Instance.GetInstance<T>();
        }
    }
}
