namespace ValnoLia.Documents.Client.Common
{
    /// <summary>
    /// This module's helper interface
    /// Used for creating a DocumentFacade instance
    /// </summary>
    public interface IDocumentFacadeFactory
    {
        /// <summary>
        /// Creates a DocumentFacade instance
        /// </summary>
        DocumentFacade CreateDocumentFacade();
    }
}
