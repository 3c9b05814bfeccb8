/*
 * Declares callbacks given a document and a result DataSet after restore, save or void, each
 * returning a bool.
 */
using System.Data;
using ValnoLia.Documents.Processes;

namespace ValnoLia.Documents.ResultHandler
{
    public interface IResultHandler
    {
        bool RestoreHandler(WirelessDocument doc, DataSet result);

        bool SaveHandler(WirelessDocument doc, DataSet result);

        bool VoidHandler(WirelessDocument doc, DataSet result);
    }
}
