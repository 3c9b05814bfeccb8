/*
 * Records which cardholder verification methods a terminal allows. It converts them to and from a
 * three-byte hex tag string and a five-character Y/N config string. Tags packs the five flags into
 * the top five bits of the middle byte, between the fixed bytes "E0" and "C8". Its setter reads
 * back only that middle byte. Clone returns an independent copy because every member is a value
 * type or an immutable string.
 */
using System;
using System.Xml.Serialization;

namespace ValnoLia.Client.IngenicoApi.Interfaces
{
    public class TerminalCapability: ICloneable
    {
        public static string BinToHex(string bin)
        {
            // Example: "10110000" becomes 176 and then "b0"; the hex digits come out lowercase.
            return Convert.ToString(Convert.ToInt32(bin, 2), 16).PadLeft(2, '0');
        }

        public static string HexToBin(string hex)
        {
            // Example: "B0" becomes 176 and then "10110000"; padding to eight digits keeps the
            // indexes 0 to 4 used below valid.
            return Convert.ToString(Convert.ToInt32(hex, 16), 2).PadLeft(8, '0');
        }

        public string Tags
        {
            get
            {
                // The bit order is plain-text PIN, online PIN, signature, offline PIN, no CVM.
                // With all flags true the bits are "11111000", so Tags returns "E0f8C8".
                var tags = BinToHex(
                    (HasPlainTextPIN ? "1" : "0") +
                    (HasOnlinePIN ? "1" : "0") +
                    (HasSignature ? "1" : "0") +
                    (HasOfflinePIN ? "1" : "0") +
                    (HasNoCVM ? "1" : "0") +
                    "000"
                );
                return "E0" + tags + "C8";
            }
            set
            {
                // The value must have at least four characters, or Substring throws; the first and
                // last bytes are not checked.
                var bin = HexToBin(value.Substring(2, 2));
                HasPlainTextPIN = bin[0] == '1';
                HasOnlinePIN = bin[1] == '1';
                HasSignature = bin[2] == '1';
                HasOfflinePIN = bin[3] == '1';
                HasNoCVM = bin[4] == '1';
            }
        }

        public void ReadConfig(string str)
        {
            // Only the first five characters are read, and anything after them is ignored.
            if (!string.IsNullOrEmpty(str) && str.Length >= 5)
            {
                HasPlainTextPIN = str[0] == 'Y' || str[0] == 'y';
                HasOnlinePIN = str[1] == 'Y' || str[1] == 'y';
                // Here offline PIN is third and signature fourth, which is the reverse of their
                // bit positions in Tags.
                HasOfflinePIN = str[2] == 'Y' || str[2] == 'y';
                HasSignature = str[3] == 'Y' || str[3] == 'y';
                HasNoCVM = str[4] == 'Y' || str[4] == 'y';
            }
            else
            {
                //enable everything until config available
                HasPlainTextPIN = true;
                HasOnlinePIN = true;
                HasOfflinePIN = true;
                HasSignature = true;
                HasNoCVM = true;
            }
        }

        public bool HasPlainTextPIN { get; set; }
        public bool HasOnlinePIN { get; set; }
        public bool HasOfflinePIN { get; set; }
        public bool HasSignature { get; set; }
        public bool HasNoCVM { get; set; }
        public string USCommonDebitCardType { get; set; }
        public decimal? NeedSignatureLimit { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
