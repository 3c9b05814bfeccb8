// Stand-in for the Genuine Channels remoting library (not the original library): the base of its
// channels, which gives each its transport context.
using Belikov.GenuineChannels.TransportContext;

namespace Belikov.GenuineChannels.DotNetRemotingLayer
{
    /// <summary>
    /// A remoting channel with a transport context.
    /// </summary>
    public abstract class BasicChannelWithSecurity
    {
        public abstract ITransportContext ITransportContext { get; }
    }
}
