using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace ValnoLia.Document.Base {

    /// <summary>
    /// Makes a deep copy of a serializable object graph.
    /// </summary>
    public static class ObjectCloner {

        /// <summary>
        /// A deep copy of the object, made by serializing it and reading it back.
        /// </summary>
        public static object Clone(object obj) {
            using (MemoryStream buffer = new MemoryStream()) {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(buffer, obj);
                buffer.Position = 0;
                return formatter.Deserialize(buffer);
            }
        }
    }
}
