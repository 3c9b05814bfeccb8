/*
 * Contracts for controls that expose a viewer, a document and a container, and for objects told
 * about new user sessions.
 */
namespace ValnoLia.Documents.UI.Core
{
    public interface IDocumentControl
    {
        ViewerBase Viewer { get; }

        object Document { get; }

        ContainerBase ContainerControl { get; }
    }
       
    public interface ISessionHandler
    {
        void OnNewSession(int UserID);
    }
}
