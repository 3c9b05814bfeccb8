/*
 * Holds the encryption type names DUKPT, RSA and M/S as string constants.
 */
namespace ValnoLia.Client.IngenicoApi.Uia
{
    public class EncryptionTypes
    {
        public const string Dukpt = "DUKPT";
        public const string Rsa = "RSA";
        public const string Ms = "M/S";
    }
}
