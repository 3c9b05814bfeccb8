/*
 * Two merge directions, numbered from 1, so default zero names neither.
 */
using MelreVex.Data;

namespace MelreVex.Cashes
{
    public enum MergeType
    {
        CopyToOriginal = 1,
        OriginalToCopy = 2
    }
}
