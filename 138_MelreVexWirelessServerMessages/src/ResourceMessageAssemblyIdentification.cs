namespace MelreVex.Wireless.Server.Messages
{
    /// <summary>
    /// Names the assembly that holds the server's message texts (the "messages" resource read by
    /// MelreVex.Was.Core.ResManager).
    /// </summary>
    public sealed class ResourceMessageAssemblyIdentification
    {
        private ResourceMessageAssemblyIdentification()
        {
        }
    }
}
