/*
 * Extension methods that reshape strings: they split camel-case words, cut at separators, quote,
 * center, join lines and read "key,value" lines into a dictionary. The only state they keep is one
 * shared Random, used for random letters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace RALDATIA.Helper
{
    public static class StringHelper
    {
        static Random _random = new Random();
        /// <summary>
        /// Upper-cases the first char and puts a space before any non-lowercase char that ends a
        /// lowercase run. For example, "helloWorldFoo" gives "Hello World Foo", while "ABCdef"
        /// stays "ABCdef". Null or empty input returns null.
        /// </summary>
        public static string CamelCaseWithSpaces(this string str)
        {
            if (string.IsNullOrEmpty(str))
                return null;

            var result = new StringBuilder(32);
            result.Append(char.ToUpper(str[0]));
            var spc = 0;
            for (var i = 1; i < str.Length; i++)
            {
                if (char.IsLower(str[i]))
                {
                    result.Append(str[i]);
                    spc++;
                }
                else
                {
                    if (spc > 0)
                    {
                        result.Append(" ");
                        spc = 0;
                    }
                    result.Append(str[i]);
                }
            }
            return result.ToString();
        }
        public static string ChangePath(this string s, string oldPart, string newPart)
        {
            return s.Replace(oldPart, newPart);
        }

        /// <summary>
        /// "a/b/c" with "/" gives "a/b"; without the separator, s is returned whole.
        /// </summary>
        public static string CutLastAfter(this string s, string separator)
        {
            var idx = s.LastIndexOf(separator, StringComparison.Ordinal);
            return idx == -1
                       ? s
                       : s.Substring(0, idx);
        }

        /// <summary>
        /// Also cuts at the last occurrence, like CutLastAfter, but null input gives "".
        /// </summary>
        public static string TakeBefore(this string s, string terminator)
        {
            if (s == null) return "";


            var idx = s.LastIndexOf(terminator, StringComparison.Ordinal);
            return idx == -1
                       ? s
                       : s.Substring(0, idx);
        }

        public static string TakeBeforeFirst(this string s, string terminator)
        {
            // Split returns at least one part, so the first part is the text before the first
            // terminator, or all of s when the terminator is absent.
            var lst = s.Split(new[] { terminator }, StringSplitOptions.None);
            if (lst.Length > 0)
            {
                var first = lst[0];
                return first;
            }
            return s;
        }

        /// <summary>
        /// "a/b/c" with "/" gives "c"; without the separator, s is returned whole.
        /// </summary>
        public static string TakeLastAfter(this string s, string separator)
        {
            var idx = s.LastIndexOf(separator, StringComparison.Ordinal);
            return idx == -1
                       ? s
                       : s.Substring(idx + Math.Max(separator.Length, 1));
        }

        public static string ToSentenceCase(this string str)
        {
            // "helloWorld" becomes "hello world": each lowercase-uppercase pair gets a space and
            // the capital is lowered.
            return Regex.Replace(str, "[a-z][A-Z]", m => m.Value[0] + " " + char.ToLower(m.Value[1]));
        }

        public static char GetRandomLetter()
        {
            // The upper bound is exclusive, so 0..25 maps to 'a'..'z'.
            var randomInteger = _random.Next(0, 26);
            var randomLetter = (char)('a' + randomInteger);
            return randomLetter;
        }

        public static string InQuotes(this string s, string quote = @"'")
        {
            return quote + s + quote;
        }
        /// <summary>
        /// Konvertiert eine Liste von Strings (aus zB einer Datei mit ReadAllLines) in einen String der mit 
        /// Zeilenumbrüchen versehen ist.
        /// </summary>
        public static string LinesAsString(this IEnumerable<string> lines)
        {
            var result = new StringBuilder();
            foreach (var line in lines)
            {
                result.AppendLine(line);
            }
            return result.ToString();
        }

        public static Dictionary<string, string> LinesAsDict(this IEnumerable<string> lines)
        {
            // Splits each line at its first ',' or ';' and trims both parts, so "a ; b;c" gives
            // key "a" and value "b;c". A line with neither separator throws on items[1], and a
            // repeated key makes ToDictionary throw.
            return lines.Select(line => line.Split(new char[] { ',', ';' }, 2, StringSplitOptions.None)).ToDictionary(items => items[0].Trim(), items => items[1].Trim());
        }

        /// <summary>
        /// Centers a string
        /// </summary>
        public static string PadCenter(this string s, int length)
        {
            var spaces = length - s.Length;
            // The left side gets half the spare room, rounded down: "abc" at width 10 gets 3
            // spaces left and 4 right.
            var padLeft = spaces / 2 + s.Length;
            return s.PadLeft(padLeft, ' ').PadRight(length, ' ');
        }


    }
}
