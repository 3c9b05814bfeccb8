/*
 * Lists status kinds with fixed, non-contiguous values; casting 3 yields no named member.
 */
namespace EvbeLix.WebService
{
    public enum StatusType : int
    {
        New = 1,
        Ready = 2,
        Submitted = 4,
        Billed = 7,
        Collected = 8,
        Cancelled = 9,
        Returned = 10,
        Refunded = 12
    }
}
