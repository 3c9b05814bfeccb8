/*
 * Supplies the factory that every document call here uses to get a DocumentFacade. A caller can
 * replace it through the setter, and while it is unset each read returns a fresh
 * WirelessDocumentFacadeFactory.
 */
namespace ValnoLia.Documents.Client.Common
{
    public static class DocumentEnvirounment
    {
        // Fields
        private static IDocumentFacadeFactory _documentFacadeFactory;

        // Properties
        public static IDocumentFacadeFactory DocumentFacadeFactory
        {
            get
            {
                IDocumentFacadeFactory result = DocumentEnvirounment._documentFacadeFactory;

                // Null is not cached, so setting the property to null brings back the default
                // factory.
                if (null == result)
                {
                    result = new WirelessDocumentFacadeFactory();
                }
                return result;
            }

            set
            {
                DocumentEnvirounment._documentFacadeFactory = value;
            }
        }
    }
}
