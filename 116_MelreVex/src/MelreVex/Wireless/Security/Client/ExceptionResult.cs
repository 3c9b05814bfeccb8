namespace MelreVex.Wireless.Security.Client
{
	/// <summary>
	/// Represent all possible exception results 
	/// </summary>
	public enum ExceptionResult
	{
		/// <summary>
		/// Represent such operation result when no action have been performed.
		/// </summary>
		None = 0,

		/// <summary>
		/// Represent such operation result when occurred exception was handled.
		/// </summary>
		Handled = 1,

		/// <summary>
		/// Represent such operation result when something was happened with session before RetryAgain has been called and session was restored.
		/// </summary>
		RetryAgain = 2,
	};
}
