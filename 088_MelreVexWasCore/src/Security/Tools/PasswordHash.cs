using System.Security.Cryptography;
using System.Text;

namespace MelreVex.Was.Core.Security.Tools
{
    /// <summary>
    /// The form in which SYS_users keeps a password: SHA-256 of its UTF-8 bytes, lowercase hex.
    /// </summary>
    public static class PasswordHash
    {
        public static string Compute(string password)
        {
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? string.Empty));
                var text = new StringBuilder(hash.Length * 2);
                foreach (var b in hash)
                    text.Append(b.ToString("x2"));
                return text.ToString();
            }
        }
    }
}
