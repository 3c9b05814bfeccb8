using System.Collections;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;

namespace MelreVex.Wireless.Security.Client
{
    /// <summary>
    /// Sits between the binary formatter and the transport: each answer is read into memory and
    /// the transport's stream closed. Mono's formatter sink never closes that stream, so its HTTP
    /// channel kept one of the server's connections for every call, and after two (the connection
    /// limit it sets) every request to the server, the WCF calls too, waited until its time-out.
    /// </summary>
    internal class ClosedResponseSinkProvider : IClientChannelSinkProvider
    {
        public IClientChannelSinkProvider Next { get; set; }

        public IClientChannelSink CreateSink(IChannelSender channel, string url, object remoteChannelData)
        {
            IClientChannelSink next = Next.CreateSink(channel, url, remoteChannelData);
            return next == null ? null : new ClosedResponseSink(next);
        }

        private class ClosedResponseSink : IClientChannelSink
        {
            private readonly IClientChannelSink _next;

            public ClosedResponseSink(IClientChannelSink next)
            {
                _next = next;
            }

            public IDictionary Properties
            {
                get { return _next.Properties; }
            }

            public IClientChannelSink NextChannelSink
            {
                get { return _next; }
            }

            public void ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream, out ITransportHeaders responseHeaders, out Stream responseStream)
            {
                _next.ProcessMessage(msg, requestHeaders, requestStream, out responseHeaders, out responseStream);
                var answer = new MemoryStream();
                using (responseStream)
                {
                    responseStream.CopyTo(answer);
                }
                answer.Position = 0;
                responseStream = answer;
            }

            public void AsyncProcessRequest(IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream)
            {
                _next.AsyncProcessRequest(sinkStack, msg, headers, stream);
            }

            public void AsyncProcessResponse(IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream)
            {
                sinkStack.AsyncProcessResponse(headers, stream);
            }

            public Stream GetRequestStream(IMessage msg, ITransportHeaders headers)
            {
                return _next.GetRequestStream(msg, headers);
            }
        }
    }
}
