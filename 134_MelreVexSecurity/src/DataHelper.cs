using System.IO;

namespace MelreVex.Security
{
    /// <summary>
    /// Turns the content of a scanned document into the form it is kept in on the customer FTP
    /// server, and back (014's UploadTask writes with Encrypt; OpenTask and PrintTask read with
    /// Decrypt). The cipher of this helper is fixed nowhere in the product's code (no key, no
    /// algorithm, no format), so none is made up here: both directions hand back the content as
    /// it is, in a memory copy that outlives the caller's source stream. Files written by the
    /// original helper can therefore not be read back by this one.
    /// </summary>
    public static class DataHelper
    {
        /// <summary>
        /// A copy of the source content (from its current position), positioned at its start.
        /// The source stays open. The option and variant the caller passes are kept for the
        /// callers' sake; this form has no cipher for them to choose.
        /// </summary>
        public static Stream Encrypt(Stream source, bool option, int variant)
        {
            return CopyOf(source);
        }

        /// <summary>
        /// A copy of the source content (from its current position), positioned at its start, so
        /// the caller can read it after the source is closed. deciphered is set to false: no
        /// cipher was undone.
        /// </summary>
        public static Stream Decrypt(Stream source, ref bool deciphered)
        {
            deciphered = false;
            return CopyOf(source);
        }

        private static MemoryStream CopyOf(Stream source)
        {
            MemoryStream copy = new MemoryStream();
            source.CopyTo(copy);
            copy.Position = 0;
            return copy;
        }
    }
}
