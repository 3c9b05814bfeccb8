/*
 * Supplies filter values as a non-generic IDictionary and raises StartSearch.
 */
using System.Collections;

namespace MelreVex.Wireless.Client
{
    public interface ISearchFilters
    {
        IDictionary GetValueFilters();
        event System.EventHandler StartSearch;
    }
}
