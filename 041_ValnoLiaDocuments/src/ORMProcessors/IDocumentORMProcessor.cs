/*
 * Declares how wireless documents are turned into DataSet contents and back, singly or as arrays;
 * each call reports success as a bool.
 */
using System.Data;

using ValnoLia.Documents;
using ValnoLia.Documents.Processes;

namespace ValnoLia.Documents.ORMProcessors
{
    public interface IDocumentORMProcessor
    {
        bool RestoreDocument(DataSet dataSet, ref WirelessDocument document);

        bool RestoreDocuments(DataSet dataSet, ref WirelessDocument[] documents);

        bool StoreDocument(WirelessDocument document, out DataSet dataSet);
        bool StoreDocuments(WirelessDocument[] documents, ref DataSet dataSet);
    }
}
