/*
 * Transaction outcomes numbered from 1, so a default zero matches no member.
 */
namespace ValnoLia.Client.IngenicoApi
{
    public enum TransactionResponce
    {
        Approved = 1,
        Declined = 2,
        BadPIN = 3

    }
}
