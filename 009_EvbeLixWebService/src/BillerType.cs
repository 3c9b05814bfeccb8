/*
 * Lists biller kinds, each with a fixed numeric value starting at one.
 */
namespace EvbeLix.WebService
{
    public enum BillerType : int
    {
        InNetwork = 1,
        OutOfNetwork = 2,
        JustInTime = 3  
    }
}
