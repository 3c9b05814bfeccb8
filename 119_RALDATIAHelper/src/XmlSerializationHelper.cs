/*
 * Converts objects to and from XML text with XmlSerializer. Strings, streams and files are read
 * through Deserialize, and Serialize produces the string that SerializeToFile writes, optionally
 * re-indented. RegisterSerializer builds a serializer on a thread-pool thread and discards it.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace RALDATIA.Helper
{
    public static class XmlSerializationHelper
    {
        public static T Deserialize<T>(string s)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var textReader = new StringReader(s))
            {
                using (var xmlReader = XmlReader.Create(textReader))
                {
                    return (T)serializer.Deserialize(xmlReader);
                }
            }
        }

        public static T Deserialize<T>(Stream stream)
        {
            var serializer = new XmlSerializer(typeof(T));
            return (T)serializer.Deserialize(stream);
        }

        public static T DeserializeFromFile<T>(string path)
        {
            using (var reader = new StreamReader(path))
            {
                // Reads the whole file into memory, then goes through the string overload.
                return Deserialize<T>(reader.ReadToEnd());
            }
        }

        public static void RegisterSerializer(Type type)
        {
            ThreadPool.QueueUserWorkItem(t => new XmlSerializer((Type)t), type);
        }

        public static string Serialize<T>(T obj)
        {
            var encoding = Encoding.UTF8;
            using (var ms = new MemoryStream())
            using (var writer = new XmlTextWriter(ms, encoding))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, obj);
                // Encoding.UTF8 makes the writer emit a byte-order mark, which decodes to one
                // leading U+FEFF char; Remove(0, 1) drops it.
                return encoding.GetString(ms.ToArray()).Remove(0, 1);
            }
        }

        public static void SerializeToFile<T>(T obj, string path, bool format = false)
        {
            if (format)
            {
                // Parsing and ToString re-indent the XML, and XElement.ToString leaves out the XML
                // declaration.
                IoHelper.WriteToFile(XElement.Parse(Serialize(obj)).ToString(), path);
            }
            else
            {
                IoHelper.WriteToFile(Serialize(obj), path);
            }
        }
    }
}
