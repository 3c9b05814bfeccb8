namespace MelreVex.BUGReport
{
	/// <summary>
	/// Summary description for ICustomEventHandler.
	/// </summary>
	public interface ICustomEventHandler
	{
       /// <summary>
       /// Return Full to stop further handling of the object, or None to let the next handler and
       /// the default logging see it.
       /// </summary>
       ProcessResult Process(object obj);                        
	}
}
