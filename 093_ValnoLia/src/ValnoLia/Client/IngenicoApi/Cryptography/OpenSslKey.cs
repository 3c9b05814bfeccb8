using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ValnoLia.Client.IngenicoApi.Cryptography
{
    /// <summary>
    /// Reads OpenSSL PEM keys into RSA providers: a public key ("BEGIN PUBLIC KEY", an X.509
    /// SubjectPublicKeyInfo) and an unencrypted PKCS#8 private key ("BEGIN PRIVATE KEY").
    /// Returns null when the text is not such a key.
    /// </summary>
    public static class OpenSslKey
    {
        private const string PublicHeader = "-----BEGIN PUBLIC KEY-----";
        private const string PublicFooter = "-----END PUBLIC KEY-----";
        private const string Pkcs8Header = "-----BEGIN PRIVATE KEY-----";
        private const string Pkcs8Footer = "-----END PRIVATE KEY-----";

        // DER of the rsaEncryption algorithm identifier's object id, 1.2.840.113549.1.1.1.
        private static readonly byte[] RsaOid = { 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01 };

        public static RSACryptoServiceProvider DecodePemPubKey(string pem)
        {
            byte[] der = PemBody(pem, PublicHeader, PublicFooter);
            if (der == null)
                return null;
            try
            {
                using (BinaryReader reader = new BinaryReader(new MemoryStream(der)))
                {
                    // SubjectPublicKeyInfo ::= SEQUENCE { AlgorithmIdentifier, BIT STRING }
                    ReadTag(reader, 0x30);
                    if (!ReadAlgorithm(reader))
                        return null;
                    ReadTag(reader, 0x03);
                    if (reader.ReadByte() != 0x00)      // unused bits of the BIT STRING
                        return null;
                    // RSAPublicKey ::= SEQUENCE { modulus INTEGER, publicExponent INTEGER }
                    ReadTag(reader, 0x30);
                    RSAParameters parameters = new RSAParameters();
                    parameters.Modulus = ReadInteger(reader);
                    parameters.Exponent = ReadInteger(reader);
                    return Provider(parameters);
                }
            }
            catch (Exception ex)
            {
                if (ex is EndOfStreamException || ex is FormatException || ex is CryptographicException)
                    return null;
                throw;
            }
        }

        public static RSACryptoServiceProvider DecodePem8Key(string pem)
        {
            byte[] der = PemBody(pem, Pkcs8Header, Pkcs8Footer);
            if (der == null)
                return null;
            try
            {
                using (BinaryReader reader = new BinaryReader(new MemoryStream(der)))
                {
                    // PrivateKeyInfo ::= SEQUENCE { version, AlgorithmIdentifier, OCTET STRING }
                    ReadTag(reader, 0x30);
                    ReadInteger(reader);
                    if (!ReadAlgorithm(reader))
                        return null;
                    ReadTag(reader, 0x04);
                    // RSAPrivateKey ::= SEQUENCE { version, n, e, d, p, q, dP, dQ, qInv }
                    ReadTag(reader, 0x30);
                    ReadInteger(reader);
                    byte[] modulus = ReadInteger(reader);
                    byte[] exponent = ReadInteger(reader);
                    byte[] d = ReadInteger(reader);
                    byte[] p = ReadInteger(reader);
                    byte[] q = ReadInteger(reader);
                    byte[] dp = ReadInteger(reader);
                    byte[] dq = ReadInteger(reader);
                    byte[] inverseQ = ReadInteger(reader);

                    // The provider wants D as long as the modulus and the other halves as long as
                    // half of it.
                    int size = modulus.Length;
                    int half = (size + 1) / 2;
                    RSAParameters parameters = new RSAParameters();
                    parameters.Modulus = modulus;
                    parameters.Exponent = exponent;
                    parameters.D = Pad(d, size);
                    parameters.P = Pad(p, half);
                    parameters.Q = Pad(q, half);
                    parameters.DP = Pad(dp, half);
                    parameters.DQ = Pad(dq, half);
                    parameters.InverseQ = Pad(inverseQ, half);
                    return Provider(parameters);
                }
            }
            catch (Exception ex)
            {
                if (ex is EndOfStreamException || ex is FormatException || ex is CryptographicException)
                    return null;
                throw;
            }
        }

        private static RSACryptoServiceProvider Provider(RSAParameters parameters)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.ImportParameters(parameters);
            return rsa;
        }

        /// <summary>
        /// The bytes between header and footer, base64-decoded; null when either is missing.
        /// </summary>
        private static byte[] PemBody(string pem, string header, string footer)
        {
            if (string.IsNullOrEmpty(pem))
                return null;
            string text = pem.Trim();
            int start = text.IndexOf(header, StringComparison.Ordinal);
            int end = text.IndexOf(footer, StringComparison.Ordinal);
            if (start < 0 || end < 0 || end < start)
                return null;
            start += header.Length;
            StringBuilder body = new StringBuilder();
            foreach (char c in text.Substring(start, end - start))
                if (!char.IsWhiteSpace(c))
                    body.Append(c);
            try
            {
                return Convert.FromBase64String(body.ToString());
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>
        /// AlgorithmIdentifier ::= SEQUENCE { OBJECT IDENTIFIER, parameters }; true for RSA.
        /// </summary>
        private static bool ReadAlgorithm(BinaryReader reader)
        {
            int length = ReadTag(reader, 0x30);
            long end = reader.BaseStream.Position + length;
            int oidLength = ReadTag(reader, 0x06);
            byte[] oid = reader.ReadBytes(oidLength);
            reader.BaseStream.Position = end;
            if (oid.Length != RsaOid.Length)
                return false;
            for (int i = 0; i < oid.Length; i++)
                if (oid[i] != RsaOid[i])
                    return false;
            return true;
        }

        /// <summary>
        /// Reads the expected tag and returns the length that follows it.
        /// </summary>
        private static int ReadTag(BinaryReader reader, byte tag)
        {
            if (reader.ReadByte() != tag)
                throw new FormatException("Unexpected DER tag.");
            return ReadLength(reader);
        }

        private static int ReadLength(BinaryReader reader)
        {
            int first = reader.ReadByte();
            if (first < 0x80)
                return first;
            int count = first & 0x7F;
            if (count == 0 || count > 4)
                throw new FormatException("Unsupported DER length.");
            int length = 0;
            for (int i = 0; i < count; i++)
                length = (length << 8) | reader.ReadByte();
            return length;
        }

        /// <summary>
        /// An INTEGER's bytes without the leading zero DER adds to keep it positive.
        /// </summary>
        private static byte[] ReadInteger(BinaryReader reader)
        {
            int length = ReadTag(reader, 0x02);
            byte[] value = reader.ReadBytes(length);
            if (value.Length != length)
                throw new EndOfStreamException();
            int skip = 0;
            while (skip < value.Length - 1 && value[skip] == 0x00)
                skip++;
            if (skip == 0)
                return value;
            byte[] trimmed = new byte[value.Length - skip];
            Array.Copy(value, skip, trimmed, 0, trimmed.Length);
            return trimmed;
        }

        private static byte[] Pad(byte[] value, int length)
        {
            if (value.Length >= length)
                return value;
            byte[] padded = new byte[length];
            Array.Copy(value, 0, padded, length - value.Length, value.Length);
            return padded;
        }
    }
}
