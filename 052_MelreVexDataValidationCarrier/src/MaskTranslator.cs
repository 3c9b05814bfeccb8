/*
 * Turns an input mask into a regular expression pattern, one mask character at a time.
 */
namespace MelreVex.DataValidation.Carrier
{
    public class MaskTranslator
    {
        private static char MaskAlphaNumeric = '?';
        private static char MaskNumeric = '#';
        private static char MaskDot = '.';

        private static string RegExpMaskAlphaNumeric = @"\w";
        private static string RegExpMaskNumeric = @"\d";
        private static string RegExpMaskDot = @"\.";

        /// <summary>
        /// '?' becomes \w, '#' becomes \d, '.' becomes an escaped dot, and other characters are
        /// copied unchanged; for example "##.?" gives \d\d\.\w. An empty mask yields an empty
        /// pattern, which matches any input.
        /// </summary>
        public static string Translate(string mask)
        {
            if (string.Empty==mask)
                return string.Empty;
            string regExpMask = string.Empty;
            for (int i = 0; i < mask.Length; i++)
            {
                char curr = mask[i];
                if (MaskAlphaNumeric == curr)
                    regExpMask+=RegExpMaskAlphaNumeric;
                else if (MaskNumeric==curr)
                    regExpMask += RegExpMaskNumeric;
                else if (MaskDot == curr)
                    regExpMask += RegExpMaskDot;
                else
                    regExpMask += curr.ToString();
            }
            return regExpMask;
        }
    }
}
