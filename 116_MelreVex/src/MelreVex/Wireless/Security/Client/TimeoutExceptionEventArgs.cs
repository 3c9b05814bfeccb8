/*
 * Event data carrying one ServerTimeoutException fixed at construction;
 * BeforeTimeoutExceptionEventArgs extends it with a Cancel flag.
 */
using System;
using MelreVex.Wireless.Client.Exceptions;

namespace MelreVex.Wireless.Security.Client
{
    public class TimeoutExceptionEventArgs : EventArgs
    {
        private readonly ServerTimeoutException _exception;

        public TimeoutExceptionEventArgs(ServerTimeoutException exception)
        {
            _exception = exception;
        }

       
        public ServerTimeoutException Exception
        {
            get { return _exception; }
        }
    }
}
