using System;
using System.Runtime.Serialization;

namespace MelreVex.Wireless.Exceptions
{
    /// <summary>
    /// A database error reported by the server, with the SQL error number: 50001 to 60000 are the
    /// business errors raised on purpose, -2 is the timeout, 50000 a duplicate name.
    /// </summary>
    [Serializable]
    public class SQLWirelessException : WirelessException
    {
        private readonly int _number;

        public SQLWirelessException(string message, int number)
            : base(message)
        {
            _number = number;
        }

        public SQLWirelessException(string message, int number, Exception innerException)
            : base(message, innerException)
        {
            _number = number;
        }

        protected SQLWirelessException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            _number = info.GetInt32("Number");
        }

        /// <summary>
        /// The SQL error number.
        /// </summary>
        public int Number
        {
            get { return _number; }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Number", _number);
        }
    }
}
