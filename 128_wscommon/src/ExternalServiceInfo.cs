using System;
using System.Globalization;

namespace wscommon
{
    /// <summary>
    /// The external service info of a sold item (the ExtServiceinfo / ExternalServiceInfo column):
    /// the service code, the SKU (or transaction id) within the service, the ServiceProductFlags
    /// and the service's own data, written as "ServiceCode|SKU|Flags|ServiceInfo" with Flags as
    /// a decimal number. ServiceInfo is the rest of the text and may hold any character; the
    /// code and the SKU may not hold '|'.
    /// </summary>
    public class ExternalServiceInfo
    {
        /// <summary>Separates the four parts.</summary>
        public const char SEPARATOR = '|';

        private readonly string v_ServiceCode;
        private readonly string v_SKU;
        private readonly ServiceProductFlags v_Flags;
        private readonly string v_ServiceInfo;

        /// <summary>Reads the text; throws FormatException when it is not in the format.</summary>
        public ExternalServiceInfo(string externalServiceInfo)
        {
            string[] parts;
            if (!TrySplit(externalServiceInfo, out parts))
            {
                throw new FormatException("Not an external service info: \"" + externalServiceInfo + "\".");
            }
            v_ServiceCode = parts[0];
            v_SKU = parts[1];
            v_Flags = Utils.ParseServiceProductFlags(parts[2]);
            v_ServiceInfo = parts[3];
        }

        public ExternalServiceInfo(string serviceCode, string sku, ServiceProductFlags flags, string serviceInfo)
        {
            if ((serviceCode ?? string.Empty).IndexOf(SEPARATOR) >= 0)
            {
                throw new ArgumentException("The service code may not hold '" + SEPARATOR + "'.", "serviceCode");
            }
            if ((sku ?? string.Empty).IndexOf(SEPARATOR) >= 0)
            {
                throw new ArgumentException("The SKU may not hold '" + SEPARATOR + "'.", "sku");
            }
            v_ServiceCode = serviceCode ?? string.Empty;
            v_SKU = sku ?? string.Empty;
            v_Flags = flags;
            v_ServiceInfo = serviceInfo ?? string.Empty;
        }

        public string ServiceCode
        {
            get { return v_ServiceCode; }
        }

        public string SKU
        {
            get { return v_SKU; }
        }

        public ServiceProductFlags Flags
        {
            get { return v_Flags; }
        }

        public string ServiceInfo
        {
            get { return v_ServiceInfo; }
        }

        /// <summary>True when the text has the four parts and a readable Flags part.</summary>
        public static bool IsValidExternalServiceInfoFormat(string externalServiceInfo)
        {
            string[] parts;
            return TrySplit(externalServiceInfo, out parts);
        }

        public override string ToString()
        {
            return v_ServiceCode + SEPARATOR + v_SKU + SEPARATOR
                + Utils.ComposeProductFlags(v_Flags) + SEPARATOR + v_ServiceInfo;
        }

        private static bool TrySplit(string externalServiceInfo, out string[] parts)
        {
            parts = null;
            if (string.IsNullOrEmpty(externalServiceInfo))
            {
                return false;
            }
            string[] split = externalServiceInfo.Split(new char[] { SEPARATOR }, 4);
            if (split.Length != 4)
            {
                return false;
            }
            int flags;
            if (split[2].Length > 0 && !int.TryParse(split[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out flags))
            {
                return false;
            }
            parts = split;
            return true;
        }
    }
}
