/*
 * Message sink that does nothing: both processing methods return null and there is no next sink.
 * NullChannel hands out one shared instance of it. All instances compare equal and share one hash
 * code.
 */
using System.Runtime.Remoting.Messaging;

namespace MelreVex.Wireless.Security.Client
{
    public class NullMessageSink : System.Runtime.Remoting.Messaging.IMessageSink
    {
        internal NullMessageSink()
            : base()
        {
        }

        public IMessageCtrl AsyncProcessMessage(IMessage msg, IMessageSink replySink)
        {
            return null;
        }

        public IMessageSink NextSink
        {
            get { return null; }
        }

        public IMessage SyncProcessMessage(IMessage msg)
        {
            return null;
        }

        public override bool Equals(object obj)
        {
            return obj is NullMessageSink;
        }

        public override int GetHashCode()
        {
            return typeof(NullMessageSink).GetHashCode();
        }
    }
}
