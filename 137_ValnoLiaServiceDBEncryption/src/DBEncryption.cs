using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ValnoLia.Service.DBEncryption
{
    /// <summary>
    /// Encrypts settings text with a pass: AES-256 (CBC, PKCS7) under a key derived from the pass
    /// with PBKDF2 (a random 16-byte salt, 10000 rounds). The result is Base64 of salt, IV and
    /// cipher text. Decrypt throws on a null or malformed text and on a wrong pass.
    /// </summary>
    public static class DBEncryption
    {
        private const int SaltSize = 16;
        private const int Rounds = 10000;

        public static string Encrypt(string text, string pass)
        {
            var salt = new byte[SaltSize];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(salt);

            using (var aes = CreateAes(pass, salt))
            {
                aes.GenerateIV();
                using (var output = new MemoryStream())
                {
                    output.Write(salt, 0, salt.Length);
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        var plain = Encoding.UTF8.GetBytes(text);
                        crypto.Write(plain, 0, plain.Length);
                    }
                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }

        public static string Decrypt(string text, string pass)
        {
            var data = Convert.FromBase64String(text);
            var salt = new byte[SaltSize];
            Array.Copy(data, 0, salt, 0, SaltSize);

            using (var aes = CreateAes(pass, salt))
            {
                var iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, SaltSize, iv, 0, iv.Length);
                aes.IV = iv;
                var offset = SaltSize + iv.Length;
                using (var decryptor = aes.CreateDecryptor())
                {
                    var plain = decryptor.TransformFinalBlock(data, offset, data.Length - offset);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static Aes CreateAes(string pass, byte[] salt)
        {
            var aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            using (var derive = new Rfc2898DeriveBytes(pass, salt, Rounds))
                aes.Key = derive.GetBytes(32);
            return aes;
        }
    }
}
