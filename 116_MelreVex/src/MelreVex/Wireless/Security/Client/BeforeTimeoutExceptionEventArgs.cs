/*
 * Timeout event data with an added Cancel flag, which starts false and can be set by handlers.
 */
using MelreVex.Wireless.Client.Exceptions;

namespace MelreVex.Wireless.Security.Client
{
    public class BeforeTimeoutExceptionEventArgs : TimeoutExceptionEventArgs
    {
        private bool _Cancel;
        public BeforeTimeoutExceptionEventArgs(ServerTimeoutException exception) : base(exception)
        {
            _Cancel = false;
        }

        public bool Cancel
        {
            get { return _Cancel; }
            set { _Cancel = value; }
        }
    }
}
