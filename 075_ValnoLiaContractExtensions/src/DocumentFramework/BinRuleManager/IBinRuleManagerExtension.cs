/*
 * Declares a yes or no query for each pair of document type ID and tab name.
 */
namespace ValnoLia.Contract.Extensions.DocumentFramework.BinRuleManager
{
    public interface IBinRuleManagerExtension
    {
        bool IsDocumentTypeFilteredOut(int docTypeID, string tab);
    }
}
