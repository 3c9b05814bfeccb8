// ------- Область using  -------
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using RALDATIA.Helper;
using ValnoLia.Client.IngenicoApi.Cryptography;
using System.Collections.Generic;

// ------- Конец области using  -------

namespace MelreVex.Wireless.Client.Cryptography
{ 
    /// <summary>
    /// Holds one RSA key pair in static fields, so every instance encrypts and decrypts with
    /// whichever pair was loaded last.
    /// </summary>
    public class Crypto
    {
        /// <summary>
        /// Public key used by Encrypt; either constructor sets it, and all instances share it.
        /// </summary>
        private static RSACryptoServiceProvider RsaPub;
        private static RSACryptoServiceProvider RsaPriv;

        /// <summary>
        /// Takes PEM text (public key, then PKCS#8 private key) and replaces the shared pair, which
        /// also affects instances created earlier.
        /// </summary>
        public Crypto(String pub, String priv)
        {
            RsaPub = OpenSslKey.DecodePemPubKey(pub);
            RsaPriv = OpenSslKey.DecodePem8Key(priv);
        }

        /// <summary>
        /// Builds one "publicKeyBody:fileContent" string for each entry matching *.sg* in the
        /// Cryptography folder. GetRsaKey joins lines with no separator, so the PEM markers end up
        /// inline and are removed here. For example, the lines "-----BEGIN PUBLIC KEY-----", "ABC",
        /// "DEF" and "-----END PUBLIC KEY-----" reduce to "ABCDEF". When nothing matches, the
        /// result is an empty list.
        /// </summary>
        public static IEnumerable<String> GetKeyInjection()
        {
            var owk = GetRsaKey("keyhost.example.pbl").Replace("-----BEGIN PUBLIC KEY-----", "").Replace("-----END PUBLIC KEY-----","").Trim();
            var res = DirectoryHelper.ByMask(AssemblyExtension.InExecFolder("Cryptography"), "*.sg*");
            var collect = new List<String>();
            foreach (var rRes in res)
            {
                var js = GetRsaKey(rRes);
                collect.Add(owk + ":" +js);
            }
            return collect;
        }

        /// <summary>
        /// Loads the pair from the Cryptography folder only when no public key is loaded yet, so a
        /// pair passed to the other constructor is kept.
        /// </summary>
        public Crypto()
        {
            if (RsaPub == null)
            {
                String pwRsa = GetRsaKey("keyhost.example.pbl");
                String pvRsa = GetRsaKey("keyhost.example.key");
                RsaPub = OpenSslKey.DecodePemPubKey(pwRsa);
                RsaPriv = OpenSslKey.DecodePem8Key(pvRsa);
            }
        }

        /// <summary>
        /// Null or empty text is encrypted as an empty string. OAEP padding is used, so the UTF-8
        /// byte length of the input is limited by the key size, and longer input makes the provider
        /// throw.
        /// </summary>
        public Byte[] Encrypt(string text)
        {
            if (String.IsNullOrEmpty(text))
            {
                text = String.Empty;
            }
            Byte[] textBytes = ASCIIEncoding.UTF8.GetBytes(text);
            Byte[] encrypt = RsaPub.Encrypt(textBytes, true);
            return encrypt;
        }

        /// <summary>
        /// Expects the Base64 form of ciphertext produced by Encrypt.
        /// </summary>
        public String Decrypt(String s)
        {
            Byte[] textBytes = Convert.FromBase64String(s);
            return Decrypt(textBytes);
        }

        /// <summary>
        /// Needs the shared private key to be loaded; the OAEP flag must match the one used in
        /// Encrypt.
        /// </summary>
        public String Decrypt(Byte[] b)
        {
            Byte[] textBytes = RsaPriv.Decrypt(b, true);
            var str = ASCIIEncoding.UTF8.GetString(textBytes);
            return str;
        }

        /// <summary>
        /// Creates a new 2048-bit pair and writes each half as XML text to the given files,
        /// overwriting any existing ones.
        /// </summary>
        public static void GenerateKeys(string publicKeyFileName, string privateKeyFileName)
        {
            StreamWriter publicKeyStream = null;
            StreamWriter privateKeyStream = null;
            try
            {
                CspParameters cspParams = new CspParameters();
                cspParams.ProviderType = 1;
                cspParams.Flags = CspProviderFlags.UseArchivableKey;
                cspParams.KeyNumber = (int)KeyNumber.Exchange;

                RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider(2048, cspParams);
                string publicKeyText = rsaProvider.ToXmlString(false);
                // Save the public key into the file
                publicKeyStream = File.CreateText(publicKeyFileName);
                publicKeyStream.Write(publicKeyText);

                // Export the private key
                string privateKeyText = rsaProvider.ToXmlString(true);
                // Save the private key into the file
                privateKeyStream = File.CreateText(privateKeyFileName);
                privateKeyStream.Write(privateKeyText);
            }
            catch (Exception ex)
            {
                // Failures are printed and then rethrown; partial or missing files may remain.
                Console.WriteLine("Exception generating a new key pair! More info:");
                Console.WriteLine(ex.Message);
                throw;
            }
            finally
            {
                // Closing the writers here flushes them; without it the written XML could stay in
                // their buffers.
                if (publicKeyStream != null)
                {
                    publicKeyStream.Close();
                }
                if (privateKeyStream != null)
                {
                    privateKeyStream.Close();
                }
            }
        }

        /// <summary>
        /// Resolves the name against the Cryptography folder beside the executable; a missing file
        /// makes the FileStream throw.
        /// </summary>
        private static String GetRsaKey(String res)
        {
            var resource = Path.Combine(AssemblyExtension.InExecFolder("Cryptography"), res);
            using (FileStream stream = new FileStream(resource, System.IO.FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return GetStringFromStream(stream);
            }
        }

        /// <summary>
        /// Skips blank lines, trims each remaining line and concatenates them with no separator,
        /// turning multi-line PEM into a single line.
        /// </summary>
        private static string GetStringFromStream(System.IO.Stream s)
        { 
            var builder = new System.Text.StringBuilder();
            using(var sr = new System.IO.StreamReader(s))
            {
                while (!sr.EndOfStream)
                {
                    String line = sr.ReadLine();
                    if (!String.IsNullOrEmpty(line))
                    {
                        builder.Append(line.Trim());
                    }
                }
            }
            return builder.ToString().Trim();
        }
    }
}
