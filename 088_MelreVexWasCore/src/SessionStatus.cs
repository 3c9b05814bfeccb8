/*
 * Enumerates session states; Temporal is zero, the others distinct powers of two.
 */
namespace MelreVex.Was.Core
{
    public enum SessionStatus
    {
        Temporal = 0,
        Active = 1,
        Closed = 2,
        Terminated = 4,
        TimeOutExpired = 8
    }
}
