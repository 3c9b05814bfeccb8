namespace MelreVex.BUGReport
{
	/// <summary>
	/// Summary description for IProcessors.
	/// </summary>
	public interface IProcessor
	{
        /// <summary>
        /// Processing is expected to return false when CanProcessing rejects the object.
        /// </summary>
        bool CanProcessing(object sourceObject);
        bool Processing(object sourceObject);
	}
}
