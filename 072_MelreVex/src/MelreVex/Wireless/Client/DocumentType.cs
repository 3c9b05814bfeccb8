/*
 * Document kinds numbered from 1, so zero, the enum default, names none.
 */
namespace MelreVex.Wireless.Client
{
    public enum DocumentType
    {
        CashRegister = 1,   // касова бележка        
        ActivationOrder = 2,
        Invoice = 3,
        SalesOrder = 4
    }
}
