/*
 * Builds WCF service hosts that expose contract type ti, implemented by service type ts, at a
 * single address, using the code-built default binding for that address's scheme. The threaded
 * variants open the host at once and return a ThreadedSvcHost that owns it. Create returns a
 * ServiceHost that is not yet opened, so the caller must call Open.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace RALDATIA.Wcf
{
    public static class HostFactory
    {
        public static ThreadedSvcHost CreateThreaded(Type ti, Type ts, Uri url)
        {
            var host = new ThreadedSvcHost(url);
            host.Launch(ti, ts, url);
            return host;
        }

        public static ThreadedSvcHost CreateThreaded<TI, TS>(Uri url)
        {
            var host = new ThreadedSvcHost(url);
            host.Launch<TI, TS>(url);

            return host;
        }

        public static ServiceHost Create(Type ti, Type ts, Uri url)
        {
            return DoCreate(ti, ts, url);
        }

        public static ServiceHost Create<TI, TS>(Uri url)
        {
            return DoCreate(typeof(TI), typeof(TS), url);
        }

        private static ServiceHost DoCreate(Type ti, Type ts, Uri url)
        {
            var host = new ServiceHost(ts);
            host.AddServiceEndpoint(ti, BindingFactory.CreateDefBinding(url), url);

            // ServiceHost puts a ServiceBehaviorAttribute in the description by default, so Find
            // returns it here; turning on exception details sends server exception text to clients
            // inside faults.
            var sb = host.Description.Behaviors.Find<ServiceBehaviorAttribute>();
            sb.IncludeExceptionDetailInFaults = true;

            return host;
        }
    }
}
