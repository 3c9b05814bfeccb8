/*
 * Encrypts and decrypts UTF-8 text with RSA keys decoded from PEM strings. It also builds
 * key-injection lines and writes a new 2048-bit key pair to two XML files. The key objects live in
 * static fields shared by every instance, and the first constructor call fills them. Encrypt and
 * Decrypt therefore work only after some instance has been constructed. Both use OAEP padding, so
 * ciphertext from Encrypt can be read by Decrypt with the matching private key.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace ValnoLia.Client.IngenicoApi.Cryptography
{
    public class Crypto
    {
        /// <summary>
        /// Static, so all instances and threads share one key pair for the process lifetime.
        /// </summary>
        private static RSACryptoServiceProvider _rsaPub = null;
        private static RSACryptoServiceProvider _rsaPriv = null;

        public Crypto(string privateKey, string publicKey)
        {
            // Only the public key field is checked: once it is set, keys passed to later
            // constructors are ignored.
            if (_rsaPub == null)
            {
                string publicPemString = publicKey;
                string privatePemString = privateKey;

                _rsaPub = OpenSslKey.DecodePemPubKey(publicPemString);
                _rsaPriv = OpenSslKey.DecodePem8Key(privatePemString);
            }
        }

        /// <summary>
        /// this function merges base64 encoded cryptography components and outputs in Ingenico agreed format
        /// </summary>
        public static IEnumerable<string> GetKeyInjection(string publicKey, List<string> sigKeys)
        {
            // Trim removes only leading and trailing whitespace, so any line breaks inside the
            // base64 body are kept.
            var e = publicKey
                .Replace("-----BEGIN PUBLIC KEY-----", "")
                .Replace("-----END PUBLIC KEY-----", "")
                .Trim();
            var result = new List<string>();
            // Each signature key yields one "publicKeyBody:sigKey" line, and an empty list gives
            // an empty result.
            foreach (var sigKey in sigKeys)
            {
                result.Add(e +":" + sigKey);
            }
            return result;
        }

        /// <summary>
        /// Encrypt the given string using the specified key.
        /// </summary>
        /// <param name="text">The text to encrypt.</param>
        public byte[] Encrypt(string text)
        {
            // Null is treated like an empty string, so it encrypts zero bytes instead of throwing.
            if (string.IsNullOrEmpty(text))
            {
                text = string.Empty;
            }
            byte[] ba = Encoding.UTF8.GetBytes(text);
            // The true flag selects OAEP padding; the UTF-8 bytes must fit in one RSA block for
            // the key size, or the call throws.
            return _rsaPub.Encrypt(ba, true);
        }

        /// <summary>
        /// Decrypt the given string.
        /// </summary>
        /// <param name="s">
        /// The string to decrypt.
        /// </param>
        /// <returns>
        /// Return the decrypted text.
        /// </returns>
        public string Decrypt(string s)
        {
            // Input that is not valid base64 throws before any decryption is tried.
            var b = Convert.FromBase64String(s);

            return Decrypt(b);
        }
        public string Decrypt(byte[] b)
        {
            // The padding flag must match the one used in Encrypt, or decryption fails.
            var decBytes = _rsaPriv.Decrypt(b, true);

            return System.Text.Encoding.UTF8.GetString(decBytes);
        }
        public static void GenerateKeys(string publicKeyFileName, string privateKeyFileName)
        {
            StreamWriter sw = null;
            StreamWriter sw2 = null;

            try
            {
                var rsa = new RSACryptoServiceProvider(2048, new CspParameters()
                {
                    ProviderType = 1,
                    Flags = CspProviderFlags.UseArchivableKey,
                    KeyNumber = (int)KeyNumber.Exchange
                });

                // ToXmlString(false) exports only the public parameters, while the call with true
                // below also includes the private ones.
                var publicKey = rsa.ToXmlString(false);
                sw = File.CreateText(publicKeyFileName);
                sw.Write(publicKey);

                var privateKey = rsa.ToXmlString(true);
                sw2 = File.CreateText(privateKeyFileName);
                sw2.Write(privateKey);
            }
            catch (Exception ex)
            {
                // Errors are printed and then passed on to the caller; partial or missing files
                // may remain.
                Console.WriteLine($"Exception generating a new key pair! More info:");
                Console.WriteLine(ex.Message);
                throw;
            }
            finally
            {
                // Closing in finally flushes whatever was written even when an exception is
                // rethrown.
                if(sw != null) sw.Close();
                if(sw2 != null) sw2.Close();
            }
        }

    }
}
