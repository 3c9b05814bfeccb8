/*
 * Extension helpers compare two byte arrays for equal content and compute MD5, SHA-1, SHA-256,
 * SHA-384 and SHA-512 digests of a whole array, an array slice or a stream. Each hash method
 * builds its own algorithm object inside a using block, so no state is shared between calls. The
 * stream overloads lack the this modifier and must be called as static methods.
 */
using System.Security.Cryptography;
using System.IO;
using System;

namespace RALDATIA.Helper
{
    public static class ArrayExtensions
    {
        public static bool CompareTo(this byte[] source, byte[] target)
        {
            // Both null counts as equal. Null against an empty array, or arrays of different
            // lengths, count as unequal.
            if ((source == null) || (target == null) || (source.LongLength != target.LongLength))
                return (source == null) && (target == null);
            // Uses a long index so arrays longer than int range are walked too, returning false at
            // the first differing byte.
            for (long i = 0; i < source.LongLength; ++i)
                if (source[i] != target[i])
                    return false;
            return true;
        }

        public static Byte[] ComputeHash_MD5(this Byte[] buffer)
        {
            // Digest lengths are fixed per algorithm: 16 bytes for MD5, 20 for SHA-1, 32, 48 and
            // 64 for the SHA-2 variants.
            using (MD5 md5 = new MD5CryptoServiceProvider())
                return md5.ComputeHash(buffer);
        }

        public static Byte[] ComputeHash_MD5(this Byte[] buffer, int offset, int count)
        {
            // Hashes only count bytes starting at offset; the range must lie inside buffer.
            using (MD5 md5 = new MD5CryptoServiceProvider())
                return md5.ComputeHash(buffer, offset, count);
        }

        public static Byte[] ComputeHash_MD5(Stream inputStream)
        {
            // Reads from the stream's current position to its end.
            using (MD5 md5 = new MD5CryptoServiceProvider())
                return md5.ComputeHash(inputStream);
        }


        public static Byte[] ComputeHash_SHA1(this Byte[] buffer)
        {
            using (SHA1 sha = new SHA1CryptoServiceProvider())
                return sha.ComputeHash(buffer);
        }

        public static Byte[] ComputeHash_SHA1(this Byte[] buffer, int offset, int count)
        {
            using (SHA1 sha = new SHA1CryptoServiceProvider())
                return sha.ComputeHash(buffer, offset, count);
        }

        public static Byte[] ComputeHash_SHA1(Stream inputStream)
        {
            using (SHA1 sha = new SHA1CryptoServiceProvider())
                return sha.ComputeHash(inputStream);
        }


        public static Byte[] ComputeHash_SHA2_256(this Byte[] buffer)
        {
            using (SHA256 sha = new SHA256CryptoServiceProvider())
                return sha.ComputeHash(buffer);
        }

        public static Byte[] ComputeHash_SHA2_256(this Byte[] buffer, int offset, int count)
        {
            using (SHA256 sha = new SHA256CryptoServiceProvider())
                return sha.ComputeHash(buffer, offset, count);
        }

        public static Byte[] ComputeHash_SHA2_256(Stream inputStream)
        {
            using (SHA256 sha = new SHA256CryptoServiceProvider())
                return sha.ComputeHash(inputStream);
        }


        public static Byte[] ComputeHash_SHA2_384(this Byte[] buffer)
        {
            using (SHA384 sha = new SHA384CryptoServiceProvider())
                return sha.ComputeHash(buffer);
        }

        public static Byte[] ComputeHash_SHA2_384(this Byte[] buffer, int offset, int count)
        {
            using (SHA384 sha = new SHA384CryptoServiceProvider())
                return sha.ComputeHash(buffer, offset, count);
        }

        public static Byte[] ComputeHash_SHA2_384(Stream inputStream)
        {
            using (SHA384 sha = new SHA384CryptoServiceProvider())
                return sha.ComputeHash(inputStream);
        }


        public static Byte[] ComputeHash_SHA2_512(this Byte[] buffer)
        {
            using (SHA512 sha = new SHA512CryptoServiceProvider())
                return sha.ComputeHash(buffer);
        }

        public static Byte[] ComputeHash_SHA2_512(this Byte[] buffer, int offset, int count)
        {
            using (SHA512 sha = new SHA512CryptoServiceProvider())
                return sha.ComputeHash(buffer, offset, count);
        }

        public static Byte[] ComputeHash_SHA2_512(Stream inputStream)
        {
            using (SHA512 sha = new SHA512CryptoServiceProvider())
                return sha.ComputeHash(inputStream);
        }
    }
}
