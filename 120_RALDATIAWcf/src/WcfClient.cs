/*
 * Wraps a WCF channel for contract TContract, opens it as soon as the wrapper is built and
 * releases it on Dispose. A constructor either creates its own ChannelFactory, keeps it in
 * ownedFactory and closes it on Dispose, or uses a factory the caller passes in and leaves it
 * open. Calls go through ServiceOperation, which runs the delegate on the channel with no
 * synchronization context.
 */
using System;
using System.ServiceModel;

namespace RALDATIA.Wcf
{
    /// <summary>
    /// Consumer &amp; producer for WCF clients.
    /// </summary>
    /// <typeparam name="TContract">Contract type.</typeparam>
    public class WcfClient<TContract> : IDisposable
        where TContract : class
    {
        protected TContract Client { get; private set; }

        private ChannelFactory<TContract> ownedFactory;

        public WcfClient()            
        {
            // With no address, both the factory and the channel come from the client endpoint in
            // application configuration.
            Client = CreateClient(ownedFactory = CreateFactory());
        }

        public WcfClient(Uri url, bool def = false)            
        {
            // With def true, the factory takes the configured Secure or Unsecure binding chosen by
            // the scheme of url; otherwise it comes from configuration as in the parameterless
            // constructor. In both cases the channel is addressed to url.
            Client = CreateClient(ownedFactory = CreateFactory(def ? url : null), url);
        }

        public WcfClient(ChannelFactory<TContract> factory, Uri url)            
        {
            Client = CreateClient(factory, url);
        }

        public WcfClient(ChannelFactory<TContract> factory)            
        {
            Client = CreateClient(factory);
        }

        public static ChannelFactory<TContract> CreateFactory(Uri url = null)
        {
            return url == null ? 
                new ChannelFactory<TContract>(String.Empty) : 
                new ChannelFactory<TContract>(BindingFactory.CreateBinding(url));
        }

        private static TContract CreateClient(ChannelFactory<TContract> factory)
        {
            var client = factory.CreateChannel();
            var cc = client as IClientChannel;
            // The channel is opened before use; a proxy that is not an IClientChannel is returned
            // unopened.
            if (cc != null) cc.Open();
                        
            return client;
        }

        private static TContract CreateClient(ChannelFactory<TContract> factory, Uri url)
        {
            var client = factory.CreateChannel(new EndpointAddress(url));
            var cc = client as IClientChannel;
            if (cc != null) cc.Open();

            return client;
        }

        public void Dispose()
        {
            try
            {
                if (Client == null) return;

                var client = Client as IClientChannel;
                if (client == null) return;

                // A faulted channel is only aborted, since Close on it throws; if Close fails, the
                // channel is aborted and the exception is rethrown after the finally block runs.
                if (client.State == CommunicationState.Faulted)
                    client.Abort();
                else
                {
                    try { client.Close(); }
                    catch { client.Abort(); throw; }
                }
            }
            finally
            {
                // This cleanup runs even when Close threw, so Client is cleared and an owned
                // factory is closed, or aborted on communication or timeout errors.
                Client = default(TContract);
                if (ownedFactory != null)
                {
                    try { ownedFactory.Close(); }
                    catch (CommunicationException) { ownedFactory.Abort(); }
                    catch (TimeoutException) { ownedFactory.Abort(); }
                    ownedFactory = null;
                }
                GC.SuppressFinalize(this);
            }
        }

        public TResult ServiceOperation<TResult>(Func<TContract, TResult> operation)
        {
            // Under Mono an HTTP request's "100-continue" wait resumes on the caller's
            // synchronization context: a call from the UI thread, which blocks on it, would hang
            // until its timeout. The call runs without one.
            var context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return operation(this.Client);
            }
            finally
            {
                // The caller's context is restored even when the operation throws.
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        public void ServiceOperation(Action<TContract> operation)
        {
            // The Action overload reuses the generic one and returns null as a dummy result.
            ServiceOperation<object>(client => { operation(client); return null; });
        }        
    }
}
