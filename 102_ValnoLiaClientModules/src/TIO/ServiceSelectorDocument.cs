using ValnoLia.Modules.Contract.TIO;

namespace ValnoLia.Client.Modules.TIO
{
    /// <summary>
    /// Adds no members; it exists as a distinct type so the factory can map it to its own viewer.
    /// </summary>
    internal class ServiceSelectorDocument : TIOServiceSchema
    {
    }
}
