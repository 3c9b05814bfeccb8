/*
 * Converts objects to and from .NET binary serialization, either as byte arrays in memory or as
 * files, using BinaryFormatter. FromBinary reads what ToBinary produces, and FromFile reads what
 * ToFile writes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace RALDATIA.Helper
{
    public static class SerializeHelper {

        public static object FromBinary(byte[] buffer)
        {
            MemoryStream mStream = null;
            object oRet = null;
            try {
                var fmt = new BinaryFormatter();
                mStream = new MemoryStream();
                mStream.Write(buffer, 0, buffer.Length);
                // The stream is rewound after writing, because otherwise Deserialize would start
                // reading at the end of the buffer.
                mStream.Position = 0;
                oRet = fmt.Deserialize(mStream);
            } finally {
                if (mStream != null) { mStream.Close(); }
            }
            return oRet;
        }

        public static T FromFile<T>(string filePath)
        {
            using (var fs = new FileStream(filePath, FileMode.Open))
            {
                var fmt = new BinaryFormatter();
                // The cast throws if the file holds an object that is not a T.
                T retValue = (T)fmt.Deserialize(fs);
                fs.Close();
                return retValue;
            }
        }

        public static byte[] ToBinary(this object o)
        {
            MemoryStream mStream = null;
            byte[] buffer = null;
            try {
                var fmt = new BinaryFormatter();
                mStream = new MemoryStream();
                fmt.Serialize(mStream, o);
                buffer = mStream.ToArray();
            } catch (Exception e) {
                Trace.Fail(e.Message);
                throw;
            } finally {
                if (mStream != null) { mStream.Close(); }
            }
            return buffer;
        }

        public static void ToFile<T>(T o, string filePath)
        {
            // FileMode.Create replaces any existing file at filePath.
            using (var fs = new FileStream(filePath, FileMode.Create))
            {
                var fmt = new BinaryFormatter();
                fmt.Serialize(fs, o);
                fs.Close();
            }
        }

    }
}
