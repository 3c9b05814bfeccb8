/*
 * Copies objects three ways: through ICloneable with a typed cast, through a binary serialize and
 * deserialize round trip, and by copying every instance field via reflection.
 */
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

namespace RALDATIA.Helper
{
    public static class CloneableExtensions
    {
        public static T CloneAndCast<T>(this T instance)
            where T : class, System.ICloneable
        {
            object cloned = instance.Clone();
            // Throws InvalidCastException if Clone returns an object of another type.
            return (T)cloned;
        }

        public static T DeepCopy<T>(this T obj)
        {
            object dest_obj;
            using (var stream = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                // The type and everything it references must be serializable, or BinaryFormatter
                // throws.
                formatter.Serialize(stream, obj);
                // Rewinds so deserialization reads from the first written byte.
                stream.Position = 0;
                dest_obj = (T)formatter.Deserialize(stream);
                stream.Close();
            }

            return (T)dest_obj;
        }

        public static TDest MakeCopy<TSource, TDest>(this TSource source)
            where TDest : new()
        {
            TDest copyDest = new TDest();

            // Fields come from the source's runtime type, so copyDest must be that type or derive
            // from it. Private fields of base classes are not returned, and reference fields end
            // up shared.
            FieldInfo[] fi_s = source.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            foreach (FieldInfo fi in fi_s)
                fi.SetValue(copyDest, fi.GetValue(source));
            return copyDest;
        }
    }
}
