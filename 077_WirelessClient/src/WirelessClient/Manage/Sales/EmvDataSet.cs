using System;
using System.Globalization;

namespace WirelessClient.Manage.Sales
{
    /// <summary>
    /// Reading the EMV data of a chip card payment: the cardholder verification method (CVM) as
    /// the tender names it ("pin", "signature", "nocvm", "failed").
    /// </summary>
    public static class EmvDataSet
    {
        /// <summary>
        /// The CVM named by the value of the CVM Results tag 9F34 (hex; its first byte is the
        /// method, its last the result): the PIN methods give "pin"; PIN with signature gives
        /// "signature", or "pin" for a debit card, which signs nothing; a failed verification
        /// gives "failed"; an empty or unreadable value gives an empty string.
        /// </summary>
        public static string FromCvmTag(string cvmResults, bool isDebitCard)
        {
            byte method;
            if (string.IsNullOrEmpty(cvmResults) || cvmResults.Length < 2
                || !byte.TryParse(cvmResults.Substring(0, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out method))
            {
                return string.Empty;
            }

            byte result;
            if (cvmResults.Length >= 6
                && byte.TryParse(cvmResults.Substring(4, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out result)
                && result == 0x01)
            {
                return "failed";
            }

            // The low six bits name the method; bit 7 only says whether the next rule applies.
            switch (method & 0x3F)
            {
                case 0x01: // plaintext PIN verified by the card
                case 0x02: // enciphered PIN verified online
                case 0x04: // enciphered PIN verified by the card
                    return "pin";
                case 0x03: // plaintext PIN by the card and signature
                case 0x05: // enciphered PIN by the card and signature
                    return isDebitCard ? "pin" : "signature";
                case 0x1E:
                    return "signature";
                case 0x1F:
                    return "nocvm";
                case 0x00:
                    return "failed";
                default:
                    return string.Empty;
            }
        }
    }
}
