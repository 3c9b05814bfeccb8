namespace MelreVex.Wireless.Client.Messages
{
	/// <summary>
	/// Marks the assembly that embeds the client's "messages" resources (the texts of
	/// ResourceMessage), which ResManager reads.
	/// </summary>
	public sealed class ResourceMessageAssemblyIdentification
	{
		private ResourceMessageAssemblyIdentification()
		{
		}
	}
}
