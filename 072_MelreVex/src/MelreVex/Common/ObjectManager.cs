using System;
using System.Collections;

namespace MelreVex.Common
{
    /// <summary>
    /// Single application-wide instance created by the static field. The constructor ignores its
    /// key, and the Hashtable starts empty.
    /// </summary>
    public class ObjectManager
    {
        private Hashtable _objectStorage;

        // In order to implement consistent objects for the entire application it is necessary
        // to to implement a local consistency manager

        static ObjectManager _instanceObjectManager = new ObjectManager(new WeakReference(AppDomain.CurrentDomain));

        // Constructor used to create a per application instance ObjectManager
        private ObjectManager(object key)
        {
            _objectStorage= new Hashtable();
        }
    }

    public class RootObjectManagerKey
    {
        static WeakReference _rootKey = new WeakReference(AppDomain.CurrentDomain);
    }
}
