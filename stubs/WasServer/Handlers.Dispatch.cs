// Part of the WAS server stand-in (stubs/WasServer): finds the handlers marked in this assembly
// ([DoProcess], [EntityQuery], [Dac]; see Handlers.cs) and calls them by id or name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace WasServer
{
    public static class HandlerTable
    {
        static readonly Lazy<Dictionary<string, MethodInfo>> doProcess = new Lazy<Dictionary<string, MethodInfo>>(() => Collect<DoProcessAttribute>(a => a.Id));
        static readonly Lazy<Dictionary<string, MethodInfo>> entityQueries = new Lazy<Dictionary<string, MethodInfo>>(() => Collect<EntityQueryAttribute>(a => a.Name));
        static readonly Lazy<Dictionary<string, MethodInfo>> dacs = new Lazy<Dictionary<string, MethodInfo>>(() => Collect<DacAttribute>(a => a.Name));

        public static MethodInfo DoProcess(string id) => Find(doProcess.Value, id);
        public static MethodInfo EntityQuery(string name) => Find(entityQueries.Value, name);
        public static MethodInfo Dac(string name) => Find(dacs.Value, name);

        /// <summary>Calls a handler with its one argument; the handler's own exception is thrown as it is.</summary>
        public static object Call(MethodInfo handler, object argument)
        {
            try
            {
                return handler.Invoke(null, new[] { argument });
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        static MethodInfo Find(Dictionary<string, MethodInfo> table, string key)
        {
            MethodInfo handler;
            return key != null && table.TryGetValue(key, out handler) ? handler : null;
        }

        /// <summary>Ids and names are matched without regard to case (GUIDs come in either case).</summary>
        static Dictionary<string, MethodInfo> Collect<T>(Func<T, string> key) where T : Attribute
        {
            var table = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (var method in typeof(HandlerTable).Assembly.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)))
                foreach (var mark in method.GetCustomAttributes<T>())
                {
                    if (table.ContainsKey(key(mark)))
                        throw new InvalidOperationException(string.Format("Two handlers of {0} \"{1}\": {2}.{3} and {4}.{5}", typeof(T).Name, key(mark),
                            table[key(mark)].DeclaringType, table[key(mark)].Name, method.DeclaringType, method.Name));
                    table[key(mark)] = method;
                }
            return table;
        }
    }
}
