/*
 * Reads and writes strings of hex-encoded tag-length-value records, each held as a tuple of tag
 * hex, length hex and value hex. ParseTlv splits a string into such tuples, GetTagSequence picks
 * and reorders them by numeric tag, and FormatTlv joins tuples back into a string with an optional
 * four-digit length prefix. The three share one tuple shape, so the output of one can feed the
 * next.
 */
namespace ValnoLia.Client.IngenicoECR.Utils
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// TLV coding / decoding utils
    /// </summary>
    public static class TlvUtils
    {
        #region Parse

        /// <summary>
        /// Parse tlv string
        /// </summary>
        /// <param name="str">Tlv string</param>
        /// <returns>Parsed tlv list</returns>
        public static List<Tuple<string, string, string>> ParseTlv(string str)
        {
            var tlvList = new List<Tuple<string, string, string>>();
            // Null input gives an empty list rather than an exception.
            if (str == null)
            {
                return tlvList;
            }

            int pos = 0;
            if (str.Length > 0 && str[0] == '\\')
            {
                pos ++;
            }

            int len;
            // The four digits are taken as a decimal byte count and skipped only if they match the
            // remaining hex length exactly. In "000382010A", 0003 matches the six characters
            // "82010A", which parse to tag 82, length 01, value 0A. Otherwise these characters are
            // read as record data.
            if (str.Length > pos + 4 && 
                int.TryParse(str.Substring(pos, 4), out len) && 
                str.Length == pos + 4 + len * 2)
            {
                pos += 4;
            }

            while (pos < str.Length)
            {
                // A single trailing character or a non-hex tag ends parsing quietly, returning the
                // records read so far.
                if (pos + 2 > str.Length)
                {
                    return tlvList;
                }

                int tagCode;

                var tag = str.Substring(pos, 2);
                if (!int.TryParse(tag, NumberStyles.HexNumber, (IFormatProvider)null, out tagCode))
                {
                    return tlvList;
                }

                // When the low five bits of the first tag byte are all set, the tag spans two
                // bytes: 0x9F & 0x1F = 0x1F, so "9F02" is one tag.
                if ((tagCode & 0x1F) == 0x1F)
                {
                    tag = str.Substring(pos, 4);
                    tagCode = int.Parse(str.Substring(pos, 4), NumberStyles.HexNumber);
                    pos += 4;
                }
                else
                {
                    pos += 2;
                }

                // The length is always one byte, two hex digits, counting value bytes; it is
                // doubled to count hex characters. A length or value running past the string's end
                // makes Substring throw, and non-hex length digits make int.Parse throw.
                var strLen = str.Substring(pos, 2);
                var bytesCount = int.Parse(strLen, NumberStyles.HexNumber) * 2;
                pos += 2;

                var value = str.Substring(pos, bytesCount);
                pos += bytesCount;

                var tuple = new Tuple<string, string, string>(tag, strLen, value);
                tlvList.Add(tuple);
            }

            return tlvList;
        }

        #endregion

        #region Format

        /// <summary>
        /// Format tlv to string
        /// </summary>
        /// <param name="tlvList">Tlv list</param>
        /// <param name="addLengthPrefix">True - add length prefix</param>
        /// <returns>Tlv string</returns>
        public static string FormatTlv(IEnumerable<Tuple<string, string, string>> tlvList, bool addLengthPrefix = true)
        {
            var result = new StringBuilder();

            foreach (var tuple in tlvList)
            {
                var tag = tuple.Item1;
                var strLen = tuple.Item2;
                var value = tuple.Item3;

                var len = int.Parse(strLen, NumberStyles.HexNumber);
                // A value may be given as raw characters whose count equals the length; those are
                // hex-encoded. Any other mismatch throws.
                if (len * 2 != value.Length)
                {
                    if (len == value.Length)
                    {
                        value = ToHexString(value);
                    }
                    else
                    {
                        throw new Exception(
                            string.Format("Wrong tag length. Tag:{0}, length:{1}, value:{2}", tag, strLen, value));
                    }
                }

                result.Append(tag);
                result.Append(strLen);
                result.Append(value);
            }

            if (addLengthPrefix)
            {
                // The prefix counts bytes as four decimal digits, the form ParseTlv accepts:
                // "82010A" becomes "000382010A".
                var resultLen = (result.Length / 2).ToString("0000");
                result.Insert(0, resultLen);
            }

            return result.ToString();
        }

        #endregion

        #region Filter

        /// <summary>
        /// Get tags sequence
        /// </summary>
        /// <param name="tlvList">Source tlv list</param>
        /// <param name="tagSequence">Tags sequence</param>
        /// <returns>Result tlv sequence</returns>
        public static IEnumerable<Tuple<string, string, string>> GetTagSequence(
            List<Tuple<string, string, string>> tlvList, IEnumerable<int> tagSequence)
        {
            var list = new List<Tuple<string, string, string>>();

            var dict = new Dictionary<int, Tuple<string, string, string>>(); 
            foreach (var tlv in tlvList)
            {
                int iVal;
                // Tags that aren't hex are dropped, and for a repeated tag the later record wins.
                if (int.TryParse(tlv.Item1, NumberStyles.HexNumber, null, out iVal))
                {
                    dict[iVal] = tlv;
                }
            }

            // Output follows tagSequence order, skipping absent tags and repeating a tag listed
            // twice.
            foreach (var i in tagSequence)
            {
                Tuple<string, string, string> tuple;
                if (dict.TryGetValue(i, out tuple))
                {
                    list.Add(tuple);
                }
            }

            return list;
        }

        #endregion

        /// <summary>
        /// Convert string to hext string
        /// </summary>
        /// <param name="str">Source string</param>
        /// <returns>Result string</returns>
        private static string ToHexString(string str)
        {
            var sb = new StringBuilder(str.Length * 2);

            foreach (char c in str)
            {
                int iChar = c;
                // Each character becomes its code in uppercase hex with at least two digits: 'A'
                // gives "41", and a code above 0xFF gives more than two.
                sb.Append(iChar.ToString("X2"));
            }

            return sb.ToString();
        }

    }
}
