/*
 * Holds three public string constants, each naming an encryption type.
 */
namespace DaldeNo.Opos.Ingenico
{
    public class EncryptionTypes
    {
        public const string DUKPT = "DUKPT";
        public const string RSA = "RSA";
        public const string MS = "M/S";
    }
}
