/*
 * Attribute that holds a DES key and initialization vector built from two 64-bit numbers. Encrypt
 * returns the base64: prefix plus base64 ciphertext, and Decrypt reverses it when the prefix is
 * present.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace cfg.core
{
    /// <summary>
    /// This is attribute class that provide string encription functionality.
    /// </summary>
    public class EncriptedPropertyAttribute : Attribute
    {
        #region Private Fields

        private const string EncodedSignature = "base64:";
        /// <summary>
        /// Eight bytes each come from BitConverter, in the machine's byte order.
        /// </summary>
        private readonly byte[] _desKey;
        private readonly byte[] _desInitializationVector;

        #endregion

        public EncriptedPropertyAttribute(ulong key, ulong vector)
        {
            _desKey = BitConverter.GetBytes(key);
            _desInitializationVector = BitConverter.GetBytes(vector);
        }

        /// <summary>
        /// Leaves the key and vector null for derived types.
        /// </summary>
        protected EncriptedPropertyAttribute()
        {}

        #region Public Methods

        public string Encrypt(string value)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (MemoryStream ms = new MemoryStream())
            using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(_desKey, _desInitializationVector), CryptoStreamMode.Write))
            using (StreamWriter sw = new StreamWriter(cs))
            {
                sw.Write(value);
                sw.Flush();
                // Writes the padded final block; without it the stream would lack the last
                // ciphertext block.
                cs.FlushFinalBlock();
                sw.Flush();
                // GetBuffer can be longer than the data, so ms.Length bounds the encoded bytes.
                return EncodedSignature + Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
            }
        }

        public string Decrypt(string value)
        {
            // Unprefixed input comes back unchanged. So does a null value, or input whose base64,
            // key or padding fails.
            try
            {
                if (!IsValueEncripted(value))
                    return value;
                string encoded = value.Remove(0, EncodedSignature.Length);
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(encoded)))
                using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(_desKey, _desInitializationVector), CryptoStreamMode.Read))
                using (StreamReader sr = new StreamReader(cs))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (Exception) //error may be because the value was not really encrypted
            {
                return value;
            }
        }

        public static bool IsValueEncripted(string value)
        {
            // Checks the prefix only; a null value throws here when the method is called directly.
            return value.StartsWith(EncodedSignature);
        }

        #endregion
    }
}
