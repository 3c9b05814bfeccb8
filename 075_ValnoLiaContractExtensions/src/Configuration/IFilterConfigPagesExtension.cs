/*
 * Declares yes or no queries for configuration groups and for category and tab page pairs.
 */
namespace ValnoLia.Contract.Extensions.Configuration
{
    public interface IFilterConfigPagesExtension
    {
        bool IsGroupFilteredOut(string group);
        bool IsPageFilteredOut(string category, string tab);
    }
}
