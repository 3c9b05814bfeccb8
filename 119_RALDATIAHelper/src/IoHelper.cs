using RALDATIA.Helper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace RALDATIA.Helper {
    public static class IoHelper {

        #region IO

        static readonly Func<string, string, string> acc = (current, line) => current + line;

        public static string ReadKeyFromFile(this string path)
        {
            var enumerable = path.ReadLinesFromFile(new List<string> { "-----BEGIN", "-----END" });
            return enumerable.Aggregate("", acc);
        }

        /// <summary>
        /// Reads the entire text from the given path
        /// </summary>
        public static string ReadTextFromFile(this string path) {

            using (var reader = new StreamReader(path)) {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Writes the entire text to the given path
        /// </summary>
        public static void WriteToFile(this string text, string path) {

            using (var writer = new StreamWriter(path)) {
                writer.Write(text);
            }
        }

        /// <summary>
        /// Returns a new <see cref="IEnumerable{String}"/> for the file located at path. Each
        /// iteration yields the current line in the file.
        /// </summary>
        public static IEnumerable<string> ReadLinesFromFile(this string path, List<string> ignoreList) {

            if (File.Exists(path)) {

                using (var reader = new StreamReader(path)) {
                    string line;
                    while ((line = reader.ReadLine()) != null) {
                        bool ignoreLine = false;
                        
                        foreach (string ignore in ignoreList) {
                            if (string.IsNullOrEmpty(ignore) == false) { 
                                if (line.Trim().StartsWith(ignore)) {
                                    ignoreLine = true;
                                }
                            }
                        }
                        if (ignoreLine == false) { 
                            yield return line;
                        }
                    }
                }
            } else { 
                yield break;
            }
        }

        /// <summary>
        /// Returns an <see cref="IEnumerable{String}"/> for the lines in the given file.
        /// </summary>
        /// <param name="skipEmpty"><see langword="true "/> to skip empty lines.</param>
        /// <param name="ignore"> to ignore lines starting with matching string.</param>
        public static IEnumerable<string> ReadLinesFromFile(this string path, bool skipEmpty = true, string ignore = "") 
        {
            if (File.Exists(path)) {

                using (var reader = new StreamReader(path)) {
                    string line;
                    while ((line = reader.ReadLine()) != null) {

                        if (skipEmpty && string.IsNullOrEmpty(line)) 
                            continue;
                        if (string.IsNullOrEmpty(ignore) == false && line.Trim().StartsWith(ignore))
                            continue;

                        yield return line;
                    }
                }
            } else { 
                yield break;
            }
        }
        /// <summary>
        /// Returns an <see cref="IEnumerable{String}"/> starting from the Console input.
        /// </summary>
        public static IEnumerable<string> ReadLinesFromConsole() {
            return ReadLinesFrom(Console.In);
        }

        /// <summary>
        /// Reads the lines from a given string.
        /// </summary>
        public static IEnumerable<string> ReadLinesFromString(this string s) {
            TextReader reader = new StringReader(s);
            return ReadLinesFrom(reader);
        }

        /// <summary>
        /// Returns an <see cref="IEnumerable{String}"/> starting from a <see cref="TextReader"/>.
        /// </summary>
        public static IEnumerable<string> ReadLinesFrom(TextReader reader) {
            return EnumerableExtension.Generate(reader.ReadLine);
        }

        /// <summary>
        /// Writes all lines to a given <see cref="TextWriter"/>.
        /// </summary>
        public static void WriteLinesTo<T>(this IEnumerable<T> lines, TextWriter writer) {
            lines.ForEach(line => writer.WriteLine(line.ToString()));
        }

        /// <summary>
        /// Writes all items in a given <see cref="IEnumerable{T}"/> to console.
        /// </summary>
        public static void WriteLinesToConsole<T>(this IEnumerable<T> lines) {
            lines.WriteLinesTo(Console.Out);
        }

        /// <summary>
        /// Writes all items in a given <see cref="IEnumerable{T}"/> to a file at specified path.
        /// </summary>
        public static void WriteLinesToFile<T>(this IEnumerable<T> lines, string path) {

            using (TextWriter writer = new StreamWriter(path)) {
                lines.WriteLinesTo(writer);
            }
        }
        #endregion
    }
}
