/*
 * Contract for objects that can be told to refresh their data source.
 */
namespace ValnoLia.Documents.UI.Dictionaries
{
    public interface IDataSourceRecipient
    {
        void UpdateDataSource();
    }
}
