/*
 * Security exception for a blocked account that carries a signal message alongside its fixed text,
 * and the signal message travels through serialization under the key _signalMessage.
 */
using System;
using System.Runtime.Serialization;

namespace MelreVex.Wireless.Contract.Security.Exceptions
{
    [Serializable]
    public class WirelessAccountBlockedException : SecurityException, ISerializable
    {
        public WirelessAccountBlockedException(string signalMessage) : base("Your wireless account was blocked.")
        {
            this._signalMessage = signalMessage;
        }

        public string SignalMessage { get { return _signalMessage; } }

        public WirelessAccountBlockedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            _signalMessage = info.GetString("_signalMessage");
        }


        /// <summary>
        /// Explicit interface implementation that writes the signal message and then lets the base
        /// add the standard exception data. The key must match the one the serialization
        /// constructor reads.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_signalMessage", _signalMessage);

            base.GetObjectData(info, context);
        }
        private string _signalMessage;
    }
}
