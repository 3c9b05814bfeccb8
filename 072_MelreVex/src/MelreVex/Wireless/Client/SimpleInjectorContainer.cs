/*
 * Gives one process-wide Simple Injector container, created on first access to Instance; the
 * default Lazy mode makes that creation thread-safe.
 */
using System;

using SimpleInjector;

namespace MelreVex.Wireless.Client {
    public class SimpleInjectorContainer {

        private static readonly Lazy<Container> lazy = new Lazy<Container>(() => {
            return new Container();
        });

        public static Container Instance {
            get {
                return lazy.Value;
            }
        }
    }
}
