// Stand-in for the Genuine Channels remoting library (not the original library): URL helpers.
using System;

namespace Belikov.GenuineChannels
{
    /// <summary>
    /// Helpers on channel URLs of the form scheme://host:port/objectUri.
    /// </summary>
    public static class GenuineUtility
    {
        /// <summary>
        /// Splits a URL into the host part ("scheme://host:port", returned) and the object URI after
        /// the first slash that follows the host ("" when there is none).
        /// </summary>
        public static string ParseUrl(string url, out string objectUri)
        {
            objectUri = string.Empty;
            if (url == null)
                return null;

            int schemeEnd = url.IndexOf("://", StringComparison.Ordinal);
            int hostStart = schemeEnd < 0 ? 0 : schemeEnd + 3;
            int slash = url.IndexOf('/', hostStart);
            if (slash < 0)
                return url;

            objectUri = url.Substring(slash + 1);
            return url.Substring(0, slash);
        }
    }

    /// <summary>
    /// Describes a failed operation; carried by the exceptions of GenuineExceptions.
    /// </summary>
    public class OperationErrorMessage
    {
    }
}
