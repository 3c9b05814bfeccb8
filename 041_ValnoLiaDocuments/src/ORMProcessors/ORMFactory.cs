/*
 * Returns a new ORMProcessor on every call; the document argument is not consulted.
 */
namespace ValnoLia.Documents.ORMProcessors
{
    public class ORMFactory
    {
        static public IDocumentORMProcessor GetORMProcessor(WirelessDocument document)
        {
            return new ORMProcessor();
        }

    }
}
