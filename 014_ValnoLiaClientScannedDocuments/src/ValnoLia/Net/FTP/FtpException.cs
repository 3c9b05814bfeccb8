using System;
using System.Net;

namespace ValnoLia.Net.FTP
{
    /// <summary>
    /// An FTP command the server refused, or a transfer that failed.
    /// </summary>
    [Serializable]
    public class FtpException : Exception
    {
        public FtpException(string message)
            : base(message)
        {
        }

        public FtpException(string message, Exception innerException)
            : base(message, innerException)
        {
            FtpWebResponse response = innerException is WebException ? ((WebException)innerException).Response as FtpWebResponse : null;
            if (response != null)
                StatusCode = response.StatusCode;
        }

        protected FtpException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// The server's reply code, or Undefined when no reply came.
        /// </summary>
        public FtpStatusCode StatusCode { get; private set; }
    }
}
