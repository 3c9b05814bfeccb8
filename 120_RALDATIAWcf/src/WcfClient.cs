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

        public WcfClient()            
        {
            Client = CreateClient(CreateFactory());
        }

        public WcfClient(Uri url, bool def = false)            
        {
            Client = CreateClient(CreateFactory(def ? url : null), url);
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

                if (client.State == CommunicationState.Faulted)
                    client.Abort();
                else
                    client.Close();   
            }
            finally
            {
                Client = default(TContract);
                GC.SuppressFinalize(this);
            }
        }

        public TResult ServiceOperation<TResult>(Func<TContract, TResult> operation)
        {
            return operation(this.Client);
        }

        public void ServiceOperation(Action<TContract> operation)
        {
            operation(this.Client);
        }        
    }
}
