/*
 * Wraps Newtonsoft.Json to turn objects into indented JSON text with ISO-formatted dates and back
 * again, reading files through a StreamReader and writing them through IoHelper. Serialize is the
 * single output path, so comparison, round-trip copying and file output all share its formatting.
 */
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace RALDATIA.Helper
{
    public class JsonHelper
    {
        /// <summary>
        /// Two values count as equal when their serialized JSON text matches exactly, so members
        /// the serializer skips never affect the result.
        /// </summary>
        public static bool Compare2Objects<T>(T left, T right)
        {
            string s1 = Serialize(left);
            string s2 = Serialize(right);
            return s1 == s2;
        }


        public static T Deserialize<T>(string s)
        {
            return JsonConvert.DeserializeObject<T>(s);
        }

        public static T DeserializeFromFile<T>(string path)
        {
            using (StreamReader reader = new StreamReader(path))
            {
                return Deserialize<T>(reader.ReadToEnd());
            }
        }

        public static object DeserializeObjectFromFile(string path, System.Type type)
        {
            using (StreamReader reader = new StreamReader(path))
            {
                return JsonConvert.DeserializeObject(reader.ReadToEnd(), type);
            }
        }


        public static string Serialize<T>(T obj)
        {
            return JsonConvert.SerializeObject(obj, Formatting.Indented, new IsoDateTimeConverter());
        }

        /// <summary>
        /// Round-tripping through JSON yields a new object graph holding only what the serializer
        /// writes and reads back.
        /// </summary>
        public static T SerializeAndDeserialize<T>(T obj)
        {
            string s = Serialize(obj);
            return Deserialize<T>(s);
        }

        public static void SerializeToFile<T>(T obj, string path)
        {
            IoHelper.WriteToFile(Serialize(obj), path);
        }
    }
}
