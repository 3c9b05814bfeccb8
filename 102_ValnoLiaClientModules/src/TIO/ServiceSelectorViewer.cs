using ValnoLia.Documents.UI.Components.Document;

namespace ValnoLia.Client.Modules.TIO
{
    /// <summary>
    /// The viewer the factory opens for a ServiceSelectorDocument.
    /// </summary>
    internal class ServiceSelectorViewer : OrdinaryViewerBase
    {
    }
}
