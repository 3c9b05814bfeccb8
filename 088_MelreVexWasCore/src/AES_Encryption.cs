/*
 * Pass-through wrapper whose static Encrypt and Decrypt hand the text and pass straight to
 * DBEncryption.
 */
using ValnoLia.Service.DBEncryption;


public class AES_Encryption
{
    public static string Encrypt(string Text, string Pass)
    {
        return DBEncryption.Encrypt(Text, Pass);
    }
    public static string Decrypt(string Text, string Pass)
    {
        return DBEncryption.Decrypt(Text, Pass);
    }
}
