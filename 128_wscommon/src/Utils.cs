using System;
using System.Globalization;

namespace wscommon
{
    /// <summary>
    /// Reading and writing the external service info of sold items and their ServiceProductFlags.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// The external service info text of the four parts (see ExternalServiceInfo).
        /// </summary>
        public static string ComposeExtServiceInfo(string serviceCode, string sku, ServiceProductFlags flags, string serviceInfo)
        {
            return new ExternalServiceInfo(serviceCode, sku, flags, serviceInfo).ToString();
        }

        /// <summary>
        /// Splits an external service info text into its four parts; throws FormatException when
        /// the text is not in the format.
        /// </summary>
        public static void ParseExtServiceinfo(string extServiceInfo, out string serviceCode, out string sku, out ServiceProductFlags flags, out string serviceInfo)
        {
            ExternalServiceInfo info = new ExternalServiceInfo(extServiceInfo);
            serviceCode = info.ServiceCode;
            sku = info.SKU;
            flags = info.Flags;
            serviceInfo = info.ServiceInfo;
        }

        /// <summary>
        /// Reads flags written by ComposeProductFlags (a decimal number) or as member names
        /// ("RollbackAllowed, ProcessOnClientSide"); null or empty gives None.
        /// </summary>
        public static ServiceProductFlags ParseServiceProductFlags(string flags)
        {
            if (string.IsNullOrEmpty(flags) || flags.Trim().Length == 0)
            {
                return ServiceProductFlags.None;
            }
            int value;
            if (int.TryParse(flags.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return (ServiceProductFlags)value;
            }
            return (ServiceProductFlags)Enum.Parse(typeof(ServiceProductFlags), flags, true);
        }

        /// <summary>The flags as the decimal number that ParseServiceProductFlags reads.</summary>
        public static string ComposeProductFlags(ServiceProductFlags flags)
        {
            return ((int)flags).ToString(CultureInfo.InvariantCulture);
        }
    }
}
