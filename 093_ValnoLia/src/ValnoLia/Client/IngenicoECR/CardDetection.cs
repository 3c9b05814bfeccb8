/*
 * Classifies a card number by brand from its leading digits. Each check takes a fixed-length
 * prefix, parses it as an integer and tests it with IsNumberInRange against a flat array of
 * inclusive low/high pairs.
 */
using System;

namespace ValnoLia.Client.IngenicoECR
{
    public class CardDetection
    {
        /// <summary>
        /// Each array holds inclusive low/high pairs, so its length must be even, and its values
        /// must have as many digits as the prefix its check parses.
        /// </summary>
        private static readonly int[] VisaRanges = new int[] { 4, 4 };
        private static readonly int[] MasterCardRanges = new int[] { 2, 2, 5, 5 };
        private static readonly int[] MaestroRanges = new int[] { 50, 50, 56, 69 };
        private static readonly int[] AmexRanges = new int[] { 37, 37, 34, 34 };
        private static readonly int[] DinersClubRanges = new int[] { 3600000, 3699999, 3000000, 3059999, 3095000, 3095999, 3095000, 3095999, 3800000, 3999999 };
        public static readonly int[] DiscoverRanges = new int[] { 60110000, 60110399, 60110500, 60110999, 60112000, 60114999, 60117400, 60117499, 60117700, 60117999, 60118600, 60119999, 62212600, 62292599, 62400000, 62699999, 62820000, 62889999, 64400000, 65099999, 65061100, 65999999 };
        private static readonly int[] JcbRanges = new int[] { 352800, 358999, 308800, 309499, 309600, 310299, 311200, 312099, 315800, 315999, 333700, 334999 };


        public static bool IsVisaNumber(String cardNum)
        {
            // Substring and int.Parse throw on strings shorter than the prefix or on a non-digit
            // prefix. For example, "4111..." gives 4, which lies inside the pair 4 to 4.
            return IsNumberInRange(VisaRanges, int.Parse(cardNum.Substring(0, 1)));
        }
        public static bool IsMasterCardNumber(String cardNum)
        {
            return IsNumberInRange(MasterCardRanges, int.Parse(cardNum.Substring(0, 1)));
        }

        public static bool IsMaestroCardNumber(String cardNum)
        {
            return IsNumberInRange(MaestroRanges, Int32.Parse(cardNum.Substring(0, 2)));
        }

        public static bool IsAmexNumber(String cardNum)
        {
            return IsNumberInRange(AmexRanges, Int32.Parse(cardNum.Substring(0, 2)));
        }

        public static bool IsDinersClubNumber(String cardNum)
        {
            return IsNumberInRange(DinersClubRanges, Int32.Parse(cardNum.Substring(0, 7)));
        }

        public static bool IsDiscoverNumber(String cardNum)
        {
            // An 8-digit prefix still fits in Int32. For example, "60110123..." parses to
            // 60110123, which falls in the first pair, 60110000 to 60110399.
            return IsNumberInRange(DiscoverRanges, Int32.Parse(cardNum.Substring(0, 8)));
        }

        public static bool IsJcbNumber(String cardNum)
        {
            return IsNumberInRange(JcbRanges, Int32.Parse(cardNum.Substring(0, 6)));
        }

        public static bool IsNumberInRange(int[] ranges, int number)
        {
            // Steps two at a time so that ranges[i] and ranges[i + 1] form one pair. An odd length
            // would index past the end. Returns true on the first matching pair and false for an
            // empty array.
            for (int i = 0; i < ranges.Length; i = i + 2)
            {
                if (ranges[i] <= number && number <= ranges[i + 1])
                {
                    return true;
                }
            }
            return false;
        }
    }
}
