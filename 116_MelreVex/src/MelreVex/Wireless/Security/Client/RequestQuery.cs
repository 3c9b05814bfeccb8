/*
 * Counts synchronous requests in flight: SyncProcessMessage adds an entry, sends the message
 * through the channel's sink for the service URI, and removes the entry even if sending throws.
 * Each add or remove raises LengthChanged. A single shared instance is exposed as Global.
 */
using System;
using System.Collections;
using System.Runtime.Remoting.Messaging;

namespace MelreVex.Wireless.Security.Client
{
    public class RequestQuery
    {
        private ArrayList _queryList;

        public event EventHandler LengthChanged;
        /// <summary>
        /// Each handler runs asynchronously through BeginInvoke, so a handler may run after later
        /// changes and read a Length that has moved on; its exceptions do not reach the caller.
        /// </summary>
        private void OnLengthChanged()
        {
            var handler = LengthChanged;
            if (handler != null)
            {
                foreach (EventHandler h in handler.GetInvocationList())
                    h.BeginInvoke(this, new EventArgs(), null, null);
            }
        }

        static RequestQuery _global = new RequestQuery();
        public static RequestQuery Global
        {
            get { return _global; }
        }

        public RequestQuery()
        {
            _queryList = new ArrayList();
            _queryList = ArrayList.Synchronized(_queryList);
        }

        private class RequestQueryData
        {
            private int Id;
            public RealChannel Channel;
            public string ServiceUrl;
            public IMessage RequestMessage;

            private RequestQueryData(RealChannel realChannel, string serviceUrl, IMessage requestMessage)
            {
                Channel = realChannel;
                RequestMessage = requestMessage;
                ServiceUrl = serviceUrl;
            }

            public static RequestQueryData Create(RealChannel realChannel, string serviceUrl, IMessage requestMessage)
            {
                return new RequestQueryData(realChannel, serviceUrl, requestMessage);
            }
        }

        public int Length
        {
            get { return _queryList.Count; }
        }

        private void Enter(RequestQueryData requestQuery)
        {
            lock(_queryList)
            {
                _queryList.Add(requestQuery);
            }

            OnLengthChanged();
        }

        /// <summary>
        /// Remove compares by reference, since RequestQueryData does not override Equals, so only
        /// this call's entry is removed.
        /// </summary>
        private void Leave(RequestQueryData requestQuery)
        {
            lock (_queryList)
            {
                _queryList.Remove(requestQuery);
            }
            OnLengthChanged();
        }

        /// <summary>
        /// The response is null when the channel gives back NullSink. Exceptions from the sink
        /// propagate after the entry is removed.
        /// </summary>
        public IMessage SyncProcessMessage(RealChannel channel, string serviceUri, IMessage requestMessage)
        {
            IMessage responseMessage = null;
            RequestQueryData requestQuery = RequestQueryData.Create(channel, serviceUri, requestMessage);
            try
            {
                Enter(requestQuery);
                responseMessage = channel.CreateMessageSink(serviceUri, requestMessage).SyncProcessMessage(requestMessage);
            }
            finally
            {
                Leave(requestQuery);
            }

            return responseMessage;
        }
    }
}
